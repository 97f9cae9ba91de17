/*
 * Routes an external formula call by name to the Anhui custom-formula handler, reporting whether
 * it was recognised.
 */
using System.Data.OleDb;
using System.Collections;

namespace Alvorio.ZTBIntelligentEvaluation.Evaluation.BaoJiaCalc
{
    public partial class BiaoJiaCalc
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual bool CallExtFunction(string fname, ArrayList parlist, ref decimal dValue)
        {

            #region 安徽定制公式
            // True means the handler took fname and wrote the result into dValue.
            if (ExecDQAnHuiFunction(fname, parlist, ref dValue))
                return true;

            #endregion    
            // False tells the caller no handler matched fname.
            return false;
        }
    }
}
