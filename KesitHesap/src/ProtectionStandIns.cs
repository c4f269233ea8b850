// Plain stand-in for the protection tool's string source that the connection templates name
// (Bootstrap.RuntimeInitializer.GetString) and that no file defines. It hides nothing: it holds
// no text.
namespace Bootstrap
{
    internal static class RuntimeInitializer
    {
        internal static string GetString(int id) => null;
    }
}
