namespace Alvorio.ZTBIntelligentEvaluation.Entity
{
    public partial class SignatureEntity
    {
        /// <summary>
        /// 构造时的初始化（各属性均为自动属性，无需另做处理）
        /// </summary>
        private static void InitSignatureEntity(SignatureEntity signatureEntity)
        {
        }
    }
}
