using ZENTEZO.Structures.StructureElements.Frames;
using STA.Analysis;
using ZENTEZO.Structures;
using Designer.Steel;
using static Analitik.Statistik;
using static Analitik.Statistik.CiTipi;
using ZENTEZO.Structures.CalculationReport;
using static Designer.CalculateErrorStatic;
using static Designer.HelpTypes;
using static Analitik.Statistik;
using static Analitik.Statistik.CiTipi;
using ZENTEZO.Structures.DesingCodes.Ts.EarthQuake.TS2018;
using ZENTEZO.Structures.CalculationReport.Tables;
using ZENTEZO.Structures.DesingCodes.Ts.EarthQuake;
using Controls;
using SectionDesigner;
using System.Runtime.CompilerServices;

namespace Designer.EarthQuake
{
    internal class CaprazNarinlikKontrolü
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Kontrol(Designer.Steel.SteelFrameDesigner[] designers)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void NarinlikHesapla(Designer.Steel.SteelFrameDesigner designer, out double narinlik, out double sinir)
        {
            // Out parameters must be assigned on every path, hence the zeros.
            narinlik = 0;
            sinir = 0;
        }
    }
}
