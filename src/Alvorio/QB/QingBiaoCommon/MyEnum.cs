/*
 * Holds five nested enumerations, each giving named integer codes for a fixed set of choices, and
 * every one starts its numbering at 1.
 */
namespace Alvorio.QB.QingBiaoCommon
{
    public class MyEnum
    {
        public enum ProjectType
        {
            /// <summary>
            /// Later members count up from here (2, 3, ...), so the default value 0 names no member
            /// of this enumeration.
            /// </summary>
            房屋与市政 = 1,
            交通,
            水利,
            政府采购,
            土地整理,
            铁路,
                               
        }
        public enum FromPage
        {
            标书检查 = 1,
            控制价比较,
            自检表
        }
        public enum KzjType
        {
            投标总价 = 1,
            投标单价,
            人工材料机械管理,
			措施费合计,
			措施费单价
        }
        public enum FromTool
        {
            投标文件制作软件 = 1,
            造价软件
        }
        public enum UserType
        {
            账号管理员 = 1,
			标书制作员,
            领导
		}
	}
}
