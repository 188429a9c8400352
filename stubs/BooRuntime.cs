// Stand-in for the Boo runtime, which no package registry serves: only the member TextLevelSelect calls.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string lhs, string rhs) => lhs + rhs;
    }
}
