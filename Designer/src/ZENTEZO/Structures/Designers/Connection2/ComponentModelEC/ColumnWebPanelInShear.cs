/*
 * Describes a column web panel in shear, built from the column frame and the width B. Calculate
 * returns one double, and CalculateSpringStiffness takes z and a flag for a stiffened web. The
 * static resistance helper takes fy_wc, Avc, a stiffener flag, Mpl_fc_Rd, Mpl_st_Rd, ds, a
 * WebPlateInfo and twc, so it can run without an instance.
 */
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Designers.Connection2.ComponentModelEC
{
    public class ColumnWebPanelInShear
    {
        Structures.StructureElements.Frames.Frame column;
        double b;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ColumnWebPanelInShear(Structures.StructureElements.Frames.Frame column, double B)
        {
        }

        public Structures.StructureElements.Frames.Frame Column { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public double B { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double Calculate()
        {
          return default(double);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double CalculateSpringStiffness(double z, bool stifnesweb)
        {
          return default(double);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double CalculateColumnWebPanelInShearResistance(double fy_wc, double Avc, bool UseWebStiffnerTensionAndCompression, double Mpl_fc_Rd, double Mpl_st_Rd, double ds, WebPlateInfo webplateinfo, double twc)
        {
          return default(double);
        }
    }
}
