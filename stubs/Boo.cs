// Stands in for the Boo runtime: the helper that UnityScript's + on a string compiles to.
namespace Boo.Lang.Runtime;

public static class RuntimeServices
{
    public static string op_Addition(string lhs, object rhs) => lhs + rhs;
}
