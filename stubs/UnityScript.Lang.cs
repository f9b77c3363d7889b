// Stand-in for UnityScript's runtime (UnityScript.Lang), which no registry serves: only the
// late-bound call that the scripts converted from UnityScript make.
using System;
using System.Reflection;

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		// Calls the method of that name on the target, public or not, with the arguments.
		public static object Invoke(object target, string name, object[] args, Type scriptBaseType)
		{
			var method = target.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			return method.Invoke(target, args);
		}
	}
}
