/*
 * Static helpers used alongside the bolt connection designers. They take double arrays, frames,
 * end plates, bolts and BoltPartInfo. Because the class is static, every method is called as
 * Helper.Name with no instance. Several methods take params arrays, so callers may pass values one
 * by one or as a single array.
 */
using Designer.Steel.Connections;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;

namespace ZENTEZO.Structures.Designers.Connection2.Bolts
{
    public static class Helper
    {
        public static double[] DecreaseBoltForces(double[] values, double maxvalues)
        {
            
            return null;
        }
        /// <summary>
        /// The params array of arrays lets each argument be a whole double array.
        /// </summary>
        public static double FindKeq(double[] h, params double[][] values)
        {
            
            return 0;
        }

        public static double CalculateRotationalStiff(double E, double z, params double[] ki)
        {
            
            return 0;
        }

        public static double CombineSpring(params double[] values)
        {
            
            return 0;
        }
        public static double[] GetNonzeros(double[] values)
        {
            
            return null;
        }

        /// <summary>
        /// The bolt parameter uses the fully qualified BoltLinear type name and is params, so one
        /// or more bolts can be listed directly.
        /// </summary>
        public static double[] ControlTriangularLimit(double[] forces, double[] h, params ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltLinear[] bolt)
        {
            
            return null;
        }
        public static double[] GetMin(params double[][] values)
        {
            
            return null;
        }

        public static double[] CalculateBoltCompresDistancces(Frame frame, PartPlateFrameEndRectangle endplate, BoltPartInfo info_plate)
        {
            
            return null;
        }

        /// <summary>
        /// This method is private, so only methods inside Helper can call it.
        /// </summary>
        private static double findcompressionlocation(Frame frame, PartPlateFrameEndRectangle endplate, CalculateAxis Axis)
        {
            
            return 0;
        }

        public static double Findz(double[] h, ZENTEZO.Structures.StructureElements.Frames.Frame beam, bool startnode)
        {
            
            return 0;
        }

    }
}
