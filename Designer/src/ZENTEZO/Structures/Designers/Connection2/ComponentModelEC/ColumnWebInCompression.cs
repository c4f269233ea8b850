/*
 * Checks a column web under transverse compression where a beam meets the column, using the width
 * B and an EndPlateColumnWebCompressionInfo. Calculate returns one double.
 * CalculateSpringStiffness returns one double whose case is chosen by a flag for a stiffened web.
 * The static CalculateColumnWebInTransverseCompression takes the section values and one info
 * object per connection kind (welded, bolted end plate, bolted flange cleat, web plate). It
 * reports beff through an out parameter.
 */
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.Angles;

namespace ZENTEZO.Structures.Designers.Connection2.ComponentModelEC
{
    public class ColumnWebInCompression
    {
        Structures.StructureElements.Frames.Frame column;
        Structures.StructureElements.Frames.Frame beam;
        double b;
        /// <summary>
        /// Holds an end plate and its weld; it is built separately and handed in through the
        /// constructor.
        /// </summary>
        EndPlateColumnWebCompressionInfo endplateinfo;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ColumnWebInCompression(Structures.StructureElements.Frames.Frame column, Structures.StructureElements.Frames.Frame beam, double B,
            EndPlateColumnWebCompressionInfo endplateinfo, PartAngle angle)
        {
        }

        public Structures.StructureElements.Frames.Frame Column { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public Structures.StructureElements.Frames.Frame Beam { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public double B { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public EndPlateColumnWebCompressionInfo EndPlateInfo { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Private; beff comes back through the out parameter alongside the returned value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        double calculatecapacityinner(out double beff)
        {
          beff = default(double);

          return default(double);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double Calculate()
        {
          return default(double);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double CalculateSpringStiffness(bool stifnesweb)
        {
          return default(double);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double CalculateColumnWebInTransverseCompression(double B, double dwc, double twc, double Avc, double fy_wc, double E,
            WeldedComInfo weldconinfo, BoltEndPlateComInfo boldedendplateinfo, BoltedAngleFlangeComInfo boltedflangecleatinfo,
            WebPlateInfo webplateinfo, out double beff)
        {
          beff = default(double);

          return default(double);
        }
    }
}
