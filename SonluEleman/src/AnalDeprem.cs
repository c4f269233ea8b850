using System.Drawing;
using Genel;
using nDocument;
using static nDocument.DocObject;
using static SonluEleman.AnalTimeHistBase;

namespace SonluEleman;

/// <summary>
/// Deprem etkisi analizi
/// </summary>
public partial class AnalDeprem : AnalCase
{

    /// <summary>
    /// Yer Hareketi ozeti (AnalDeprem analizi için gerekli).
    /// </summary>
    [Serializable]
    public partial class Spectrum : AnalTimeHistBase.FuncBase
    {
        /// <summary>TDY 2007 Z1 yerel zemin sınıfı için TA - TB.</summary>
        public static readonly Vec2 Z1TaTb = new(0.1, 0.3);
        /// <summary>TDY 2007 Z2 yerel zemin sınıfı için TA - TB.</summary>
        public static readonly Vec2 Z2TaTb = new(0.15, 0.4);
        /// <summary>TDY 2007 Z3 yerel zemin sınıfı için TA - TB.</summary>
        public static readonly Vec2 Z3TaTb = new(0.15, 0.6);
        /// <summary>TDY 2007 Z4 yerel zemin sınıfı için TA - TB.</summary>
        public static readonly Vec2 Z4TaTb = new(0.2, 0.9);

