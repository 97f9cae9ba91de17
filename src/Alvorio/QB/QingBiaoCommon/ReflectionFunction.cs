/*
 * Runs a fixed-named method on a class loaded at run time. Each helper loads an assembly file from
 * the application base directory, finds the class by its full name, creates an instance, passes
 * one JSON string to the method and casts the result. The helpers differ in method name, result
 * type and how they handle failure.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Alvorio.ZTBIntelligentEvaluation.Common;
using System.Data;

namespace Alvorio.QB.QingBiaoCommon
{
    public class ReflectionFunction
    {
        /// <summary>
        /// 动态调用某个方法返回json格式字符串
        /// </summary>
        public string GetInvokeMethod(string dllName, string NameSpace, string jsonObject)
        {
            // Any failure is swallowed and returned as null, including an unknown type, a missing
            // method or an exception thrown inside the target.
            try
            {
                //加载程序集并获取类型
                Type type = Assembly.LoadFrom(AppDomain.CurrentDomain.BaseDirectory + dllName).GetType(NameSpace);

                //反射获取方法
                MethodInfo method = type.GetMethod("ExecuteByJson", new Type[] { typeof(string) });

                //方法实例化
                object obj = Activator.CreateInstance(type);

                //传入参数
                object[] param = new object[] { jsonObject };

                return (string)method.Invoke(obj, param);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 动态调用某个方法返回DataView格式
        /// </summary>
        public DataView GetInvokeMethod_DV(string dllName, string NameSpace, string jsonObject)
        {
            // There is no catch here, so load, lookup and cast failures reach the caller, and an
            // exception from the target arrives wrapped in TargetInvocationException.
            Type classType = Assembly.LoadFrom(AppDomain.CurrentDomain.BaseDirectory + dllName).GetType(NameSpace);
            MethodInfo method = classType.GetMethod("ExecuteByJson_DV", new Type[] { typeof(string) });
            // The class needs a public parameterless constructor, and a new instance is made on
            // each call, so no state is kept between calls.
            object obj = Activator.CreateInstance(classType);
            object[] param = new object[] { jsonObject };
            return (DataView)method.Invoke(obj, param);
        }

        /// <summary>
        /// 动态调用某个方法返回列表格式
        /// </summary>
        public Dictionary<string, string> GetInvokeMethod_List(string dllName, string NameSpace, string jsonObject)
        {
            try
            {
                //加载程序集并获取类型
                Type type = Assembly.LoadFrom(AppDomain.CurrentDomain.BaseDirectory + dllName).GetType(NameSpace);

                //反射获取方法
                MethodInfo method = type.GetMethod("ExecuteByJson_List", new Type[] { typeof(string) });

                //方法实例化
                object obj = Activator.CreateInstance(type);

                //传入参数
                object[] param = new object[] { jsonObject };

                return (Dictionary<string, string>)method.Invoke(obj, param);
            }
            catch (Exception exp)
            {
                // This is the only helper that logs the failure before it returns null.
                Log.Write2LogFiles("获取PLSQL方法返回集合异常：" + exp.Message + Environment.NewLine + exp.StackTrace);
                return null;
            }
        }
    }
}
