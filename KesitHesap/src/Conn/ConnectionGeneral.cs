/*
 * Base class for checking a structural connection detail. GenerateConnCalc picks a checker
 * subclass by the detail's runtime type, builds it and runs its checks once with no document.
 * Every run goes through RunChecksCagir, which first resets the shortfall flags in yet and sets
 * the safety factor to positive infinity, then calls the subclass's RunChecks. The shown checks
 * add flags with |= and lower the factor through GuvenlikKatsayisiAyarla and KonstriktifHataIslem.
 * ShowRes runs the checks again with a document so their details are written out, then adds the
 * factor and any flags. StandartBaslik writes the heading lines the checks share.
 */
using Genel;
using nDocument;
using static nDocument.DocObject;
using ZENTEZO.Serialization;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace KesitHesap.Conn
{
    /// <summary>
    /// Subclasses override RunChecks and, if they fill a table, TabloCikti; GuvenlikKatsMek and
    /// ShowRes expose the outcome.
    /// </summary>
    public abstract class ConnectionGeneral : Savable, DesignMap.IShowRes, StaticFunc.FuncArayuz.IGuvenlikKatsMek
    {
        /// <summary>
        /// The detail being checked; it is marked NonSerialized, so it is not saved with this
        /// object.
        /// </summary>
        [NonSerialized] public ZENTEZO.Structures.Connections.DetailBase conn;
        int SaveConnDesID;

        /// <summary>
        /// Shortfall flags for the last run; RunChecksCagir clears them to None, and checks add
        /// bits to them.
        /// </summary>
        public Yetersiz yet;

        /// <summary>
        /// True unless a subclass overrides it.
        /// </summary>
        public virtual bool KonstriktiUygun => true;

        /// <summary>
        /// These overloads forward the Turkish text, and the English one where given, plus any
        /// format arguments, to DesignMap.Localize.
        /// </summary>
        internal static string Localize(string tr) => DesignMap.Localize(tr);
        internal static string Localize(string tr, string en) => DesignMap.Localize(tr, en);
        internal static string Localize(string tr, string en, object v) => DesignMap.Localize(tr, en, v);
        internal static string Localize(string tr, string en, object v, object v0) => DesignMap.Localize(tr, en, v, v0);

        /// <summary>
        /// The smallest ratio of resistance to force of the connection's checks (at least 1 where
        /// it holds).
        /// </summary>
        float guvenlikkats;
        /// <summary>
        /// Stays at positive infinity until a check passes a value to GuvenlikKatsayisiAyarla.
        /// </summary>
        public float GuvenlikKatsMek => guvenlikkats;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ConnectionGeneral(ZENTEZO.Structures.Connections.DetailBase conn, PreCalcData PreCalc) 
        {
            this.conn = conn;
            // Infinity is the neutral start for Math.Min, so the first value passed in becomes the
            // factor.
            guvenlikkats = float.PositiveInfinity;
        }

        /// <summary>
        /// Runs the checks afresh: with a document, writing their details into it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void RunChecksCagir(PreCalcData PreCalc, DocBase dbase)
        {
            // Both resets are needed because checks only raise flags and lower the factor; without
            // them, ShowRes's second run would keep the flags and minimum left by
            // GenerateConnCalc's first run.
            yet = Yetersiz.None;
            guvenlikkats = float.PositiveInfinity;
            RunChecks(PreCalc, dbase);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte HesabiKismenTamamlanmamisBirlesim(ZENTEZO.Structures.Connections.DetailBase conn)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void GuvenlikKatsayisiAyarla(params double[] degerler)
        {
            // Keeps the smallest value seen, stored as float. For example, starting from infinity,
            // the values 1.4, 0.8 and 2.0 give 0.8. A NaN value makes Math.Min return NaN, and the
            // factor then stays NaN on later calls.
            foreach (var d in degerler) guvenlikkats = (float)Math.Min(guvenlikkats, d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnSaving()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ObjectCreated()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void KonstriktifHataIslem(string HataMesaj, DocBase dbase)
        {
            // Adds the Konst bit and keeps any other bits already set; the message is written only
            // when there is a document.
            yet |= Yetersiz.Konst;
            dbase?.Add(HataMesaj);
        }

        /// <summary>
        /// The connection's heading: its name and the members it joins.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void StandartBaslik(DocBase dbase, string DebugIsaret)
        {
            // A null document means a silent run, as in GenerateConnCalc; nothing is written.
            if (dbase == null) return;
            dbase.AddHeading(3, Name);
            // Only the elements that are Frames are listed, each named through NmId; elements of
            // other kinds are left out.
            dbase.Add(Localize("Elemanlar: {0}", "Members: {0}", string.Join(", ", FrmName(conn.ConnectionStructureElements.OfType<Frame>().ToArray()))));
        }

        /// <summary>
        /// Same heading as the overload below, with the load name discarded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void StandartBaslik(DocBase dbase, CombHolder OutComb, string DebugIsaret, params object[] CiktiBilgiEk)
        {
            StandartBaslik(dbase, OutComb, DebugIsaret, out _, CiktiBilgiEk);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void StandartBaslik(DocBase dbase, CombHolder OutComb, string DebugIsaret, out FrameCombGen.YuklemeIsimKatag yik, params object[] CiktiBilgiEk)
        {
            // The load name is read before the document null check, so callers get it even on a
            // silent run; it is null when OutComb is null.
            yik = OutComb?.GetLoadName();
            StandartBaslik(dbase, DebugIsaret);
            if (dbase == null) return;
            // Shows 0 combinations when OutComb is null.
            dbase.Add(Localize("{0} kombinasyon", "{0} combinations", OutComb?.Combs.Count ?? 0));
            // Each extra object is written on its own line through its ToString; a null entry
            // passes null to Add.
            foreach (var ek in CiktiBilgiEk) dbase.Add(ek?.ToString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int TipAyraci() => 0;

        /// <summary>
        /// Subclasses override this to set flags and lower the factor; in the code shown it is
        /// called only from RunChecksCagir, after the resets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void RunChecks(PreCalcData PreCalc, DocBase dbase)
        { }

        /// <summary>
        /// The default adds nothing to the table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual List<string> TabloCikti(CiktiTip Flag, Table tab, ref int SatKul) => null;


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static string[] FrmName(params Frame[] f) => f.Select(NmId).ToArray();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string NmId(ZENTEZO.Structures.StructureElements.StructureElement elm) => Localization.NmId(elm);

        /// <summary>
        /// Joins the detail's type and id; an IdNum of 12 gives the type followed by " (12)".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ConnName(ZENTEZO.Structures.Connections.DetailBase conn) => $"{conn.ConnectionType} ({conn.IdNum})";

        public virtual string Name => ConnName(conn);
        /// <summary>
        /// Always true for every connection.
        /// </summary>
        public bool Ankastre => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ConnectionGeneral GenerateConnCalc(ZENTEZO.Structures.Connections.DetailBase conn, PreCalcData PreCalc)
        {
            // The check of the detail's kind, run; a kind whose check is not written gets none.
            ConnectionGeneral ret;
            // Matches on the detail's runtime type. Several detail kinds share one checker class:
            // the three purlin kinds, the three end-plate splice kinds, and the stiffener end
            // plate together with both column-to-beam end plates.
            switch (conn)
            {
                case ZENTEZO.Structures.Connections.ColumnBeam.ConnectionColumnToBeamShear _: ret = new ConnectionColumnToBeamShear(conn, PreCalc); break;
                case ZENTEZO.Structures.Connections.Foundations.ConnectionCF1 _: ret = new ConnectionCF1(conn, PreCalc); break;
                case ZENTEZO.Structures.Connections.SteelConcreteConnections.SteelBeamConcreteConnection1 _: ret = new SteelBeamConcreteConnection(conn, PreCalc); break;
                case ZENTEZO.Structures.Connections.BeamBeam.BeamBeamFinPlate _: ret = new BeamBeamFinPlate(conn, PreCalc); break;
                case ZENTEZO.Structures.Connections.BeamBeam.BeamBeamDoubleFinMoment _: ret = new BeamBeamDoubleFinMoment(conn, PreCalc); break;
                case ZENTEZO.Structures.Connections.DoubleBeamColumn.ConnectionAngelAngel _: ret = new ConnectionAngelAngel(conn, PreCalc); break;
                case ZENTEZO.Structures.Connections.BeamColumnMids.ConnectionAngel _: ret = new ConnectionAngel(conn, PreCalc); break;
                case ZENTEZO.Structures.Connections.PurlinConnections.PurlinConnectionAngleBolt _:
                case ZENTEZO.Structures.Connections.PurlinConnections.PurlinConnectionDoubleAngle _:
                case ZENTEZO.Structures.Connections.PurlinConnections.PurlinConnectionAngle _: ret = new PurlinConnectionAngle(conn, PreCalc); break;
                case ZENTEZO.Structures.Connections.BeamSplices.BeamBeamSpliceEndPlateBolt _:
                case ZENTEZO.Structures.Connections.BeamSplices.BeamBeamSpliceEndPlateBoltGusset _:
                case ZENTEZO.Structures.Connections.BeamBeam.BeamBeamDoubleEndPlate _: ret = new BeamBeamSpliceEndPlate(conn, PreCalc); break;
                // The column-to-beam end plates are the beam-to-beam end plate's check with the column behind.
                case ZENTEZO.Structures.Connections.BeamBeam.BeamBeamStiffenerEndPlate _:
                case ZENTEZO.Structures.Connections.ColumnBeam.ConnectionColumnToBeam1 _:
                case ZENTEZO.Structures.Connections.ColumnBeam.ConnectionColumnToBeam2 _: ret = new BeamBeamStiffenerEndPlate(conn, PreCalc); break;
                case ZENTEZO.Structures.Connections.Foundations.ConnectionCF2 _: ret = new ConnectionCF2(conn, PreCalc); break;
                // Returns null for any other detail kind, before any check runs, so callers must
                // handle null.
                default: return null;
            }
            // The first run has no document, so only yet and the safety factor are set when the
            // checker is returned.
            ret.RunChecksCagir(PreCalc, null);
            return ret;
        }

        /// <summary>
        /// The checks run again, writing their details into the document, and their outcome.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowRes(DocBase dbase)
        {
            // PreCalc is passed as null here, so a subclass's RunChecks gets null PreCalc on this
            // run.
            RunChecksCagir(null, dbase);
            // Needs a non-null document, because dbase.Add is called directly. The format "0.###"
            // prints 0.8234 as 0.823; the flag names are added only when some flag is set.
            dbase.Add(Localize("Güvenlik katsayısı: {0:0.###}", "Safety factor: {0:0.###}", GuvenlikKatsMek) + (yet == Yetersiz.None ? "" : " - " + yet));
        }

        /// <summary>
        /// Data passed to the constructors and to RunChecks; ShowRes passes null instead.
        /// </summary>
        public class PreCalcData
        {
            public List<string> PreCalc;
            /// <summary>
            /// Per-frame end moments, shears and a stiffness matrix, tied to their Frame.
            /// </summary>
            public List<StiffnessData> StiffData;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public PreCalcData()
            {
            }

            public class StiffnessData
            {
                public Frame Frame;
                public double Moment2;
                public double Moment3;
                public double Shear2;
                public double Shear3;
                public double[,] StiffIniSec;
                public static double HINGESPRING = 10;
                public static double[,] Mafsalli;

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal StiffnessData(Frame Frame)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal StiffnessData(Frame Frame, double[,] StiffIniSec = null)
                {
                    this.Frame = Frame;
                    this.StiffIniSec = StiffIniSec;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public override string ToString() => null;
            }
        }

        /// <summary>
        /// Tells TabloCikti what to write; in SteelBeamConcreteConnection, Baslik adds the head row
        /// and any other value adds a data row.
        /// </summary>
        public enum CiktiTip
        {
            Baslik = 0,
            Aciklama = 1,
            TabloIlkSatir = 2,
            TabloAraSatir = 3,
        }

        /// <summary>
        /// Powers of two, so one run can combine several shortfalls with |. ButunHatalar (255) is
        /// the OR of the eight flags from Bilinmeyen through SablonDisi; Profil (256) lies outside
        /// it.
        /// </summary>
        [Flags]
        public enum Yetersiz
        {
            None = 0,
            Bilinmeyen = 1,
            Konst = 2,
            Bulon = 4,
            Kaynak = 8,
            Levha = 16,
            Beton = 32,
            Ankraj = 64,
            Profil = 256,
            SablonDisi = 128,
            ButunHatalar = 255,
        }
    }
}
