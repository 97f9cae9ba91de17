namespace Alvorio.ZTBIntelligentEvaluation.Common.ScriptCalc
{
}