        /// <summary>Constructor</summary>
        /// <param name="sv">Organiser</param>
        public Spectrum(Saver sv) : base(sv)
        {
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public Spectrum(string Name, List<Vec2>? Spect) : base()
        {
            this.Name = Name;
            Spektrum = Spect;
            SpectrumType = Type.USERDEF;

        }
        /// <summary>
        /// Tanımlı yönetmelikler için sadece 2007-TDY ve 2018-TDY
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="SpcTip"></param>
        public Spectrum(string Name, Type SpcTip) : base()
        {
            this.Name = Name;
            SpectrumType = SpcTip;
        }

        /// <summary>
        /// Kullanıcı tanımlı spektrumlar
        /// </summary>
        /// <param name="Name"></param>
        public Spectrum(string Name, Type SpcTip, IList<Vec2> SpectFunc) : base()
        {
            this.Name = Name;
            Spektrum = SpectFunc.ToList();
            SpectrumType = SpcTip;
        }
        /// <summary>2007 yonetmeligine göre yerel zemin için Sd - Sa Spektrum Eğrisi.</summary>
        /// <param name="Name"></param>
        /// <param name="Ta"></param>
        /// <param name="Tb"></param>
        public Spectrum(string Name, double Ta, double Tb) : base()
        {
            this.Name = Name;
            Spektrum = null;
            SpectrumType = Type.TDY2007;
            TA = Ta;
            TB = Tb;

        }

        /// <summary>2018 Tasırım Deprem Yönetmeliğine göre Tanımlı spektrum.</summary>
        /// <param name="Name"></param>
        /// <param name="ag"></param>
        /// <param name="SpecType"></param>
        /// <param name="Ground"></param>
        /// <param name="q"></param>
        /// <param name="Beta"></param>
        public Spectrum(string Name, double ag, int SpecType, char Ground, double q, double Beta) : base()
        {
            this.Name = Name;
            Spektrum = null;
            SpectrumType = Type.TDY2018;
            EtkinYerIvmesi = ag;
            FillSpectEC(ag, SpecType, Ground, q, Beta);

        }
        /// <summary>
        /// 2018 Tasırım Deprem Yönetmeliğine göre Tanımlı spektrum.
        /// </summary>
        public Spectrum(string Name, double ag, double S, double Tb, double Tc, double Td, double q, double Beta) : base()
        {
            this.Name = Name;
            Spektrum = null;
            SpectrumType = Type.TDY2018;
            EtkinYerIvmesi = ag;
            FillSpectEC(ag, S, Tb, Tc, Td, q, Beta);
        }
        /// <inheritdoc/>
        public override FuncBase Copy()
        {
            // A user-defined spectrum copies its point list, so the copy and the source do not
            // share one list. Other types are rebuilt from the type alone, and their parameters
            // and points are copied below.
            Spectrum spc = SpectrumType != Type.USERDEF ?
            new(Name, SpectrumType) : new(Name, Spektrum?.ToList());
            spc.Spektrum ??= Spektrum?.ToList();
            spc.TA = TA;
            spc.TB = TB;
            spc.EtkinYerIvmesi = EtkinYerIvmesi;
            spc.Carpan = Carpan;
            return spc;
        }

        /// <inheritdoc/>
        public override void GenSubObjs(Saver sv)
        {
        }
        /// <inheritdoc/>
        public override void AddObjects(Saver sv)
        {
        }
        /// <inheritdoc/>
        public override void SaveData(BinaryWriter bw)
        {
            base.SaveData(bw);
        }
        /// <inheritdoc/>
        public override void ReadData(BinaryReader br)
        {
            base.ReadData(br);
        }

        /// <summary>
        /// Değerleri Sa'dan Sd'ye dönüştürür ... Tasarım spektrumundan yapının eslestigi elastik spektruma
        /// </summary>
        /// <returns>Sd-Sa </returns>
        public Vec2[] Spect2SdSa()
        {
            return Spect2SdSa(Spektrum, EtkinYerIvmesi);
        }
        /// <summary>
        /// Değerleri Sa'dan Sd'ye dönüştürür. Tasarım spektrumundan yapının eslestigi elastik spektruma
        /// d = a Tn^2 /(4 PI^2)
        /// </summary>
        /// <returns>Sd-Sa </returns>
        public static Vec2[] Spect2SdSa(IList<Vec2> ElastikSpekt, double SpcCarp)
        {
            if (ElastikSpekt != null)
            {
                var spktr = new Vec2[ElastikSpekt.Count];
                for (int i = 0; i < spktr.Length; i++)
                {
                    //(T=2*Math.PI*√(d/(a)) döngüsel frekansa göre dönüslüm
                    var x = ElastikSpekt[i].X;
                    // The X of each point becomes Sd = Sa·T²/(4π²), so a point at T = 0 gives 0.
                    // Y is scaled by SpcCarp,
                    // so a 2018 spectrum stored as a ratio of ag is returned in absolute units.
                    var sa = ElastikSpekt[i].Y * SpcCarp;
                    spktr[i] = new Vec2(sa * x * x / (4 * Math.PI * Math.PI), sa);
                }
                return spktr;
            }
            // A null input gives an empty array, never null, so callers can sort or loop over it
            // without a check.
            return [];
        }

        /// <summary>
        /// Tasarım spektrumunun Deplasmana gore karsılığıdır
        /// </summary>
        /// <param name="T"></param>
        /// <returns>Sja</returns>
        public double Value_Sde(double T)
        {
            if (Spektrum != null)
            {
                var sdsa = Spektrum.Select(p => new Vec2(p.X, p.Y * EtkinYerIvmesi)).ToArray();
                // The period-Sa array is rebuilt from Spektrum on every call, and only the
                // interpolated Y is passed on.
                return Value_Sde(T, GenMath.Interpolate(T, sdsa));
            }
            return 0;
        }
        /// <summary>
        /// Spektral ivmenin deplasman karşılığı.
        /// </summary>
        public static double Value_Sde(double T, double Sae)
        {
            const double g = 9.80665;
            const double frekAci = 2 * Math.PI;

            var frek = frekAci / T;
            var den = frek * frek;
            // Sd = Sa·g/ω². For T = 1 s and Sa = 1, this gives 9.80665 / 39.48 ≈ 0.248 m, so Sae
            // is treated as a multiple of g. T = 0 gives 0.
            return Sae * g / den;
        }

        /// <summary>
        /// SpekDeg parametrelerine gore Spektrum deger dizisindeki Ta-Tb pikine sahip yerini verir.
        /// </summary>
        /// <returns></returns>
        public int TbYer()
        {
            FillSpectTDY2007(SpectrumType);
            // This rebuilds Spektrum from the current type and corner periods first, so it
            // overwrites any earlier curve. The index returned is half of SpekDegSa.
            return SpekDegSa / 2;
        }
        /// <summary>
        ///  Yerel zemin spektrum katsayıları.
        /// </summary>
        /// <param name="SpecType">Spektrum tipi (1 veya 2).</param>
        /// <param name="Ground">Zemin sınıfı ('A' - 'F').</param>
        /// <param name="S">Zemin katsayısı.</param>
        /// <param name="Tb">Sabit ivme bölgesinin başlangıç periyodu.</param>
        /// <param name="Tc">Sabit ivme bölgesinin bitiş periyodu.</param>
        /// <param name="Td">Sabit deplasman bölgesinin başlangıç periyodu.</param>
        public static void FindECCoeff(int SpecType, char Ground, out double S, out double Tb, out double Tc, out double Td)
        {
            switch (Ground)
            {
                case 'A':
                case 'B':
                case 'C':
                case 'D':
                case 'E':
                    // Classes A to E share one set of values, and Tb comes from Z2TaTb.Y, giving
                    // 0.4. F takes Tb from Z4TaTb.Y, giving 0.9. Any other letter falls to the
                    // default, where every coefficient is 1.
                    Tb = Z2TaTb.Y; Tc = 0.8; Td = 2;
                    S = SpecType == 1 ? 1.5 : 1;
                    break;
                case 'F':
                    Tb = Z4TaTb.Y; Tc = 0.3; Td = 1.2;
                    S = SpecType == 1 ? 2.2 : 1.35;
                    break;
                default:
                    Tb = Tc = Td = S = 1;
                    break;
            }

        }

        private void FillSpectEC(double ag, int SpecType, char Ground, double q, double Beta)
        {
            FindECCoeff(SpecType, Ground, out double S, out double Tb, out double Tc, out double Td);
            FillSpectEC(ag, S, Tb, Tc, Td, q, Beta);
        }
        private void FillSpectEC(double ag, double S, double Tb, double Tc, double Td, double q, double Beta)
        {
            const double Tson = 4; // spektrum 0 - 4 sn arasında üretilir
            int n = SpekDegSa;
            // n must be at least 2, or dT divides by zero. With n = 41, the step is 0.1 s and the
            // last point lands exactly on 4 s.
            var dT = Tson / (n - 1);
            EtkinYerIvmesi = ag;
            // The existing list is reused and cleared, so a spectrum refilled with new parameters
            // keeps no old points.
            Spektrum ??= new(n);
            Spektrum.Clear();
            /// değerler etkin yer ivmesine oranlı tutulur
            for (int i = 0; i < n; i++)
            {
                double T = i * dT;
                double Sd;
                // At T = 0 this gives 2/3·S, and it rises linearly to 2.5·S/q at Tb. Tb from
                // FindECCoeff is never zero, so T/Tb is defined. Beta acts as a lower bound only
                // beyond Tc.
                if (T <= Tb)
                    Sd = S * (2.0 / 3 + T / Tb * (2.5 / q - 2.0 / 3));
                else if (T <= Tc)
                    Sd = S * 2.5 / q;
                else if (T <= Td)
                    Sd = Math.Max(S * 2.5 / q * Tc / T, Beta);
                else
                    Sd = Math.Max(S * 2.5 / q * Tc * Td / (T * T), Beta);
                // Values are stored as ratios of ag. Spect2SdSa multiplies them by EtkinYerIvmesi
                // later.
                Spektrum.Add(new Vec2(T, Sd));
            }
        }
        /// <summary>
        /// TDY 2007 (Yerel zeminlerin GelisigüzelElastik Tasarım İvme Spektruları)
        /// </summary>
        /// <param name="spcType">TDY 07 spektrum türü</param>
        public void FillSpectTDY2007(Type spcType)
        {
            // The 2018 branch always uses Sds = 1.5 and Sd1 = 1, giving Tb ≈ 0.667 and Ta ≈ 0.133,
            // and discards the out values. The 2007 branch uses the stored TA and TB.
            var Xsdsa = (Type.TDY2018 == spcType ? /*Yeni Yönetmelik*/ Tdy2018Spec(1.5, 1, out double Ta, out double Tb, out double TL) : /*Eski yönetmelik*/Tdy2007Spec(TA, TB));
            if (Xsdsa == null)
                return;
            // A new list is allocated only when the current one is missing or shorter. Otherwise
            // it is reused.
            if (Spektrum == null || Spektrum.Count < Xsdsa.Count)
                Spektrum = new(Xsdsa.Count);
            Spektrum.Clear();
            foreach (var row in Xsdsa)
                Spektrum.Add(new Vec2(row.X, row.Y));
        }
        /// <summary>2018 TDY eğrisi, elastik ivmeler</summary>
        /// <param name="Sds">Kısa periyot tasarım spektral ivme katsayısı.</param>
        /// <param name="Sd1">1 sn periyot için tasarım spektral ivme katsayısı.</param>
        /// <param name="Ta">Köşe periyodu TA.</param>
        /// <param name="Tb">Köşe periyodu TB.</param>
        /// <param name="TL">Uzun Peryot</param>
        /// <returns>Periyot - Spektrum değeri</returns>
        public static List<Vec2>? Tdy2018Spec(double Sds, double Sd1, out double Ta, out double Tb, out double TL)
        {
            // With Sds = 1.5 and Sd1 = 1, Tb = 0.667 s and Ta = 0.133 s. TL is fixed at 16.
            Tb = Sd1 / Sds;
            Ta = Tb * .2;
            TL = 16;
            return Tdy2018Spec(Sds, Sd1);
        }
        /// <summary>2018 TDY eğrisi, elastik ivmeler</summary>
        /// <param name="Sds">Kısa periyot tasarım spektral ivme katsayısı.</param>
        /// <param name="Sd1">1 sn periyot için tasarım spektral ivme katsayısı.</param>
        /// <returns>Periyot - Spektrum değeri</returns>
        public static List<Vec2>? Tdy2018Spec(double Sds, double Sd1)
        {
            // The points must stay in ascending period order for interpolation, which needs
            // Sd1/Sds < 1 so that Tb lies before the point at 1 s. Sds = 0 divides by zero.
            return new List<Vec2>()
            {
               new() { X=0, Y = 0.4 * Sds },
               new() { X= 0.2 * Sd1 / Sds,Y = Sds },
               new() { X= Sd1 / Sds,Y = Sds },
               new() { X=1, Y =  Sd1 },
               new() { X=4, Y =  Sd1 / 4 },
               new() { X=16, Y = Sd1 / 16},
            };
        }
        /// <summary>
        /// 2007 TDY eğrisi
        /// </summary>
        /// <param name="Ta">Köşe periyodu TA.</param>
        /// <param name="Tb">Köşe periyodu TB.</param>
        /// <returns>Periyot - Spektrum değeri</returns>
        public static List<Vec2>? Tdy2007Spec(double Ta, double Tb)
        {
            // The points hold spectral coefficients without ground acceleration. Ta and TB must
            // satisfy Ta < Tb < 5 to keep the periods ascending.
            return new List<Vec2>()
            {
               new() { X=0, Y = 0.4 },
               new() { X= Ta,Y = 1 },
               new() { X= Tb,Y =   1 },
               new() { X= 5, Y =  Tb / 5 },
            };
        }

        /// <summary>
        /// Gegerlendirmeleri  rapora doldurmak için kullanılır.
        /// </summary>
        /// <param name="Ts">Ilgili periyotlar.</param>
        public nDrawing.DrawingBase ToDrawBase(params double[] Ts)
        {
            return ToDrawBase(nDocument.DocObject.Flags.disableSave | nDocument.DocObject.Flags.disableBreak
                , new nDocument.DocBase(), Ts);
        }
        /// <inheritdoc/>
        public nDocument.DocObject.DrawBase ToDrawBase(nDocument.DocObject.Flags flag, nDocument.DocBase dbase, params double[] Ts)
        {
            // Only the first section of dbase is used as the drawing target.
            nDocument.ISectionInfo sct = dbase[0];
            var dr = new DrawBase(sct);
            var definition = new VerticalAxis
            {
                Text = Name,
                Additions = new()
                {
                    nDrawing.Fonts.AciklamaFnt,
                    nDrawing.TextAlignment.TopCenter
                }
            };
            dr.Additions.Add(definition);
            VerticalAxis? period = new()
            {
                Text = "x",
                Additions =
                [
                    nDrawing.Fonts.AciklamaFnt,
                    nDrawing.TextAlignment.MiddleRightDown
                ]
            };
            dr.Additions.Add(period);
            VerticalAxis valaxis = new()
            {
                Text = "y",
                Additions =
                [
                    nDrawing.Fonts.AciklamaFnt,
                    nDrawing.TextAlignment.MiddleLeftUp
                ]
            };
            dr.Additions.Add(valaxis);



            Vec2[] SdSa = Spektrum?.Select(p => new Vec2(p.X, Value(p.X))).ToArray() ?? Array.Empty<Vec2>();
            // The curve uses period on X, like the markers below.
            // Sorting puts them in ascending order for drawing.
            var sorted = SdSa.OrderBy(k => k.X).ToArray();
            // el1 is the last valid index, which is -1 when the spectrum is empty.
            dr.el1 = sorted.Length - 1;
            DrawGroup dg = new(flag, dbase, dr);
            for (int j = 0; j < sorted.Length; j++)
            {
                Vec2 vect = new(sorted[j].X, sorted[j].Y);
                nDocument.ObjectDY dy = new(flag, dbase, dg, vect);
            }
            if (Ts != null)
                for (int j = 0; j < Ts.Length; j++)
                {
                    var dT = Ts[j];
                    var dSa = Value(dT);
                    // Each requested period is drawn as a vertical line from its spectral value
                    // down to the axis, labelled with both numbers.
                    nDocument.DocObject.DrawBase? db = new(flag, dbase, dg, new Vec2(dT, dSa), new Vec2(dT, 0))
                    {
                        Additions =
                        [
                            new nDrawing.Lines(nDrawing.LineAlignment.Center),
                            nDrawing.Colors.Orange, // periyotlar turuncu sekilde
                            nDrawing.Fonts.AciklamaFnt,
                            new nDrawing.Alignment(nDrawing.TextAlignment.MiddleRightUp, 0, -2),
                            new nDrawing.Text(dT.ToStandardized()+"="+dSa.ToStandardized()+"m/s²")
                        ]
                    };
                }
            return dr;
        }
        /// <inheritdoc/>
        public Bitmap ToBitmap(int w, int h)
        {
            LPara para = new(new LPara.Parameter[] { new(w, h) });
            var dbs = new DocBase();
            return ToDrawBase(nDocument.DocObject.Flags.None, dbs).DrawImage(para);
        }
        /// <inheritdoc/>
        public Bitmap ToBitmap(int w, int h, params double[] Ts)
        {
            LPara para = new(new LPara.Parameter[] { new(w, h) });
            var dbs = new DocBase();
            return ToDrawBase(nDocument.DocObject.Flags.None, dbs, Ts).DrawImage(para);
        }
        /// <inheritdoc/>
        public override string ToString() => Name;
    }
}
