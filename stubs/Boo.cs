// Stand-in for the Boo runtime (Boo.Lang): the string addition that GunJS calls.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, string rhs) { return lhs + rhs; }
	}
}
