/*
 * Groups a bolt group's layout data into one object. It holds start and end distances in two
 * directions, per-direction position arrays, start and end values, the bolts themselves, the
 * working axis and a GenericBoltSurface. The fields and auto-properties are public, so callers
 * read and write them directly rather than through methods. Outside code can only create instances
 * through the public constructor, because the parameterless constructor is private.
 */
using Designer.Steel.Connections;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;



using ZENTEZO.Numerics;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltModeling;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;

namespace ZENTEZO.Structures.Designers.Connection2.Bolts
{
    public class BoltPartInfo
    {
        private double e1MinValue;
        public double e1_start;
        public double e1_end;
        public double e2_start;
        public double e2_end;
        private double e2MinValue;
        private double p2Value;
        private int n1Value;
        private int n2Value;
        /// <summary>
        /// Positions are stored as float, while the start, end and distance members are double, so
        /// values copied between them can lose precision.
        /// </summary>
        public float[] Dir1Positions;
        public float[] Dir2Positions;
        public double Dir1Start;
        public double Dir2Start;
        public double Dir1End;
        public double Dir2End;
        public CalculateAxis Axis;
        public BoltLinear[] Bolts;
        public double e1_min { get; set; }
        public double e2_min { get; set; }
        public double p2 { get; set; }

        public int N1 { get; set; }
        public int N2 { get; set; }

        public GenericBoltSurface GenericSurface { get; set; }
        private BoltPartInfo() { }
        /// <summary>
        /// The second parameter is typed object, so any value compiles at the call site and no type
        /// is checked by the signature.
        /// </summary>
        public BoltPartInfo(BoltLinear[] bolt, object obje, CalculateAxis workdirection)
        {


        }


        private static BoltPartInfo calculate(BoltLinear bolt, object obje, CalculateAxis workdirection)
        {

            return null;
        }

        /// <summary>
        /// The boolean flags and the axis are passed explicitly because the method is static and
        /// cannot read this object's Axis field.
        /// </summary>
        private static float[] calculatedistances(BoltLinear bolt, bool boltdir1, bool axis1, CalculateAxis Axis)
        {

            return null;


        }
    }
}
