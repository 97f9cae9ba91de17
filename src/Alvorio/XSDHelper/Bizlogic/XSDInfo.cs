/*
 * Holds one private xsdcode string property that no outside code can read.
 */
namespace Alvorio.XSDHelper.Bizlogic
{
    /// <summary>
    /// XSDInfo
    /// </summary>
    public class XSDInfo
    {
        private string xsdcode { get; set; }
    }
}
