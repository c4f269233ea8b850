using System.Collections.Generic;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.StructureElements;

namespace ZENTEZO.Structures
{
    /// <summary>
    /// The program's model settings (display, data, node tolerances) and element kinds.
    /// </summary>
    public static class ModelCenter
    {
        public static ModelSettings Settings { get; } = new ModelSettings();

        /// <summary>
        /// The analysis kind of an element: a finite element when it has an analysis model.
        /// </summary>
        public static ElementType FindElementType(StructureElement element, object kind)
        {
            return element.FiniteElement != null ? ElementType.FiniteElement : ElementType.None;
        }
    }

    /// <summary>
    /// Settings by section name ("display", "DATA"...), and the node tolerances.
    /// </summary>
    public class ModelSettings
    {
        readonly Dictionary<string, SettingSection> sections = new Dictionary<string, SettingSection>(System.StringComparer.OrdinalIgnoreCase);

        public ModelSettings()
        {
            // Curves are drawn in steps of one tenth of a unit length.
            this["display"].SetDouble("curvedetaillevel", 10);
        }

        public SettingSection this[string section]
        {
            get
            {
                if (!sections.TryGetValue(section, out var s))
                {
                    s = new SettingSection();
                    sections.Add(section, s);
                }
                return s;
            }
        }

        public NodeSettings Nodes { get; } = new NodeSettings();
    }

    /// <summary>
    /// Named values of one settings section; a value never set reads as 0 / false.
    /// </summary>
    public class SettingSection
    {
        readonly Dictionary<string, double> doubles = new Dictionary<string, double>();

        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public double GetDouble(string name) => doubles.TryGetValue(name, out var v) ? v : 0;

        public void SetDouble(string name, double value) => doubles[name] = value;

        public bool GetBool(string name) => bools.TryGetValue(name, out var v) && v;

        public void SetBool(string name, bool value) => bools[name] = value;
    }

    /// <summary>
    /// Distances under which two nodes are one node, and under which overlapping nodes are warned.
    /// </summary>
    public class NodeSettings
    {
        public double PositionTolerance { get; set; } = 0.001;

        public double OverLappingNodesWarningTolerance { get; set; } = 0.001;
    }
}
