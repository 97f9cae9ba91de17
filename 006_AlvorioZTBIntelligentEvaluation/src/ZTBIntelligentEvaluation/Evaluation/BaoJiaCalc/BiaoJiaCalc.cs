namespace Alvorio.ZTBIntelligentEvaluation.Evaluation.BaoJiaCalc
{
    public partial class BiaoJiaCalc
    {
    }
}
