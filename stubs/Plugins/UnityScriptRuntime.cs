// Placeholders for the Boo and UnityScript runtimes (not those runtimes): the converted scripts
// only name these namespaces in their usings.
namespace Boo.Lang.Runtime
{
    public static class Placeholder { }
}

namespace UnityScript.Lang
{
    public static class Placeholder { }
}
