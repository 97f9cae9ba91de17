using System;
using System.Reflection;

namespace ZaldaLio.Common
{
    /// <summary>
    /// 反射创建窗体
    /// </summary>
    public class Reflect
    {
        /// <summary>
        /// 按“程序集;类全名”创建对象，失败返回null
        /// </summary>
        public static object GetFormObject(string assemblyName, string fullClassName, params object[] args)
        {
            try
            {
                Type type = null;
                if (!string.IsNullOrEmpty(assemblyName))
                {
                    type = Assembly.Load(assemblyName).GetType(fullClassName);
                }
                if (type == null)
                {
                    foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
                    {
                        type = asm.GetType(fullClassName);
                        if (type != null)
                        {
                            break;
                        }
                    }
                }
                return type == null ? null : Activator.CreateInstance(type, args);
            }
            catch
            {
                return null;
            }
        }
    }
}
