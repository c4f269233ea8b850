/*
 * Models an end-plate T-stub. The constructor receives the end plate, the bolt group, and one
 * BoltPartInfo for the plate and one for the other frame, and Calculate produces an
 * EndPlateTsupResult. Row classification yields EndPlateBoltRowLocation values together with m2,
 * mx, ex, the p array and the boltinweb flags. The two static helpers turn one row type and those
 * dimensions into leff_cp and leff_nc, either for a row on its own or as part of a group.
 * TStubResult holds mode forces and effective lengths.
 */
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Designers.Connection2.Bolts;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;

namespace ZENTEZO.Structures.Designers.Connection2.ComponentModelEC
{
    public class EndPlateTSub
    {
        PartGusset[] Gusssetplates;
        /// <summary>
        /// A public field, unlike the rest of the state, so callers can read or replace Axis
        /// directly.
        /// </summary>
        public CalculateAxis Axis;
        PartPlateFrameEndRectangle endplate;
        BoltLinear bolt;
        /// <summary>
        /// Not among the constructor arguments. The EndplateFrame property is settable, but as an
        /// auto-property it keeps its own value apart from this field.
        /// </summary>
        Structures.StructureElements.Frames.Frame endplateframe;
        BoltPartInfo info_otherframe;
        BoltPartInfo info_plate;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EndPlateTSub(PartPlateFrameEndRectangle endplate,  BoltLinear bolt,  BoltPartInfo infoplate,  BoltPartInfo infootherframe)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void extract_gusset()
        {
        }

        public PartPlateFrameEndRectangle EndPlate { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public BoltLinear Bolt { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public Structures.StructureElements.Frames.Frame EndplateFrame { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double[] CalculateSpringStiffness()
        {
          return default(double[]);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EndPlateTsupResult Calculate()
        {
          return default(EndPlateTsupResult);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private EndplateRowClassifyResult ClassifyEndplateBoltRow()
        {
          return default(EndplateRowClassifyResult);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double calculate_m()
        {
          return default(double);
        }

        /// <summary>
        /// Unlike the column-flange variant, m2, mx and ex come back here as single values, while p
        /// and boltinweb are arrays.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private EndPlateBoltRowLocation[] Classify_EndplateRow_Type(BoltPartInfo info_endplate, out double adjacentvalue_m2, out double mx, out double ex, out double[] p, out bool[] boltinweb)
        {
          adjacentvalue_m2 = default(double);
          mx = default(double);
          ex = default(double);
          p = default(double[]);
          boltinweb = default(bool[]);

          return default(EndPlateBoltRowLocation[]);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        bool isinsidegusset(float location)
        {
          return true;
        }

        /// <summary>
        /// bp appears only in this individual variant; the group variant takes p in its place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CalculateEndPlateInBending_Individualy(EndPlateBoltRowLocation rowtype, double m, double mx, double m2, double e, double ex, double w, double bp, out double leff_cp, out double leff_nc)
        {
          leff_cp = default(double);
          leff_nc = default(double);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CalculateEndPlateInBending_PartOfGroup(EndPlateBoltRowLocation rowtype, double m, double mx, double m2, double e, double ex, double w, double p, out double leff_cp, out double leff_nc)
        {
          leff_cp = default(double);
          leff_nc = default(double);
        }
    }

    /// <summary>
    /// Holds three mode forces, their minimum and two effective lengths as public fields. The
    /// constructor takes the three forces and two lengths but has no parameter for the minimum.
    /// </summary>
    public class TStubResult
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TStubResult(double Ft_mode1, double Ft_mode2, double Ft_mode3, double lef1, double lef2)
        {
        }

        public double Ft_Rd_Mode1;
        public double Ft_Rd_Mode2;
        public double Ft_Rd_Mode3;
        public double Ft_Rd_Min;
        public double Leff;
        public double Leff_AccordingtoModes;
    }
}
