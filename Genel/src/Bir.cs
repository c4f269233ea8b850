/*
 * Holds unit-conversion data for engineering values. Constants give how many of each unit make one
 * SI base unit: metre, newton, kilogram, joule, pascal and their powers. Each instance carries a
 * chosen BirimTip with private per-unit multipliers and public label strings. The constructor
 * stores the unit system and then calls OlculeriGuncelle. Instance members pick the unit with a
 * Buyuk argument, while static members take the multiplier itself. Two static instances, Arayuz
 * and TestEdilenler, are shared across the program.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Genel
{
    /// <summary>    
    /// This class is used to display results according to task variables.
    /// </summary>   
    [System.Serializable]
    public partial class Bir
    {
        /// <summary>
        /// None is given 0xFF rather than 0, so a zeroed or uninitialised BirimTip reads as Metrik,
        /// the value 0. Any stored numbers rely on Metrik=0, Eski=1 and Imperial=2 staying fixed.
        /// </summary>
        public enum BirimTip { None = 0xFF, Metrik = 0, Eski = 1, Imperial = 2 }
        /// <summary>
        /// Members m to kNé_m2 match by name the Carp_ multiplier fields and the underscore label
        /// strings. X comes first, so default(Buyuk) is X, and Dir, HTML, WORD and NOT follow the
        /// units.
        /// </summary>
        public enum Buyuk { X, m, cm, mm, kN, kNé, kNm, kNcm, cm4, cm3, mm3, mm4, m2, m3, cm2, mm2, kg, t, N_mm2, kN_cm2, kN_m2, kNé_m2, Dir, HTML, WORD, NOT }

        /// <summary>
        /// Public, static and mutable, so it is one value shared by every instance, and any
        /// assignment changes it program-wide.
        /// </summary>
        public static double MostSigZero = 1e-8; // en önemsiz sayı
        /// <summary>
        /// Shared instance created with Metrik at type initialisation; every user of Bir.Arayuz
        /// sees the same object, so changing its ActiveBuyuk or fields affects them all.
        /// </summary>
        public static Bir Arayuz = new Bir(BirimTip.Metrik);
        /// <summary>
        /// Instance passed by tests: text written for it takes the full (HTML) form whatever its
        /// Buyuk.
        /// </summary>
        public static Bir TestEdilenler = new Bir(BirimTip.Metrik);
        /// <summary>
        /// Place of a table row: H, the head.
        /// </summary>
        public enum Pos { H }

        /// <summary>
        /// Starts as Metrik but is overwritten by the constructor before OlculeriGuncelle runs.
        /// </summary>
        BirimTip Birim = BirimTip.Metrik;
        public Buyuk ActiveBuyuk;
        /// <summary>
        /// One multiplier per unit-bearing Buyuk member, named after it. Although private, these
        /// fields are still written out by field-based serialization because the class is marked
        /// [Serializable].
        /// </summary>
        private double Carp_m, Carp_cm, Carp_mm, Carp_kN, Carp_kNé, Carp_kNm, Carp_kNcm, Carp_cm4, Carp_cm3, Carp_mm3, Carp_mm4, Carp_m2, Carp_m3, Carp_cm2, Carp_mm2, Carp_kg, Carp_t, Carp_N_mm2, Carp_kN_cm2, Carp_kN_m2, Carp_kNé_m2;
        public BirimTip BIRIM
        {
            get { return default; }
            set
            {
            }
        }
        /// <summary>
        /// Assigns the field before calling OlculeriGuncelle, so that call runs with the requested
        /// system rather than the Metrik field default.
        /// </summary>
        public Bir(BirimTip Birim) { this.Birim = Birim; OlculeriGuncelle(); }

        /// <summary>
        /// Length factors per metre: 1 m is 1000 mm, 100 cm, about 3.28083 ft and 39.36996 in. A
        /// value in metres times the factor gives the target unit, e.g. 2.5 m × 100 = 250 cm.
        /// </summary>
        public const double
            m = 1,
            mm = 1000,
            cm = 100,
            ft = 3.28083,
            inc = 39.36996;

        /// <summary>
        /// Force factors per newton: 1 N is 0.001 kN, about 0.0001019716 tonne-force, 0.1019716
        /// kgf, 0.2248089 lbf and 0.0002248089 kips, where one kip is 1000 lbf.
        /// </summary>
        public const double
            kN = 0.001,
            TonF = 0.0001019716,
            kgF = 0.1019716,
            pndF = 0.2248089,
            kips = 0.0002248089;

        /// <summary>
        /// Mass factors per kilogram: 1 kg is 0.001 t or 2.20462 lb.
        /// </summary>
        public const double kg_Ton = 0.001;
        public const double kg_pnd = 2.20462;

        /// <summary>
        /// Same values as kg_Ton and kg_pnd under other names, so a change to one pair has to be
        /// mirrored in the other.
        /// </summary>
        public const double
            Ton = 0.001,
            pound = 2.20462;

        /// <summary>
        /// Energy factors per joule: 1 J is 1 N·m, 1e7 erg and about 0.7375621 ft·lbf.
        /// </summary>
        public const double J_Nm = 1;
        public const double J_erg = 1e7;
        public const double J_ftlbf = 0.7375621;

        /// <summary>
        /// Pressure factors per pascal (N/m²): 1 Pa is 1e-6 MPa, 1e-9 GPa, about 0.000145 psi and
        /// 0.0209 lbf/ft². Pa_PSI and Pa_pndéin2 hold the same value, and Pa_KSI is that value
        /// divided by 1000.
        /// </summary>
        public const double
            Pa_Ném2 = 1,
            MPa = 1e-6,
            GPa = 1e-9,
            Pa_PSI = 0.0001450377,
            Pa_pndéin2 = 0.0001450377,
            Pa_KSI = 1.450377e-7,
            Pa_pndéft2 = 0.02088543;

        /// <summary>
        /// Standard gravity in m/s², linking kilogram-force to newtons: 1 kgf = 9.80665 N, so kgF
        /// above is its reciprocal, 1 / 9.80665 ≈ 0.1019716.
        /// </summary>
        public const double g981 = 9.80665;

        /// <summary>
        /// Powers of the length factors: per m² for areas, per m³ for volumes and per m⁴ for fourth
        /// powers. For example cm2 = 100² = 10000, cm4 = 100⁴ = 1e8, mm4 = 1000000E6 = 1e12 =
        /// 1000⁴, and ft2 ≈ 3.28084² ≈ 10.7639.
        /// </summary>
        public const double
            mm2 = 1000000,
            cm2 = 10000,
            ft2 = 10.7638454889,
            inc2 = 1549.9937504016,
            mm3 = 1000000000,
            cm3 = 1000000,
            ft3 = 35.314347195347786,
            inc3 = 61023.191953560967,
            mm4 = 1000000E6,
            cm4 = 100000000,
            ft4 = 115.860369708912865430,
            inc4 = 2402480.626284017;

        /// <summary>
        /// Stress per pascal in per-square-centimetre units, each being a force factor divided by
        /// cm2. For example kN_cm2 = 0.001 / 10000 = 1e-7 and kgF_cm2 = 0.1019716 / 10000 =
        /// 1.019716e-5.
        /// </summary>
        public const double
            TonF_cm2 = 1.019716e-8,
            kgF_cm2 = 1.019716e-5,
            kN_cm2 = 1e-7;


        /// <summary>
        /// Label strings, one per unit; _kN_m3, _kg_m3 and _kNé_m3 have no matching Buyuk member or
        /// Carp_ field.
        /// </summary>
        public string _m, _cm, _mm, _kN, _kNé, _kNm, _kNcm, _cm4, _cm3, _mm3, _mm4, _m2, _m3, _cm2, _mm2, _kg, _t, _N_mm2, _kN_cm2, _kN_m2, _kNé_m2, _kN_m3, _kg_m3, _kNé_m3;

        private void OlculeriGuncelle()
        {
        }

        public string Buy2Str(Buyuk buy)
        {
            return null;
        }




        #region CEVİR

        /// <summary>
        /// The Buyuk parameter comes before the row values because a params array must be the last
        /// parameter, so callers can pass any number of cells after it.
        /// </summary>
        public string[] cuR4(Buyuk buy, params object[] Satir)
        {
            return null;
        }
        public string cuR4(double val)
        {
            return null;
        }
        public string cuR2B(double val, Buyuk b)
        {
            return null;
        }
        public double ucD(TextBox t, Buyuk b)
        {
            return 0;
        }
        /// <summary>
        /// Overloads of ucD exist for both the Windows Forms TextBox and the WPF TextBox, plus a
        /// plain string, so input from either UI stack goes through one name.
        /// </summary>
        public double ucD(System.Windows.Controls.TextBox t, Buyuk b)
        {
            return 0;
        }
        public double ucD(string t, Buyuk b)
        {
            return 0;
        }
        /// <summary>
        /// Instance counterpart of the static cuD(double, double): this one picks the unit through
        /// a Buyuk, while the static one takes the multiplier directly.
        /// </summary>
        public double cuD(double val, Buyuk b)
        {
            return 0;
        }
        public string cuR2(double val, Buyuk b)
        {
            return null;
        }
        public string cuR4(float val, Buyuk b)
        {
            return null;
        }
        public string cuR4(double val, Buyuk b)
        {
            return null;
        }
        public string cuR2(double val)
        {
            return null;
        }
        public string cuR2(Vec3 val)
        {
            return null;
        }
        public string cuR2(Vec3 val, Buyuk b)
        {
            return null;
        }
        public string cuR4(Vec3f val)
        {
            return null;
        }
        public string cuR4(Vec3f val, Buyuk b)
        {
            return null;
        }
        public string cuR4(Vec3 val)
        {
            return null;
        }
        public string cuR4(Vec3 val, Buyuk b)
        {
            return null;
        }
        public string cuR4(Vec2 val)
        {
            return null;
        }
        public string cuR4(Vec2f val, Buyuk b)
        {
            return null;
        }
        public string cuR4(Vec2 val, Buyuk b)
        {
            return null;
        }
        public string cuR4B(float val, Buyuk b)
        {
            return null;
        }
        public string cuR4B(double val, Buyuk b)
        {
            return null;
        }
        public string cuR4B(float val)
        {
            return null;
        }
        public string cuR4B(double val)
        {
            return null;
        }
        public string cuR4B(string On, double val, Buyuk b)
        {
            return null;
        }
        public string cuR4B(string On, float val, Buyuk b)
        {
            return null;
        }
        public string cuR4B(string On, Vec2 val, Buyuk b)
        {
            return null;
        }
        public string cuR4B(string On, Vec2f val, Buyuk b)
        {
            return null;
        }
        public string cuR4B(string OnTR, string OnEN, double val, Buyuk b)
        {
            return null;
        }
        public string cuR4B(string OnTR, string OnEN, float val, Buyuk b)
        {
            return null;
        }
        public string cuR4B(string OnTR, string OnEN, Vec2 val, Buyuk b)
        {
            return null;
        }
        public string cuR4B(string OnTR, string OnEN, Vec2f val, Buyuk b)
        {
            return null;
        }
        public string cuR4B(Vec3 val, Buyuk b)
        {
            return null;
        }
        public string cuR4B(string On, Vec3 val, Buyuk b)
        {
            return null;
        }
        public string cuR4B(string OnTR, string OnEN, Vec3 val, Buyuk b)
        {
            return null;
        }
        public string cuR4B(Vec2 val, Buyuk b)
        {
            return null;
        }
        public string cuR4B(Vec2f val, Buyuk b)
        {
            return null;
        }
        public string cuE0(double val)
        {
            return null;
        }
        public string cuE0(string trOn, string enOn, double val, Buyuk b)
        {
            return null;
        }
        public string cuE0(double val, Buyuk b)
        {
            return null;
        }
        #endregion CEVİR









        /// <summary>
        /// Static, so it needs no instance; the Vec3 overload below takes the same kind of
        /// multiplier for a vector.
        /// </summary>
        public static double cuD(double val, double buyukCarp)
        {
            return 0;
        }
        public static Vec3 cuD(Vec3 val, double buyukCarp)
        {
            return default;
        }
        public override string ToString()
        {
            return null;
        }

        /// <summary>
        /// Three overloads share this name: this one takes no arguments and returns a list, the
        /// next takes a BirimTip with Kisa defaulting to false, and the string overload returns a
        /// BirimTip.
        /// </summary>
        public static List<string> BirimTip2Str()
        {
            return null;
        }
        public static string BirimTip2Str(BirimTip tip, bool Kisa = false)
        {
            return null;
        }
        public static BirimTip BirimTip2Str(string tipstr)
        {
            return default;
        }

        #region Round







        public static string cuR2(double In, double carpan)
        {
            return null;
        }
        public static string cuR4(float In, double carpan)
        {
            return null;
        }
        public static string cuR4(double In, double carpan)
        {
            return null;
        }
        public static string cuR4(Vec2f In, double carpan)
        {
            return null;
        }
        public static string cuR4(Vec2 In, double carpan)
        {
            return null;
        }
        public static string cuR4(Vec3 In, double carpan)
        {
            return null;
        }

        public static string RndS(double In, int decimals)
        {
            return null;
        }
        public static string Rnd0(double In)
        {
            return null;
        }
        public static string Rnd1(double In)
        {
            return null;
        }
        public static string Rnd2(string on, double In)
        {
            return null;
        }
        public static string Rnd2(double In)
        {
            return null;
        }
        public static string Rnd2(Vec2f In)
        {
            return null;
        }
        public static string Rnd2(Vec2 In)
        {
            return null;
        }
        public static string Rnd2(Vec3 In)
        {
            return null;
        }
        public static string Rnd3(double In)
        {
            return null;
        }

        public static string Rnd4(double In)
        {
            return null;
        }

        #endregion Round

        public static double uc(double In, double carpan)
        {
            return 0;
        }
        public static double[] uc(double[] In, double carpan)
        {
            return null;
        }
        /// <summary>
        /// Accepts any Windows Forms Control rather than only a TextBox.
        /// </summary>
        public static double uc(Control txt, double carpan)
        {
            return 0;
        }
        public static double uc(string txt, double carpan)
        {
            return 0;
        }

        public static string YonVecGoster(Vec2f v)
        {
            return null;
        }
        public static string YonVecGoster(Vec2 v)
        {
            return null;
        }
        public static string YonVecGoster(Vec3 v)
        {
            return null;
        }

        #region Round
        public static string Round4(float val)
        {
            return null;
        }
        public static string Round4(double val)
        {
            return null;
        }

        /// <summary>
        /// The Round overloads differ by a double Kriter or a bool Vector as the second argument,
        /// so a call such as Round(v, 0) binds to the Kriter form, because an int literal converts
        /// to double but never to bool.
        /// </summary>
        public static string Round(Vec2f val, double Kriter)
        {
            return null;
        }

        public static string Round(Vec2 val, double Kriter)
        {
            return null;
        }

        public static string Round(Vec3 val, double Kriter)
        {
            return null;
        }
        public static string Round(Vec3 val, bool Vector)
        {
            return null;
        }
        public static string Round(Vec2f val, bool Vector)
        {
            return null;
        }
        public static string Round(Vec2 val, bool Vector)
        {
            return null;
        }


        public static string Round(double val, double Kriter)
        {
            return null;
        }
        public static string Round4(Vec2 val)
        {
            return null;
        }
        public static string Round4(Vec2f val)
        {
            return null;
        }
        public static string Round4(Vec3f val)
        {
            return null;
        }
        public static string Round4(Vec3 val)
        {
            return null;
        }

        #endregion Round

        /// <summary>
        /// Static and takes only the unit text, so the result does not depend on any instance's
        /// BirimTip.
        /// </summary>
        public static double Str2Unit(string unit)
        {
            return 0;
        }
    }
}
