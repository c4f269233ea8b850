/*
 * Describes one round reinforcing bar by a byte diameter (0–255); equality, deduplication and
 * names all depend only on that diameter.
 */
using System;
using System.Collections.Generic;
using ZENTEZO.SolidL;
using ZENTEZO.Serialization;
using static Metraj.KesitDemir;
using Genel;

namespace Metraj
{
    /// <summary>
    /// Yapı içerisinde
    /// </summary>
    public class Demir : Savable
    {
        public enum DemirTipleri
        {
            Round
        }

        public DemirTipleri Tip;
        public byte DemCap;
        public Demir(byte DemCap)
        {
            this.DemCap = DemCap;
            this.Tip = DemirTipleri.Round;
        }
        /// <summary>
        /// verilen çaplarda demir oluşturur.
        /// </summary>
        public static List<Demir> Arr(params byte[] caplar)
        {
            // Keeps the first bar of each diameter in input order: Arr(12, 16, 12) gives Ø12 and
            // Ø16.
            List<Demir> drList = new List<Demir>();
            foreach (byte cap in caplar)
            {
                Demir d = new Demir(cap);
                if (!drList.Exists(x => x.Ayni(d)))
                {
                    drList.Add(d);
                }
            }
            return drList;
        }
        public double Area
        {
            get
            {
                // P is the circumference, so .25·P²/π equals π·d²/4; for DemCap 12 that is about
                // 113.0973, rounded to three decimals as 113.097.
                double P = Math.PI * DemCap;
                double alan = .25 * P * P / Math.PI;
                return Math.Round(alan * 1000, 0) / 1000;
            }
        }
        public double DemCapM
        {
            // Divides by 1000, so 12 becomes 0.012.
            get { return DemCap * 0.001; }
        }
        public string Name
        {
            get
            {
                return "DR" + DemCap;
            }
        }
        public override string ToString()
        {
            return "Ø" + DemCap;
        }
        /// <summary>
        /// diger must not be null, since its DemCap is read directly.
        /// </summary>
        public bool Ayni(Demir diger)
        {
            return diger.DemCap == this.DemCap;
        }
        /// <summary>
        /// Two nulls are equal and one null is not; otherwise only diameters are compared, so two
        /// separate bars of the same size are ==.
        /// </summary>
        public static bool operator ==(Demir a, Demir b)
        {
            if (a is null && b is null)
                return true;
            if (a is null || b is null)
                return false;
            return a.DemCap == b.DemCap;
        }
        public static bool operator !=(Demir a, Demir b)
        {
            if (a is null && b is null)
                return false;
            if (a is null || b is null)
                return true;
            return a.DemCap != b.DemCap;
        }
    }
}
