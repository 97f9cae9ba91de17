// Stand-in for Aspose.Words (paid): only the licence object that QBResultBSJCNew creates on load (it never sets a licence file).
namespace Aspose.Words
{
    public class License
    {
    }
}
