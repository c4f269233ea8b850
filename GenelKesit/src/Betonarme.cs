/*
 * Holds the shared design constants, the bar area tables and the section-level routines. These
 * cover the steel area needed for a moment, the balanced steel ratio, and capacity curves of a
 * polygon section for a chosen direction of compression. Each entry point given a direction first
 * passes the section and bars through KesitCevir, which leaves a polygon and one level per bar,
 * then calls a 2D routine. The 2D routines build a KesitMekBil and hand it to TarafsizEksenBul,
 * whose Vec4 carries the moment in X, the axial force in Y and the curvature in Z. The block
 * factors come from shared static fields, and the choice of concrete curve comes from the Malzeme
 * passed in.
 */
#region using

using System;
using System.Linq;
using Genel;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
#endregion

namespace GenelKesit
{
    public static partial class Betonarme
    {
        #region Hesap İçin Temel Fonksiyonlar
        public static int PoligonKapasiteKayit = 0;
        /// <summary>
        /// Both 0.85 factors are public, writable and shared by every caller. BetonOrtGerCar scales
        /// fcd in the block force and in Nmax; BetonBasincKisimCalisan sets the block depth as a
        /// share of the neutral axis depth.
        /// </summary>
        public static double BetonOrtGerCar = 0.85;
        public static double BetonBasincKisimCalisan = 0.85;
        /// <summary>
        /// Returned by the DemirAlanGerekli overloads when the concrete cannot carry the moment;
        /// callers compare the result against this field.
        /// </summary>
        public static double DemirAlanHatali = 1.11955192661e+20;
        #endregion

        #region Donati Alanlari - Fi - hazir tanimli demir cap ve alanlar.
        /// <summary>
        /// Indexed by the int or byte diameter in Demir and FiAny. It has 41 entries, indexes 0 to
        /// 40, with 0 at index 0, so a diameter above 40 throws.
        /// </summary>
        public static float[] Fi = new float[]
        {
            0,
            7.853982E-07f,
            3.1415927E-06f,
            7.0685833E-06f,
            1.2566371E-05f,
            1.9634954E-05f,
            2.8274333E-05f,
            3.848451E-05f,
            5.0265484E-05f,
            6.361725E-05f,
            7.8539815E-05f,
            9.5033174E-05f,
            0.00011309733f,
            0.00013273228f,
            0.00015393805f,
            0.00017671459f,
            0.00020106194f,
            0.00022698008f,
            0.000254469f,
            0.00028352873f,
            0.00031415926f,
            0.00034636058f,
            0.0003801327f,
            0.00041547563f,
            0.00045238933f,
            0.0004908739f,
            0.00053092913f,
            0.00057255523f,
            0.0006157522f,
            0.0006605199f,
            0.00070685835f,
            0.0007547676f,
            0.00080424774f,
            0.0008552986f,
            0.0009079203f,
            0.00096211274f,
            0.001017876f,
            0.00107521f,
            0.0011341149f,
            0.0011945906f,
            0.001256637f
        };

        /// <summary>
        /// A double-precision table of the same length, 41 entries.
        /// </summary>
        public static double[] FiD = new double[]
        {
            0.0,
            7.85398163397447E-07,
            3.14159265358979E-06,
            7.06858347057703E-06,
            1.25663706143592E-05,
            1.96349540849362E-05,
            2.82743338823081E-05,
            3.84845100064749E-05,
            5.02654824574366E-05,
            6.36172512351932E-05,
            7.85398163397448E-05,
            9.50331777710911E-05,
            0.000113097335529232,
            0.000132732289614169,
            0.000153938040025900,
            0.000176714586764426,
            0.000201061929829747,
            0.000226980069221862,
            0.000254469004940773,
            0.000283528736986479,
            0.000314159265358979,
            0.000346360590058274,
            0.000380132711084365,
            0.000415475628437250,
            0.000452389342116930,
            0.000490873852123405,
            0.000530929158456675,
            0.000572555261116739,
            0.000615752160103599,
            0.000660519855417253,
            0.000706858347057703,
            0.000754767635024947,
            0.000804247719318986,
            0.000855298599939820,
            0.000907920276887449,
            0.000962112750161873,
            0.00101787601976309,
            0.00107521008569111,
            0.00113411494794591,
            0.00119459060652752,
            0.00125663706143592
        };
        #endregion

