/*
 * Keeps an ordered list of combination entries. The list is either created empty or wraps a list
 * the caller supplies. Add appends to it, and Last reads back its final element.
 */
using System.Collections.Generic;

namespace KesitHesap
{
    using Structures = ZENTEZO.Structures.StructureElements;
    using Veri = ZENTEZO.Structures.Connections;
    using Res = KesitHesap.Conn.FuncConn;
    using static KesitKontrol;
    using static DesignMap;

    public class CombHolder
    {
        /// <summary>
        /// The list is public and can be replaced or edited from outside, so Last reflects whatever
        /// the list currently holds.
        /// </summary>
        public List<CombEk> Combs;
        private string acikl;

        internal CombHolder()
        {
            Combs = new List<CombEk>();
        }

        /// <summary>
        /// Stores the caller's list by reference without copying it, so later changes through
        /// either reference are seen by both. A null argument is stored as is, and Add then throws
        /// NullReferenceException.
        /// </summary>
        internal CombHolder(List<CombEk> Combs)
        {
            this.Combs = Combs;
        }

        internal void AciklamaEkle(string tr, string en, object v = null)
        {
        }

        internal List<string> Aciklamalar()
        {
            return null;
        }


        internal void Asgn(Tesir[] FrmConnectorForces, Structures.Frames.Frame cubuk, ref float StrtGpUzak)
        {
        }

        internal void Add(CombEk newCmb)
        {
            Combs.Add(newCmb);
        }

        /// <summary>
        /// Returns the element at index Count - 1. On an empty list this index is -1, and List
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        internal CombEk Last()
        {
            return Combs[Combs.Count - 1];
        }

        internal void IlkGuvenlikKatsayisiAyarla(int HesapDetaySa)
        {
        }

        internal CombEk EnOlumsuz()
        {
            return null;
        }

        internal void Asgn(KesitKontrol.StaticResultOrganiser.ResultFrame.ResultPnt r)
        {
        }

        public FrameCombGen.YuklemeIsimKatag GetLoadName()
        {
            return null;
        }


        internal bool BirlesimKapasiteKombinasyonuEkle(Structures.Frames.Frame EndFrame, Veri.DetailBase conn, bool AnaTasarimOncesi, ref MapFrame mapbeam, int SolUc)
        {
            return true;
        }


        internal bool BirlesimKapasiteKombinasyonuEkle(bool Ankastre, MapFrame mapbeam, Structures.Frames.Frame beam, Veri.DetailBase cnn, Tesir[] FrmConnectorForces, out Res.ConnCapLoad capTdy)
        {
            capTdy = null;
            return true;
        }
    }
}
