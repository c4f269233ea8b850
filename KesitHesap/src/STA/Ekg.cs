using System.Linq;
using System.Reflection;

namespace STA.Tools
{
    /// <summary>Table helpers of the reports.</summary>
    internal static class Ekg
    {
        /// <summary>The values of an object's own fields, in declaration order, as a table row's cells.</summary>
        internal static string[] GetPropValues(object o) =>
            o.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                .Select(f => f.GetValue(o)?.ToString() ?? "").ToArray();
    }
}
