using ZENTEZO.Graphics;

using STA.Sections.SectionTypes;
using STA.Sections.SectionElements.ConcreteSections;
using STA.Sections.SectionElements.CompositeSections;
using STA.Sections.SectionElements.SteelSections;
using STA.Sections;

using ZENTEZO.FiniteElements.Structured.Objects;
using ZENTEZO.FiniteElements.Unstructured.Elements;
using ZENTEZO.FiniteElements.Structured;
using ZENTEZO.FiniteElements.Unstructured.Objects;
using ZENTEZO.FiniteElements.Unstructured;

using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Graphics.Drawing.Styles;
using ZENTEZO.Numerics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Objects;
using ZENTEZO.Structures.Supports;
using ZENTEZO.Structures.Curves.Simple;
using ZENTEZO.Structures.Designers.Connection2;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Graphics.Drawing.Styles.Face;
using ZENTEZO.Graphics.Drawing.Styles.Line;
using ZENTEZO.Structures.Sections;
using ZENTEZO.Structures.Structures;
using ZENTEZO.Structures.Curves;

namespace ZENTEZO.Structures.Designers.Connection2
{
    /// <summary>
    /// Turns world positions into scalars along the connection's working axis. Helper multiplies
    /// the CalculateLocation1 result by a profile Z coordinate, so that value scales Z against Y
    /// when locating a section's top and bottom.
    /// </summary>
    public class CalculateAxis
    {
        public void Calculate(Connections.Connectors.BoltConnectors.BoltLinear bolt, ZENTEZO.Graphics.Vector3d preferreddir)
        {
        }

        /// <summary>
        /// Helper passes a beam end already lifted by 1000 in local Z. The result is used directly
        /// as a multiplier, so its scale matters.
        /// </summary>
        public double CalculateLocation1(ZENTEZO.Graphics.Vector3d position)
        {
            return 0;
        }

        public double CalculateLocation2(ZENTEZO.Graphics.Vector3d position)
        {
            return 0;
        }
    }
}