        #region Demir Alan Yardımcı (FiSec,FiAny,DemirAlanGerek...)
        /// <summary>
        /// Same lookup and range as Fi. FiAny(16) binds here rather than to the params overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float FiAny(int DemCapMM) { return Fi[DemCapMM]; }
        /// <summary>
        /// Sums the table area of each given diameter. A null or empty list gives 0, and repeats
        /// count each time, so FiAny(16, 16) is twice Fi[16].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float FiAny(params int[] DemCapMM) { return DemCapMM == null ? 0 : DemCapMM.Sum(d => Fi[d]); }
        /// <summary>
        /// Diameter in mm of one bar with the given area: √(4A/π) in metres times 1000. Example:
        /// 2.0106e-4 gives 16.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float FiTersMM(double DonatiAlan) { return (float)(Math.Sqrt(4 * DonatiAlan / Math.PI) * 1000); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double DemirAlanGerekli(double M, double FaydaliYukseklik, double Genislik, double fcd, double fyd)
        {
            // Rectangular section with tension bars only: the block depth a from
            // M = k·fcd·b·a·(d − a/2), then As = k·fcd·b·a/fyd. DemirAlanHatali when the concrete
            // can not carry M.
            double k = BetonOrtGerCar * fcd * Genislik, d = FaydaliYukseklik;
            // Solving k·a·(d − a/2) = M for the smaller root gives a = d − √(d² − 2M/k). A
            // negative discriminant means even the full depth cannot carry M. The sign of M is
            // ignored.
            double disk = d * d - 2 * Math.Abs(M) / k;
            if (disk < 0) return DemirAlanHatali;
            double a = d - Math.Sqrt(disk);
            // Example: b = 0.3, d = 0.5, fcd = 20000, fyd = 365000, M = 100 gives k = 5100, a =
            // 0.5 − √0.210784 ≈ 0.0409 and As ≈ 5100·0.0409/365000 ≈ 5.71e-4.
            return k * a / fyd;
        }
        /// <summary>
        /// d is taken as Yukseklik − PasPayi.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double DemirAlanGerekli(double M, double Yukseklik, double PasPayi, double Genislik, double fcd, double fyd) { return DemirAlanGerekli(M, Yukseklik - PasPayi, Genislik, fcd, fyd); }
        /// <summary>
        /// Dikdortgen kesitlerde denge donati orani (ro denge)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double DikdortgenKesitDengeliDonatiOrani(double EpsCu, double EpsYd, double Fcd, double Fyd)
        {
            // ρb = k·k1·fcd/fyd · εcu/(εcu + εyd).
            return BetonOrtGerCar * BetonBasincKisimCalisan * Fcd / Fyd * EpsCu / (EpsCu + EpsYd);
        }
        #endregion

        #region Kapasite Egrisi
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void KapasEgri3D(IList<Vec2> Beton,
            IList<Vec2> Donati, IList<double> DonatiAlan,
            Malzeme mlz,
            int DilimSa, int DilimNoktaSa,
            bool SifirAcisiniOrtala, bool ForceN0Mmax,
            out List<List<Vec3>> KapsNok,
            out List<double> Acilar)
        {
            // One 2D curve per direction of compression, DilimSa directions round the section
            // (half a step turned with SifirAcisiniOrtala); points (Mx, My, N).
            KapsNok = new List<List<Vec3>>();
            Acilar = new List<double>();
            for (int i = 0; i < DilimSa; i++)
            {
                // Example: DilimSa = 4 gives 0, π/2, π, 3π/2, or π/4, 3π/4, 5π/4, 7π/4 with
                // SifirAcisiniOrtala. DilimSa ≤ 0 leaves both lists empty.
                double aci = 2 * Math.PI * (i + (SifirAcisiniOrtala ? 0.5 : 0)) / DilimSa;
                // Acilar[i] pairs with KapsNok[i].
                Acilar.Add(aci);
                Vec4[] e = KapasEgri3D(Beton, Donati, DonatiAlan, mlz, DilimNoktaSa, aci, ForceN0Mmax);
                Vec2 y = new Vec2(Math.Cos(aci), Math.Sin(aci));
                // The moment v.X is laid perpendicular to the compression direction (cos, sin), so
                // Mx = −M·sin and My = M·cos. The axial force v.Y becomes the third coordinate.
                KapsNok.Add(e.Select(v => new Vec3(-v.X * y.Y, v.X * y.X, v.Y)).ToList());
            }
        }

