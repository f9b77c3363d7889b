// Stand-in for UnityScript's runtime (UnityScript.Lang), which no registry serves: only the
// late-bound call that the scripts converted from UnityScript make.
using System;

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		// Calls the method of that name on the target, public or not, with the arguments.
		public static object Invoke(object target, string name, object[] args, Type scriptBaseType)
		{
			return UnityEngine.MonoBehaviour.Method(target.GetType(), name).Invoke(target, args);
		}
	}
}
