/*
 * Collects the client-side identifiers sent with a request. These are the software GUID, machine
 * code, MD5 check info, area code, dog and serial numbers, and the MAC address, disk, CPU, board,
 * Office and Windows codes. Each property reads and writes its backing field directly, with no
 * validation or formatting, so values go out exactly as set and any left unset stay null.
 */
namespace Alvorio.QB.ZLGLEntity
{
    public class Paras
    {
        //request参数
        //系统出产唯一编码
        private string softGuid;
        //电脑机器码
        private string machineNo;
        //客户端MD5认证信息
        private string checkUser;
        //客户端所属行政区域编码
        private string areaCode;
        //客户端加密狗编码
        private string dogNo;
        //加密狗序列号编码
        private string serailNo;
        //网卡物理地址
        private string mACAddress;
        //硬盘编码
        private string hardDiskNo;
        //系统CPU编码
        private string cPUNo;
        //主板编码
        private string boardNo;
        //Office标志码
        private string officeNo;
        //WINDOWS系统标志码
        private string windowsNo;

        #region getter/setter

        public string SoftGuid
        {
            get { return softGuid; }
            set { softGuid = value; }
        }
        public string MachineNo
        {
            get { return machineNo; }
            set { machineNo = value; }
        }
        public string CheckUser
        {
            get { return checkUser; }
            set { checkUser = value; }
        }
        public string AreaCode
        {
            get { return areaCode; }
            set { areaCode = value; }
        }
        public string DogNo
        {
            get { return dogNo; }
            set { dogNo = value; }
        }
        /// <summary>
        /// Callers must use the name SerailNo exactly as spelled here.
        /// </summary>
        public string SerailNo
        {
            get { return serailNo; }
            set { serailNo = value; }
        }
        /// <summary>
        /// Each backing field is its property name with only the first letter lowered, as in
        /// mACAddress and cPUNo, so new fields should follow the same pattern.
        /// </summary>
        public string MACAddress
        {
            get { return mACAddress; }
            set { mACAddress = value; }
        }
        public string HardDiskNo
        {
            get { return hardDiskNo; }
            set { hardDiskNo = value; }
        }
        public string CPUNo
        {
            get { return cPUNo; }
            set { cPUNo = value; }
        }

        public string BoardNo
        {
            get { return boardNo; }
            set { boardNo = value; }
        }

        public string OfficeNo
        {
            get { return officeNo; }
            set { officeNo = value; }
        }

        public string WindowsNo
        {
            get { return windowsNo; }
            set { windowsNo = value; }
        }

        #endregion
    }
}