        /// <summary>
        /// Converts the angle to a unit vector and delegates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec4[] KapasEgri3D(IList<Vec2> Kesit,
            IList<Vec2> DonatiYer, IList<double> DonatiAlan,
            Malzeme mlz,
            int NokSa,
            double BasincYonInRad,
            bool ForceN0Mmax) { return KapasEgri3D(Kesit, DonatiYer, DonatiAlan, mlz, NokSa, new Vec2(Math.Cos(BasincYonInRad), Math.Sin(BasincYonInRad)), ForceN0Mmax); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec4[] KapasEgri3D(IList<Vec2> Kesit,
           IList<Vec2> DonatiYer, IList<double> DonatiAlan,
           Malzeme mlz,
           int NokSa, Vec2 BasincYon,
           bool ForceN0Mmax)
        {
            // Turns the section and bars so the 2D routine sees one level per bar. DonatiAlan is
            // passed on unchanged, so its order must match DonatiYer.
            KesitCevir(BasincYon, Kesit, DonatiYer, out List<Vec2> k2, out List<double> d2);
            return KapasEgri2D(k2, d2, DonatiAlan, mlz, NokSa, ForceN0Mmax);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec4[] KapasEgri2D(IList<Vec2> Kesit,
            IList<double> DonatiYer, IList<double> DonatiAlan,
            Malzeme mlz,
            int NokSa,
            bool ForceN0Mmax)
        {
            // NokSa axial forces from the pure tension to the pure compression capacity, each
            // with the moment the section carries; with ForceN0Mmax N = 0 is one of them.
            KesitMekBil k = new KesitMekBil(Kesit);
            // The constant stress path uses mlz.Fcd; with a model, fcd is the model's largest
            // stress.
            double fcd = mlz.SabitBetonGer || mlz.BetonModel == null ? mlz.Fcd : mlz.BetonModel.Max(v => v.Y);
            // Full steel force in either direction: total bar area times the largest absolute
            // stress of the steel curve.
            double celik = DonatiAlan.Sum() * mlz.CelikModel.Max(v => Math.Abs(v.Y));
            // Compression is positive. Nmax adds the concrete block over the whole area; Nmin is
            // the steel alone in tension.
            double Nmax = BetonOrtGerCar * fcd * k.KesitAlan + celik, Nmin = -celik;
            // At least two points, evenly spaced and including both ends. Example: NokSa = 5,
            // concrete 4000 and steel 1000 give −1000, 500, 2000, 3500, 5000.
            List<double> Nler = Enumerable.Range(0, Math.Max(2, NokSa)).Select(i => Nmin + (Nmax - Nmin) * i / (Math.Max(2, NokSa) - 1)).ToList();
            // Tests for exactly 0. When 0 is added the list is re-sorted and holds one point more.
            if (ForceN0Mmax && !Nler.Contains(0)) { Nler.Add(0); Nler.Sort(); }
            // Each N is solved on its own by TarafsizEksenBul with the top fibre at mlz.EpsCu. The
            // concrete model is passed only when SabitBetonGer is false and a model exists.
            return Nler.Select(N => mlz.SabitBetonGer || mlz.BetonModel == null
                ? TarafsizEksenBul(k, DonatiYer, DonatiAlan, mlz.CelikModel, mlz.EpsCu, fcd, null, false, N)
                : TarafsizEksenBul(k, DonatiYer, DonatiAlan, mlz.CelikModel, mlz.EpsCu, fcd, mlz.BetonModel, false, N)).ToArray();
        }
        #endregion

        #region Elastik Eğrilik Yardımcı Metodlar
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double CatKesEI(IList<Vec2> Kesit, IList<Vec2> DonatiYer, IList<double> DonatiAlan,
            IList<Vec2> CelikModel, double EpsCo, double EpsCu, double EpsSy, double fyk, double fcd,
            double KesitN, Vec2 BasincYon)
        {
            // Cracked section stiffness M/κ with the top fibre at EpsCo (elastic concrete).
            Vec4 r = CatKesMomNorEgrTE2D(Kesit, DonatiYer, DonatiAlan, CelikModel, EpsCo, fcd, KesitN, BasincYon);
            // Zero curvature gives 0 instead of a division by zero. X is the moment and Z the
            // curvature.
            return r.Z == 0 ? 0 : r.X / r.Z;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec4 CatKesMomNorEgrTE2D(IList<Vec2> Kesit,
            IList<Vec2> DonatiYer, IList<double> DonatiAlan,
            IList<Vec2> CelikModel, double EpsCo, double fcd, double KesitN,
            Vec2 BasincYon)
        {
            KesitCevir(BasincYon, Kesit, DonatiYer, out List<Vec2> k2, out List<double> d2);
            return CatKesMomNorEgrTE2D(k2, d2, DonatiAlan, CelikModel, EpsCo, fcd, KesitN);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void KesitCevir(
           Vec2 BasincYon,
           IList<Vec2> Kesit,
           IList<Vec2> DonatiYer,
           out List<Vec2> Kesit2,
           out List<double> DonatiYer2)
        {
            // Hands the centroid (Sy/A, Sx/A) of the polygon as given to Cevir. A polygon of zero
            // area uses the origin instead.
            Mukavemet.AlanInteg a = Mukavemet.AlanInteg.Of(Kesit);
            KesitCevir(BasincYon, Kesit, DonatiYer, a.A == 0 ? new Vec2(0, 0) : new Vec2(a.Sy / a.A, a.Sx / a.A), out Kesit2, out DonatiYer2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void KesitCevir(
           Vec2 BasincYon,
           IList<Vec2> Kesit,
           IList<Vec2> DonatiYer,
           Vec2 AgMer,
           out List<Vec2> Kesit2,
           out List<double> DonatiYer2)
        { Cevir(BasincYon, Kesit, DonatiYer, AgMer, out Kesit2, out DonatiYer2); }
        /// <summary>
        /// Bars only: Kesit is passed as null and the turned section discarded. The centroid must
        /// be supplied, since there is no polygon to take it from.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void KesitCevir(
           Vec2 BasincYon,
           IList<Vec2> DonatiYer,
           Vec2 AgMer,
           out List<double> DonatiYer2)
        { Cevir(BasincYon, null, DonatiYer, AgMer, out _, out DonatiYer2); }
        /// <summary>
        /// UcgenGer is set, so the concrete stress is triangular. The KesitMekBil built on the way
        /// is discarded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec4 CatKesMomNorEgrTE2D(IList<Vec2> Kesit,
            IList<double> DonatiYer,IList<double> DonatiAlan,
            IList<Vec2> CelikModel, double EpsCo, double fcd, double KesitN)
        { return MomNorEgrTE2D(Kesit, DonatiYer, DonatiAlan, CelikModel, EpsCo, fcd, KesitN, true, out _); }
        #endregion

        #region Dzgn GenelBilgi - Kesit Kapasite Parametrik Hesap - Donati bul Metodlari
        /// <summary>
        /// Demir values are split into levels and areas first; the remaining steps match the list
        /// overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec4 KesitKap(
            IList<Vec2> Kesit, IList<Demir> Donati,
            IList<Vec2> CelikModel, double EpsCu, double fcd,
            double KesitN,
            Vec2 BasincYon, out KesitMekBil mbil)
        {
            Demir.ToVecDblArr(Donati, out Vec2[] yer, out double[] alan);
            return KesitKap(Kesit, yer, alan, CelikModel, EpsCu, fcd, KesitN, BasincYon, out mbil);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec4 KesitKap(
            IList<Vec2> Kesit, IList<Vec2> DonatiYer, IList<double> DonatiAlan,
            IList<Vec2> CelikModel, double EpsCu, double fcd,
            double KesitN,
            Vec2 BasincYon)
        { return KesitKap(Kesit, DonatiYer, DonatiAlan, CelikModel, EpsCu, fcd, KesitN, BasincYon, out _); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec4 KesitKap(
            IList<Vec2> Kesit, IList<Vec2> DonatiYer, IList<double> DonatiAlan,
            IList<Vec2> CelikModel, double EpsCu, double fcd,
            double KesitN,
            Vec2 BasincYon, out KesitMekBil mbil)
        {
            // mbil is the KesitMekBil of the turned section, so its levels are in the turned
            // frame.
            KesitCevir(BasincYon, Kesit, DonatiYer, out List<Vec2> k2, out List<double> d2);
            return KesitKap(k2, d2, DonatiAlan, CelikModel, EpsCu, fcd, KesitN, out mbil);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec4 KesitKap(
           IList<Vec2> Kesit, IList<Vec2> DonatiYer, IList<double> DonatiAlan,
           IList<Vec2> CelikModel, IList<Vec2> BetonModel,
           double KesitN,
           Vec2 BasincYon)
        {
            KesitCevir(BasincYon, Kesit, DonatiYer, out List<Vec2> k2, out List<double> d2);
            return KesitKap(k2, d2, DonatiAlan, CelikModel, BetonModel, KesitN);
        }

        /// <summary>
        /// UcgenGer is false, so the concrete uses the rectangular block.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec4 KesitKap(
          IList<Vec2> Kesit, IList<double> DonatiYer,IList<double> DonatiAlan,
          IList<Vec2> CelikModel, double EpsCu, double fcd,
          double KesitN, out KesitMekBil mbil)
        { return MomNorEgrTE2D(Kesit, DonatiYer, DonatiAlan, CelikModel, EpsCu, fcd, KesitN, false, out mbil); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec4 KesitKap(
          IList<Vec2> Kesit, IList<double> DonatiYer, IList<double> DonatiAlan,
          IList<Vec2> CelikModel, IList<Vec2> BetonModel, double KesitN)
        { return MomNorEgrTE2D(Kesit, DonatiYer, DonatiAlan, CelikModel, BetonModel, KesitN); }
        /// <summary>
        /// Reuses a KesitMekBil the caller already built. DonatiYer must then be in the same frame
        /// as that section.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec4 KesitKap(
          KesitMekBil kmekbil, IList<double> DonatiYer, IList<double> DonatiAlan,
          IList<Vec2> CelikModel, double EpsCu, double fcd,
          double KesitN)
        { return MomNorEgrTE2D(kmekbil, DonatiYer, DonatiAlan, CelikModel, EpsCu, fcd, KesitN, false); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Vec4 MomNorEgrTE2D(
            IList<Vec2> Kesit, IList<double> DonatiYer, IList<double> DonatiAlan,
            IList<Vec2> CelikModel, double EpsCMAX, double fcd,
            double KesitN,
            bool UcgenGer, out KesitMekBil mbil)
        {
            // The new KesitMekBil is used for the solve and also handed back through mbil.
            mbil = new KesitMekBil(Kesit);
            return MomNorEgrTE2D(mbil, DonatiYer, DonatiAlan, CelikModel, EpsCMAX, fcd, KesitN, UcgenGer);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Vec4 MomNorEgrTE2D(
            IList<Vec2> Kesit, IList<double> DonatiYer, IList<double> DonatiAlan,
            IList<Vec2> CelikModel,
            IList<Vec2> BetonModel, double KesitN)
        { return MomNorEgrTE2D(new KesitMekBil(Kesit), DonatiYer, DonatiAlan, CelikModel, BetonModel, KesitN); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Vec4 MomNorEgrTE2D(
            KesitMekBil kmekbil,
            IList<double> DonatiYer, IList<double> DonatiAlan,
            IList<Vec2> CelikModel, double EpsCMAX, double fcd,
            double KesitN,
            bool UcgenGer)
        {
            // The neutral axis that carries KesitN with the top fibre at EpsCMAX: a rectangular
            // block, or with UcgenGer a triangle (elastic concrete reaching fcd at the top).
            return TarafsizEksenBul(kmekbil, DonatiYer, DonatiAlan, CelikModel, EpsCMAX, fcd, null, UcgenGer, KesitN);
        }
        /// <summary>
        /// The top fibre strain and fcd are the model's largest strain and largest stress, taken
        /// separately. An empty model makes Max throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Vec4 MomNorEgrTE2D(
            KesitMekBil kmekbil,
            IList<double> DonatiYer, IList<double> DonatiAlan,
            IList<Vec2> CelikModel,
            IList<Vec2> BetonModel, double KesitN)
        {
            // The concrete follows BetonModel, the top fibre at its largest strain.
            return TarafsizEksenBul(kmekbil, DonatiYer, DonatiAlan, CelikModel, BetonModel.Max(v => v.X), BetonModel.Max(v => v.Y), BetonModel, false, KesitN);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Vec4 MomNorEgrTE2D(
           KesitMekBil kmekbil,
           IList<double> DonatiYer, IList<double> DonatiAlan,
           IList<Vec2> CelikModel,
           double KesitN, object[] other)
        {
            // other: the concrete model, or the top strain, fcd and (optionally) the triangle
            // switch.
            if (other != null && other.Length > 0 && other[0] is IList<Vec2> model) return MomNorEgrTE2D(kmekbil, DonatiYer, DonatiAlan, CelikModel, model, KesitN);
            // A null or empty other reaches this line and throws at other[0]. Without a model,
            // other needs at least two entries convertible to double, and a third entry that is
            // true turns on the triangle.
            return MomNorEgrTE2D(kmekbil, DonatiYer, DonatiAlan, CelikModel, Convert.ToDouble(other[0]), Convert.ToDouble(other[1]), KesitN, other.Length > 2 && other[2] is bool u && u);
        }

        /// <summary>
        /// Builds the KesitMekBil from the polygon as given, without turning it, so DonatiYer is a
        /// level in that same frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double DemirAlanGerekli(IList<Vec2> Kesit, double DonatiYer, double Moment, double fcd, double fyd) { return DemirAlanGerekli(new KesitMekBil(Kesit), DonatiYer, Moment, fcd, fyd); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double DemirAlanGerekli(KesitMekBil kmekbil, double DonatiYer, double Moment, double fcd, double fyd)
        {
            // The block (from the top of the section down) whose force times its lever to the
            // bars at DonatiYer equals the moment; the bars then carry that force at fyd.
            // DemirAlanHatali when no block above the bars carries it.
            double M = Math.Abs(Moment);
            // Bisection bounds: ust is the section top and alt the bar level, so the block bottom
            // is searched between them.
            double ust = kmekbil.UstNok, alt = DonatiYer;
            Vec2 Blok(double y) => kmekbil.BetonBlokKuvvetAgMerLimitB(y, fcd);
            Vec2 tam = Blok(alt);
            // The block down to the bar level has the largest force and lever. If even that falls
            // short, no level above the bars can carry the moment.
            if (tam.X * (tam.Y - DonatiYer) < M) return DemirAlanHatali;
            for (int i = 0; i < 100; i++)
            {
                double m = (ust + alt) / 2;
                Vec2 b = Blok(m);
                // A moment that is too large means the block is too deep, so the lower bound moves
                // up; otherwise the upper bound moves down. This relies on the moment growing as
                // the block bottom goes down.
                if (b.X * (b.Y - DonatiYer) > M) alt = m; else ust = m;
            }
            // After 100 halvings the interval is far below double precision. The steel takes the
            // block force at fyd.
            return Blok((ust + alt) / 2).X / fyd;
        }
        #endregion

        #region Element Kapasite Eğrisi (İdealize Stress strain)
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TesirEgrilik(KesitMekBil kmekbil, IList<double> DonatiYer, IList<double> DonatiAlan,
            double TEYer, IList<Vec2> CelikModel, double EpsCu, double fcd, bool BetonElastik, out double Egrilik, out double NTop, out double MTop)
        {
            // Forces with the neutral axis at TEYer and the top fibre at EpsCu.
            Egrilik = EpsCu / (kmekbil.UstNok - TEYer);
            // MN.X is the moment and MN.Y the axial force, as unpacked below.
            Vec2 MN = KesitKuvvet(kmekbil, DonatiYer, DonatiAlan, CelikModel, EpsCu, fcd, null, BetonElastik, EpsCu, Egrilik);
            NTop = MN.Y;
            MTop = MN.X;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TesirEgrilik(KesitMekBil kmekbil,
            IList<double> DonatiYer, IList<double> DonatiAlan,
            double TEYer, Malzeme mlz, out double Egrilik,out double NTop,out double MTop)
        {
            // Constant stress path: the same as the overload above, with Fcd and the rectangular
            // block.
            if (mlz.SabitBetonGer || mlz.BetonModel == null) TesirEgrilik(kmekbil, DonatiYer, DonatiAlan, TEYer, mlz.CelikModel, mlz.EpsCu, mlz.Fcd, false, out Egrilik, out NTop, out MTop);
            else
            {
                // Model path: the top strain is the largest model strain, and fcd is passed as 0
                // with the model supplied instead.
                double eps = mlz.BetonModel.Max(v => v.X);
                Egrilik = eps / (kmekbil.UstNok - TEYer);
                Vec2 MN = KesitKuvvet(kmekbil, DonatiYer, DonatiAlan, mlz.CelikModel, eps, 0, mlz.BetonModel, false, eps, Egrilik);
                NTop = MN.Y;
                MTop = MN.X;
            }
        }
        #endregion

        #region Elastik Gerilmeler - Malzeme Modelleri
        /// <summary>
        /// fu = fy, so the curve stays flat after yield with no hardening.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Vec2> CelikModel2D(double EpsY, double EpsSu, double fy) { return CelikModel2D(EpsY, EpsSu, fy, fy); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Vec2> CelikModel2D(double EpsY, double EpsSu, double fy, double fu, double EpsStrHard = 0)
        {
            // Elastic to EpsY, flat to the start of hardening (EpsStrHard; at EpsY when 0), then
            // straight to fu at EpsSu; the same mirrored for compression.
            double sh = Math.Max(EpsY, EpsStrHard);
            // Example: EpsY = 0.002, EpsSu = 0.01, fy = 400, fu = 500, EpsStrHard = 0.004 gives
            // pos = (0, 0), (0.002, 400), (0.004, 400), (0.01, 500).
            List<Vec2> pos = new List<Vec2> { new Vec2(0, 0), new Vec2(EpsY, fy) };
            // A hardening start at or below EpsY adds no plateau point.
            if (sh > EpsY) pos.Add(new Vec2(sh, fy));
            pos.Add(new Vec2(EpsSu, fu));
            // The mirrored points, without the origin, are reversed and put first. The result runs
            // in ascending strain with (0, 0) once: the example gives 7 points from (−0.01, −500)
            // to (0.01, 500).
            return pos.Skip(1).Reverse().Select(v => new Vec2(-v.X, -v.Y)).Concat(pos).ToList();
        }
        /// <summary>
        /// One part is enough here. q is the product of two linear functions, so q and q·y are at
        /// most cubic, and Simpson's rule is exact for both.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vec2 YamukPrizmaAlanAgMer(double Y1, double f1, double Y2, double f2, double Sig1, double Sig2) { return YamukPrizmaAlanAgMer(Y1, f1, Y2, f2, Sig1, Sig2, 1); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Vec2 YamukPrizmaAlanAgMer(double Y1, double f1, double Y2, double f2, double Sig1, double Sig2, int ParcaSa)
        {
            // Width and stress both change straight from (Y1: f1, Sig1) to (Y2: f2, Sig2): the
            // force ∫σ·b dy and the level it acts at, exact for the quadratic (Simpson's rule on
            // each of the ParcaSa parts).
            double F = 0, M = 0, L = Y2 - Y1;
            int n = Math.Max(1, ParcaSa);
            // Y1 = Y2 makes t 0. Then every h is 0, F is 0 and the mid level is returned.
            double q(double y) { double t = L == 0 ? 0 : (y - Y1) / L; return (f1 + (f2 - f1) * t) * (Sig1 + (Sig2 - Sig1) * t); }
            for (int i = 0; i < n; i++)
            {
                double a = Y1 + L * i / n, b = Y1 + L * (i + 1) / n, m = (a + b) / 2, h = (b - a) / 6;
                F += h * (q(a) + 4 * q(m) + q(b));
                M += h * (q(a) * a + 4 * q(m) * m + q(b) * b);
            }
            // Example: Y1 = 0, Y2 = 1, width 1 throughout, stress 0 to 1 gives F = (0 + 4·0.5 +
            // 1)/6 = 0.5 and M = (0 + 4·0.25 + 1)/6 ≈ 0.333, acting at ≈ 0.667.
            return new Vec2(F, F == 0 ? (Y1 + Y2) / 2 : M / F);
        }
        #endregion
    }
}
