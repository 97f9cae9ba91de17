namespace Alvorio.ZTBIntelligentEvaluation.Evaluation.ZTBImport
{
    public partial class ZTBFileImport
    {
    }
}
