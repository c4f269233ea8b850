/*
 * Checks a column web in transverse tension from a ColumnFlangeTsupResult, the column frame, a
 * web-plate description and the width B. Calculate and CalculateSpringStiffness both return
 * arrays, and the stiffness case depends on whether the connection is welded and stiffened. The
 * static helper needs no instance and takes every value as a parameter.
 */
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Designers.Connection2.ComponentModelEC
{
    public class ColumnWebInInTransverseTension
    {
        ColumnFlangeTsupResult tstub;
        ZENTEZO.Structures.StructureElements.Frames.Frame column;
        WebPlateInfo webplateinfo;
        double b;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ColumnWebInInTransverseTension(ColumnFlangeTsupResult tstubresult, ZENTEZO.Structures.StructureElements.Frames.Frame column, WebPlateInfo webplateinfo, double B)
        {
        }

        public ColumnFlangeTsupResult TStubResult { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public ZENTEZO.Structures.StructureElements.Frames.Frame Column { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public WebPlateInfo WebPlateInfo { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public double B { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double[] Calculate()
        {
          return default(double[]);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double[] CalculateSpringStiffness(bool weldedandstifnedconnection)
        {
          return default(double[]);
        }

        /// <summary>
        /// beff_bolted is nullable, so a caller with no bolted effective width can pass null
        /// instead of a number.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double CalculateColumnWebInTransverseTension(double B, double twc, double Avc, double fy_wc, WeldedComInfo weldconinfo, double? beff_bolted,WebPlateInfo webplateinfo)
        {
          return default(double);
        }
    }
}
