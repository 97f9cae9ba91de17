/*
 * Pairs a city code with four service code strings, one per product line. The class does no lookup
 * and only stores what is assigned to it.
 */
namespace Alvorio.QB.QingBiaoModel
{
    public class ZLGL_Set_LicenseID
    {
        /// <summary>
        /// The other four values go with this city code, but nothing here checks that a code set
        /// later still matches it.
        /// </summary>
        private string _cityCode;
        /// <summary>
        /// All five fields start null, so a service code that was never assigned reads as null
        /// rather than as an empty string.
        /// </summary>
        private string _QingBiaoServiceCode;
        private string _AnBiaoServiceCode;
        private string _ChengXiKuServiceCode;
        private string _ZaoJiaServiceCode;


        /// <summary>
        /// 市级行政区划代码，
        /// </summary>
        public string CityCode
        {
            get { return _cityCode; }
            set { _cityCode = value; }
        }
        /// <summary>
        /// 根据CityCode从注册模块：智联工具软件注册.xml文件中获取，清标专业锁的授权码
        /// </summary>
        public string QingBiaoServiceCode
        {
            get { return _QingBiaoServiceCode; }
            set { _QingBiaoServiceCode = value; }
        }

        /// <summary>
        /// 根据CityCode从注册模块：智联工具软件注册.xml文件中获取，安标专业锁的授权码
        /// </summary>
        public string AnBiaoServiceCode
        {
            get { return _AnBiaoServiceCode; }
            set { _AnBiaoServiceCode = value; }
        }

        /// <summary>
        /// 根据CityCode从注册模块：智联工具软件注册.xml文件中获取，澄析库专业锁的授权码
        /// </summary>
        public string ChengXiKuServiceCode
        {
            get { return _ChengXiKuServiceCode; }
            set { _ChengXiKuServiceCode = value; }
        }

        /// <summary>
        /// 根据CityCode从注册模块：智联工具软件注册.xml文件中获取，造价专业锁的授权码
        /// </summary>
        public string ZaoJiaServiceCode
        {
            get { return _ZaoJiaServiceCode; }
            set { _ZaoJiaServiceCode = value; }
        }

    }
}
