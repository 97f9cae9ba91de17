/*
 * Declares a stateless class whose only declared member is an empty parameterless constructor.
 */
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
namespace Alvorio.ZTBIntelligentEvaluation.Common
{
public class ProcessShow
{
#region Public Methods and Operators
public ProcessShow()
{
}
#endregion
}
}
