using System;
using ZENTEZO.FiniteElements;
using ZENTEZO.Numerics.LinearAlgebra;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements.Loads.LoadCases
{
    /// <summary>
    /// response spectrum loadcase
    /// </summary>
    public partial class LoadCaseResponseSpectrum : LoadCase //çok kayıtlı olsa bile, sonuçlardaki multistep sonucu bunlardan türetiliyor değilden bu load case çok kayıtlı değil multiresult node,frame,… olarak görülür
    {
        /// <summary>
        /// For example, MassEffectiveMode 12 in X gives "Smax-12 X".
        /// </summary>
        public override string Groupname { get { return "Smax-" + MassEffectiveMode + " " + SpectrumDirection; } }

        /// <summary>
        /// response spectrum loadcase
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public LoadCaseResponseSpectrum()
        {

        }

        /// <summary>
        /// Ensures that the value Cq * S is always positive. 
        /// </summary>
        [NonSerialized]
        public bool _birinciModİşaretiniÇıkar = false;
        /// <summary>
        /// Inverse of the field, which defaults to false, so this property defaults to true.
        /// </summary>
        public bool BirinciModİşaretiniUygula
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
get { return !_birinciModİşaretiniÇıkar; }
            [MethodImpl(MethodImplOptions.NoInlining)]
set { _birinciModİşaretiniÇıkar = !value; }
        }

        /// <summary>
        /// Spectrum analysis X direction or Y Direction
        /// </summary>
        public SpectrumDirection SpectrumDirection { get; set; }
        /// <summary>
        /// method how many mods to include into the analysis 
        /// </summary>
        public int MassEffectiveMode { get; set; }
        /// <summary>
        /// modal load to use 
        /// </summary>
        public LoadCaseModal ModalCase { get; set; }
        /// <summary>
        /// modal load result to use
        /// </summary>
        internal ModalCaseResult EffectiveModalCaseResult { get; }

        public LoadCaseStatic[] Loads { get; set; }

        /// <summary>
        /// response spectrum loadcase
        /// </summary>
        /// <param name="modalcase">modal load to use </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
public LoadCaseResponseSpectrum(double[,] Roij, LoadCaseModal modalcase, bool birincimodişaretiayarla)
        {
            ModalCase = modalcase;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public override Numerics.LinearAlgebra.Vector GetDisplacment(int[] displacementindex)
        {
            // The combined peak displacements (CalculateLoadVector) at the given degrees of freedom.
            return base.GetDisplacment(displacementindex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public override void GetDisplacment(FiniteElement element, int[] displacementindex, Vector disp, bool usestagedanalysis=true, int dispstartindex=0)
        {
            base.GetDisplacment(element, displacementindex, disp, usestagedanalysis, dispstartindex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public override double[] GetDisplacment()
        {
            return base.GetDisplacment();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
private void Isaretayarla(Vector controldata, Vector singdata, int length, int controldatastart = 0)
        {
            singdata.SignAdjust(controldata, length, controldatastart, 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
private void Isaretayarla(double[] controldata, double[] singdata)
        {
            // Covers exactly 127 groups of six entries (indices 0 to 761), so both arrays need at
            // least 762 entries. Each value keeps its magnitude and takes the sign of its control
            // value, with zero counted as positive: control −2 and value 3 give −3.
            for (int j = 0; j < 127; j++)
                for (int i = j * 6; i < j * 6 + 6; i++)
                {
                    var componentveri = singdata[i];
                    var bbb = controldata[i];
                    if (bbb >= 0 && componentveri < 0)
                        singdata[i] = Math.Abs(componentveri);
                    else if (bbb < 0 && componentveri >= 0)
                        singdata[i] = -Math.Abs(componentveri);
                }

        }

        /// <summary>
        /// Her mod için Davg değerlerinden oluşan vektörü geri gönderir
        /// </summary>
        /// <param name="HerModBuyukluk">veriler mod bi yük çarpı nodal sonuç  çarpı altlıktaki yük </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
public double[] ModBirlestir(double[][] HerModBuyukluk)
        {
            //format - her mod için davg değerlerinden oluşan vektörü geri gönderir

            PureSpecPeakResponse PureSpec = new PureSpecPeakResponse();

            double[] Cq = new double[HerModBuyukluk.Length];

            // One coefficient per mode, each taken from the same default PureSpecPeakResponse.
            for (int i = 0; i < HerModBuyukluk.Length; i++)
            {
                var Cqv = PureSpec.GetModCombinationCoefficent();
                Cq[i] = Cqv.Item1;

            }

            //with mass matrix : SPEKTRAL ANALİZ FORMULASYONU            
            double temp;
            // The width comes from the first row, so an empty outer array throws, and every row
            // needs at least that many entries. f[i] = Σj Cq[j]·row j[i]; with Cq = [2, 0.5], rows
            // [1, 2] and [4, 6] give [4, 7].
            double[] f = new double[HerModBuyukluk[0].Length];
            for (int j = 0; j < HerModBuyukluk.Length; j++)
                for (int i = 0; i < HerModBuyukluk[0].Length; i++)
                {
                    temp = HerModBuyukluk[j][i];
                    f[i] = f[i] + Cq[j] * temp;
                }

            return f;
        }

        /// <summary>
        /// Her mod için Reaksiyon değerlerinden oluşan vektörü geri gönderir
        /// </summary>
        /// <param name="values">veriler mod bi yük çarpı nodal sonuç  çarpı altlıktaki yük </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
public Vector ModBirlestir(Vector[] values)
        {
            //format - her mod için davg değerlerinden oluşan vektörü geri gönderir

            PureSpecPeakResponse PureSpec = new PureSpecPeakResponse();

            double[] Cq = new double[values.Length];

            for (int i = 0; i < values.Length; i++)
            {
                var Cqv = PureSpec.GetModCombinationCoefficent();
                Cq[i] = Cqv.Item1;

            }

            //with mass matrix : SPEKTRAL ANALİZ FORMULASYONU
            double temp;
            // Same rule as the array overload: the length comes from the first vector, and empty
            // input throws.
            int vcomponentcount = values[0].Length;
            Vector f = new Vector(vcomponentcount);

            for (int j = 0; j < values.Length; j++)
                for (int i = 0; i < vcomponentcount; i++)
                {
                    temp = values[j][i];
                    var Cqcq = Cq[j];
                    var a = Cqcq * temp;
                    f[i] = f[i] + a;
                }
            return f;
        }

    }
}
