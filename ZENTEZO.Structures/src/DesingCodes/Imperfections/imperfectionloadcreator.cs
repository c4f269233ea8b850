using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.MKL;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.DesingCodes.Imperfections
{
    /// <summary>
    /// İmperfection yüklemesi oluşturur
    /// </summary>
    public class imperfectionloadcreator
    {
        /// <summary>
        /// İmperfection katsayısı html/2A99E8F1-4D7B-4F46-A85A-F8CCFCE91309 (0.002 default, 0.01 daha hassas) LANTAVIA ile uyum için 0.0008 olacak
        /// </summary>
        public double SwayImperfectionFactor =0.0008;
        /// <summary>
        /// Eğilme imperfection şekli
        /// </summary>
        public BowImperfectionType BowImperfectionType;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="yapı"></param>
        /// <param name="solver"></param>
        /// <param name="combination"></param>
        /// <param name="bowimperfectiontype"></param>
        /// <param name="swayimperfectionfactor"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public imperfectionloadcreator(Structure yapı,Solver solver,LoadCombination combination,BowImperfectionType bowimperfectiontype,double swayimperfectionfactor=0.002)
        {
        }
        /// <summary>
        /// İmperfection yönünü hesaplar.html/DA1C8DDB-64D3-4CF8-8266-EB8D3638EAB7
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private LoadCase[] CalculateImperfectionDirection() {
            return null;
        }
        /// <summary>
        /// Sway imperfection yüklemesi oluşur.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LoadCaseStatic[] Createimperfectionload()
        {
           return null;
        }
        /// <summary>
        ///  Çözülmüş yüklemelere modal yükleme ekleme
        /// </summary>
        /// <param name="loadcases"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void addimpectionmodalshape(LoadCase[] loadcases) {     
        }
        /// <summary>
        /// Sway imperfection yüklemesi oluşur.  sonuçları ayrı ayrı dönderiyor.[eski]
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LoadCaseStatic[] Createimperfectionload_eski()
        {
            return null;
        }
        /// <summary>
        /// create mass matris
        /// </summary>
        /// <param name="combination"></param>
        /// <param name="bilinmeyensayısı"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ZENTEZO.MKL.SparseMatrix createmassmatrix(LoadCombination combination, int bilinmeyensayısı, double[] nodloads, NodeFE[] nodes)
        {
              // Being static, this method cannot see instance fields, so the combination, unknown
              // count, nodal loads and nodes passed in are its only inputs.
              return null;
        }
    }
}
