/*
 * Two named values for a form target: blank and tab.
 */
namespace ZaldaLio.Common.Enum
{
#pragma warning disable 1591

    public enum FormTarget
    {
        blank,
        tab
    }

}
