/*
 * Models a column-flange T-stub for a bolted end-plate joint. The constructor receives the column
 * frame, the bolt group, the end plate, and one BoltPartInfo each for the column and the plate.
 * Calculate turns these into a ColumnFlangeTsupResult, and ColumnWebInInTransverseTension takes
 * that result in its constructor, so one must exist before that check is built. The two static
 * effective-length helpers need no instance and take every value as a parameter. Every member
 * carries NoInlining, so the JIT keeps each as a separate call.
 */
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Designers.Connection2.Bolts;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;

namespace ZENTEZO.Structures.Designers.Connection2.ComponentModelEC
{
    /// <summary>
    /// T-Stub in bending
    /// </summary>
    public class ColumnFlangeTStub
    {
        Structures.StructureElements.Frames.Frame column;
        BoltLinear bolt;
        PartPlateFrameEndRectangle endplate;
        /// <summary>
        /// Stiffeners is not a constructor argument and can only be supplied through the Stiffeners
        /// property, which has its own storage apart from this field.
        /// </summary>
        PartStiffener[] stiffeners;
        CalculateAxis Axis;
        BoltPartInfo info_column;
        BoltPartInfo info_plate;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ColumnFlangeTStub(Structures.StructureElements.Frames.Frame column, Structures.Connections.Connectors.BoltConnectors.BoltLinear bolt, PartPlateFrameEndRectangle endplate,
            BoltPartInfo infocolumn, BoltPartInfo infoplate)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ColumnFlangeTsupResult Calculate()
        {
          return default(ColumnFlangeTsupResult);
        }

        /// <summary>
        /// Column, Bolt, EndPlate and Stiffeners are auto-properties with storage of their own, so
        /// setting one leaves the private field of the same name as it was.
        /// </summary>
        public Structures.StructureElements.Frames.Frame Column { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public BoltLinear Bolt { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public PartPlateFrameEndRectangle EndPlate { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public PartStiffener[] Stiffeners { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double[] CalculateSpringStiffness()
        {
          return default(double[]);
        }

        /// <summary>
        /// Besides the returned row locations, three arrays come back through out parameters. C#
        /// requires each of them to be assigned before the method returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private StifColumnFlangeBoltRowLocation[] Classify_ColumnFlangeRow_Type(BoltPartInfo info_column, out double[] adjacentvalue_m2, out AdjacentPosition[] adjicenttostiffener, out double[] p)
        {
          adjacentvalue_m2 = default(double[]);
          adjicenttostiffener = default(AdjacentPosition[]);
          p = default(double[]);

          return default(StifColumnFlangeBoltRowLocation[]);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double Find_m(ZENTEZO.Structures.StructureElements.Frames.Frame column, double p)
        {
          return default(double);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ColumnFlangeRowClassifyResult ClassifyColumnFlangeBoltRow()
        {
          return default(ColumnFlangeRowClassifyResult);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CalculateColumnFlangeInTransverseBendingStiffened_Individualy(StifColumnFlangeBoltRowLocation rowtype, double m, double m2, double e, double e1, out double leff_cp, out double leff_nc)
        {
          leff_cp = default(double);
          leff_nc = default(double);
        }


        /// <summary>
        /// Takes the same inputs as the individual variant plus p, and reports its two lengths
        /// through leff_cp and leff_nc.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CalculateColumnFlangeInTransverseBendingStiffened_PartOfGroup(StifColumnFlangeBoltRowLocation rowtype, double m, double m2, double e, double e1, double p, out double leff_cp, out double leff_nc)
        {
          leff_cp = default(double);
          leff_nc = default(double);
        }
    }
}
