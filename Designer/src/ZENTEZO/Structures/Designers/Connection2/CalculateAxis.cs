/*
 * Defines the axis object that Helper.GetBeamSectionTopBottomLocation receives as workdir.
 * Calculate takes a linear bolt and a preferred direction. CalculateLocation1 and
 * CalculateLocation2 each map a 3D position to a single scalar.
 */
using ZENTEZO.Graphics;



using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Numerics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Designers.Connection2;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Sections;

namespace ZENTEZO.Structures.Designers.Connection2
{
    public class CalculateAxis
    {
        public void Calculate(Connections.Connectors.BoltConnectors.BoltLinear bolt, ZENTEZO.Graphics.Vector3d preferreddir)
        {
        }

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
