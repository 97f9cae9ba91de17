using System;
using System.Windows.Forms;

namespace ZaldaLio.Common.Interfaces
{
#pragma warning disable 1591

    /// <summary>
    /// 模块的基本接口。
    /// 模块必须实现这个接口，并且要向程序管理
    /// 器注册。
    /// 在实现模块窗体后，应使其继承自ModuleViewContainer类。
    /// </summary>
    public interface IModule
    {
        #region IModule成员
        /// <summary>
        /// DisplayInfo
        /// </summary>
        string DisplayInfo
        {
            /// <summary>
            /// Module.DisplayInfo Getter
            /// </summary>
            get;
            /// <summary>
            /// Module.DisplayInfo Setter
            /// </summary>
            set;
        }
        /// <summary>
        /// 运行按钮
        /// </summary>
        event EventHandler Started;
        /// <summary>
        /// 退出按钮
        /// </summary>
        event EventHandler Exited;
        /// <summary>
        /// 关闭模块
        /// </summary>
        /// <returns></returns>
        bool CloseModule();
        /// <summary>
        /// 运行模块，初始化请用该方法
        /// </summary>
        /// <param name="parameters"></param>
        void RunModule(params object[] parameters);
        #endregion
    }
}
