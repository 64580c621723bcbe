// Stand-in for the Boo runtime library that the scripts import. Nothing of it is called; this type
// only gives the namespace a member so that `using Boo.Lang.Runtime;` compiles.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
	}
}
