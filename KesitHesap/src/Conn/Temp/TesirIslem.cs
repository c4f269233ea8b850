/*
 * Chains transformations of a six-component Tesir: Islemler holds Islem steps, and Apply feeds the
 * value through them in list order, each step's output becoming the next step's input. Aciklama
 * joins the steps' descriptions with commas. Each Islem subclass overrides the virtual Apply and
 * Aciklama; Carp scales all six components, and the others hold a multiplier with component
 * indexes, a condition, or a ForceTrans.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using ZENTEZO.FiniteElements;
namespace KesitHesap.Conn.Temp
{
    internal class TesirIslem
    {

        internal class Islem
        {
            internal virtual Tesir Apply(Tesir t)
            {
                return null;
            }
            internal virtual String Aciklama()
            {
                return null;
            }
        }

        internal class CarpEkleTes : Islem
        {
            int TesKay;
            int TesHed;
            float Carpan;
            internal CarpEkleTes(int TesKay, int TesHed, float Carpan)
            {
            }
            internal override Tesir Apply(Tesir t)
            {
                return null;
            }
            internal override string Aciklama()
            {
                return null;
            }
        }
        internal class CarpEkleABSTes : Islem
        {
            int TesKay;
            int TesHed;
            double Carpan;
            internal CarpEkleABSTes(int TesKay, int TesHed, double Carpan)
            {
            }
            internal override Tesir Apply(Tesir t)
            {
                return null;
            }
            internal override string Aciklama()
            {
                return null;
            }
        }

        internal class Carp : Islem
        {
            /// <summary>
            /// Multipliers are stored as float, so each double argument is rounded to float
            /// precision before use.
            /// </summary>
            float[] crp;
            internal Carp(double N, double V2, double V3, double T, double M2, double M3)
            {
                crp = new[] { (float)N, (float)V2, (float)V3, (float)T, (float)M2, (float)M3 };
            }
            internal override Tesir Apply(Tesir t)
            {
                // Writes into a new Tesir, so the input t is left unchanged.
                var r = new Tesir(new double[6]);
                // Component i is scaled by crp[i], so the constructor's argument order must match
                // Tesir's index order: with crp (1.5, 1, 1, 1, 0.5, 2), t (10, 2, 0, 0, 4, 5)
                // becomes (15, 2, 0, 0, 2, 10).
                for (int i = 0; i < 6; i++) r[i] = t[i] * crp[i];
                return r;
            }
            internal override string Aciklama()
            {
                // Formats the six multipliers with the current culture's number format, so in some
                // cultures 1.5 appears with a comma as the decimal separator.
                return "× (" + string.Join(", ", crp) + ")";
            }
        }
        internal class CarpTek : Islem
        {
            float Carp;
            int Hedef;
            internal CarpTek(float Carp, int Hedef)
            {
            }
            internal override Tesir Apply(Tesir t)
            {
                return null;
            }
            internal override string Aciklama()
            {
                return null;
            }
        }
        internal class YonTrans : Islem
        {
            ForceTrans ft;
            internal YonTrans(ForceTrans ft)
            {
                this.ft = ft;
            }
            internal override Tesir Apply(Tesir t)
            {
                return null;
            }
            internal override string Aciklama()
            {
                return null;
            }
            public override string ToString()
            {
                return null;
            }
        }
        internal class SartliCarp : Islem
        {
            internal enum Sartlar { GreaterThanZero, LessThanZero }

            byte Tes;
            float Carp;
            Sartlar Sart;
            internal SartliCarp(byte Tes, float Carp, Sartlar Sart)
            {
            }
            internal override Tesir Apply(Tesir t)
            {
                return null;
            }
            internal override string Aciklama()
            {
                return null;
            }
        }
        internal List<Islem> Islemler;

        internal TesirIslem()
        {
            Islemler = new List<Islem>();
        }

        internal TesirIslem(int Sablon)
        {
        }

        /// <summary>
        /// Chaining to this() creates Islemler first; without it, the Add below would run on a null
        /// list and throw.
        /// </summary>
        internal TesirIslem(Islem ekle) : this()
        {
            Islemler.Add(ekle);
        }
        internal Tesir Apply(Tesir t)
        {
            // Steps run in list order, so reordering Islemler changes the sequence of
            // transformations; with an empty list, t is returned as passed in.
            foreach (var i in Islemler) t = i.Apply(t);
            return t;
        }
        internal Tesir ApplyValues(double N, double V2, double V3, double T, double M2, double M3)
        {
            // Builds the Tesir from the six components in the same N, V2, V3, T, M2, M3 order that
            // the Carp constructor uses.
            return Apply(new Tesir(N, V2, V3, T, M2, M3));
        }
        internal string Aciklama()
        {
            return string.Join(", ", Islemler.Select(i => i.Aciklama()));
        }

    }
}
