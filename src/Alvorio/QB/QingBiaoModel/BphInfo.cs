/*
 * Holds one set of values with no logic: ratios, limit prices, an area code, a project-type code
 * and a region. Every property is an auto-implemented string that starts as null.
 */
namespace Alvorio.QB.QingBiaoModel
{
    public class BphInfo
    {

       
        /// <summary>
        /// Ratios and prices are stored as strings, so whoever reads them must parse them and cope
        /// with null or non-numeric text.
        /// </summary>
        public string CSXMRatio
        {
            get;
            set;
        }

         public string FBFXRatio
        {
            get;
            set;
        }

         public string CSXMBJ
         {
             get;
             set;
         }

         public string FBFXBJ
         {
             get;
             set;
         }

         public string HightRatio
         {
             get;
             set;
         }

        /// <summary>
        /// 部品包限价
        /// </summary>
        public string BphBJPrice 
         {
            get;
            set;
            }

        /// <summary>
        /// 套包限价
        /// </summary>
        public string BphBJRatio
         {
             get;
             set;
         }

        /// <summary>
        /// 区域编码
        /// </summary>
        public string areaCode { get; set; }

        /// <summary>
        /// 工程类别编码
        /// </summary>
        public string projectType { get; set; }
        /// <summary>
        /// 地区
        /// </summary>
        public string DQArea { get; set; }

    }
}
