/*
 * Carries one signing progress step: an integer value and a message.
 */
using System;

namespace Alvorio.QB.ZLGLEntity
{
    /// <summary>
    /// 签章过程实体
    /// </summary>
    public class Progress
    {
        private int value;
        private string msg;

        /// <summary>
        /// 当前进度
        /// </summary>
        public int ProgressValue
        {
            get { return value; }
            // The setter's implicit value parameter hides the field of the same name, so
            // this.value is needed; without it the field would never change.
            set { this.value = value; }
        }

        /// <summary>
        /// 当前进度 msg
        /// </summary>
        public string ProgressMsg
        {
            get { return msg; }
            set { msg = value; }
        }
    }
}
