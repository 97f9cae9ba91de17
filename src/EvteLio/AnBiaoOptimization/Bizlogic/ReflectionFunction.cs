using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace EvteLio.AnBiaoOptimization.Bizlogic
{
    public class ReflectionFunction
    {

        /// <summary>
        /// 用反射动态加载程序集，并执行相关方法
        ///反射动态执行指定类中的指定方法		
        /// </summary>
        /// <param name="dllName">程序集名称</param>
        /// <param name="NameSpace">命名空间</param>
        /// <param name="jsonObject">传入的json对象</param>
        /// <returns>返回值</returns>
        public string GetInvokeMethod(string dllName, string NameSpace, string jsonObject)
        {
            string ReponseMessage = null;
            try
            {
                Assembly assembly = Assembly.LoadFrom(AppDomain.CurrentDomain.BaseDirectory + dllName);  //加载指定的程序集 

                Type type = assembly.GetType(NameSpace);        //获取指定的类型， 
                MethodInfo method = type.GetMethod("ExecMethod", new Type[] { typeof(string) });
                object obj = Activator.CreateInstance((type));  //创建类型的实例
                object[] objectResult = (new object[1]); //构造参数数组
                objectResult[0] = jsonObject;
                ReponseMessage = (string)method.Invoke(obj, objectResult); //执行方法
            }
            catch
            {
                return null;
            }
            return ReponseMessage;
        }
        /// <summary>
        /// 用反射动态加载程序集，并执行相关方法
        ///反射动态执行指定类中的指定方法		
        /// </summary>
        /// <param name="dllName">程序集名称</param>
        /// <param name="NameSpace">命名空间</param>
        /// <param name="jsonObject">传入的json对象</param>
        /// <returns>返回Dataview </returns>
        public DataView GetInvokeMethod_DV(string dllName, string NameSpace, string jsonObject)
        {
            Assembly assembly = Assembly.LoadFrom(AppDomain.CurrentDomain.BaseDirectory + dllName);  //加载指定的程序集 

            Type type = assembly.GetType(NameSpace);        //获取指定的类型， 
            MethodInfo method = type.GetMethod("ExecMethod", new Type[] { typeof(string) });
            object obj = Activator.CreateInstance((type));  //创建类型的实例
            object[] objectResult = (new object[1]); //构造参数数组
            objectResult[0] = jsonObject;
            DataView ResponseMessage = (DataView)method.Invoke(obj, objectResult); //执行方法
            return ResponseMessage;
        }
        /// <summary>
        /// 用反射动态加载程序集，并执行相关方法
        ///反射动态执行指定类中的指定方法		
        /// </summary>
        /// <param name="dllName">程序集名称</param>
        /// <param name="NameSpace">命名空间</param>
        /// <param name="jsonObject">传入的json对象</param>
        /// <returns>返回Dictionary </returns>
        public Dictionary<string, string> GetInvokeMethod_List(string dllName, string NameSpace, string jsonObject)
        {
            Assembly assembly = Assembly.LoadFrom(AppDomain.CurrentDomain.BaseDirectory + dllName);  //加载指定的程序集 

            Type type = assembly.GetType(NameSpace);        //获取指定的类型， 
            MethodInfo method = type.GetMethod("ExecMethod", new Type[] { typeof(string) });
            object obj = Activator.CreateInstance((type));  //创建类型的实例
            object[] objectResult = (new object[1]); //构造参数数组
            objectResult[0] = jsonObject;
            Dictionary<string, string> ResponseMessage = (Dictionary<string, string>)method.Invoke(obj, objectResult); //执行方法
            return ResponseMessage;
        }
    }
}
