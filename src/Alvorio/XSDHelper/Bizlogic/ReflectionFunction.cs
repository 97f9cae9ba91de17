/*
 * Invokes a named one-string-argument method on a per-area class resolved by reflection, falling
 * back to AreaXSDInfo when the area type cannot be found; any failure is logged and yields null.
 */
using Alvorio.ZTBIntelligentEvaluation.Common;
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Alvorio.XSDHelper.Bizlogic
{
	public class ReflectionFunction
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetInvokeMethod(string areaCode, string methodName, string jsonObject)
		{
			string result;
			try
			{
				Type instance = GetInstance(areaCode);
				// Matches only a method taking exactly one string; if none exists, methodInfo is
				// null, Invoke throws below and null is returned.
				MethodInfo methodInfo = instance.GetMethod(methodName, new Type[1]
				{
					typeof(string)
				});
				object obj = Activator.CreateInstance(instance);
				object[] parameters = new object[1]
				{
					jsonObject
				};
				result = (string)methodInfo.Invoke(obj, parameters);
			}
			catch (Exception ex)
			{
				Log.Write2LogFiles(string.Concat(new string[6]
				{
					"Ê¼µ÷ÓÃ£º",
					methodName,
					Environment.NewLine,
					ex.Message,
					Environment.NewLine,
					ex.StackTrace
				}));
				return null;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Type GetInstance(string DQXiaQu)
		{
			// For areaCode "X" this resolves
			// "AlvorioDJZJGLXT.BizLogic.XAppCode.NetCode.DAU.XSDManage".
			Type type = Type.GetType(string.Concat("AlvorioDJZJGLXT.BizLogic.", DQXiaQu, "AppCode.NetCode.DAU.XSDManage"));
			if (type == null)
			{
				type = Type.GetType("Alvorio.XSDHelper.Common.AreaXSDInfo");
			}
			return type;
		}
	}
}
