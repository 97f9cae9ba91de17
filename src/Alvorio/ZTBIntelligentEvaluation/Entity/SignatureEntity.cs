using Alvorio.ZTBIntelligentEvaluation.Common;
using System;

namespace Alvorio.ZTBIntelligentEvaluation.Entity
{
    /// <summary>
    /// 实体对象--SIGNATURE_INFO 对象实体类。
    /// 功能说明：非数据表module=SignatureInfo的表字段实体对象
    /// </summary>
    public partial class SignatureEntity
    {
        /// <summary>
        /// Id
        /// </summary>
        public int Xu { get; set; }

        /// <summary>
        /// SignatureName
        /// </summary>
        public string SignatureName { get; set; }

        /// <summary>
        /// PlatformName
        /// </summary>
        public string PlatformName { get; set; }

        /// <summary>
        /// ValidateTime
        /// </summary>
        public DateTime ValidateTime { get; set; }

        /// <summary>
        /// XLocation
        /// </summary>
        public int XLocation { get; set; }

        /// <summary>
        /// YLocation
        /// </summary>
        public int YLocation { get; set; }

        /// <summary>
        /// PageNo
        /// </summary>
        public int PageNo { get; set; }

        /// <summary>
        /// initial SignatureEntity
        /// </summary>
        public SignatureEntity()
        {
            // Runs as the constructor body, so anything InitSignatureEntity assigns to this
            // instance is set before any object initializer values, which then overwrite it. It
            // receives the new object before its constructor has returned.
            InitSignatureEntity(this);
        }
    }
}
