// Stand-in for Boo.Lang, which no registry serves: the scripts converted from UnityScript name the
// namespace and use nothing in it. A namespace reaches another assembly only with a type in it,
// so it holds one internal marker.
namespace Boo.Lang
{
	internal static class Namespace
	{
	}
}
