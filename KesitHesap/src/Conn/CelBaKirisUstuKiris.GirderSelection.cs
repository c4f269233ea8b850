/*
 * Defines a connection type derived from ConnectionGeneral whose shown members compute nothing.
 * The selector gives its four out references their default value and sets both out flags to false.
 * The check pass does nothing, and the table output returns null. The static calculation routine
 * returns default values for both of its result structures. Every method is marked NoInlining, so
 * each one stays a separate call.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using nDocument;
using static nDocument.DocObject;

namespace KesitHesap.Conn
{
    class CelBaKirisUstuKiris : ConnectionGeneral
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        void GirdalSec(out ZENTEZO.Structures.StructureElements.Frames.Frame frameuste,out ZENTEZO.Structures.StructureElements.Frames.Frame frame,out bool enkestenSec,
            out ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate plateUste
            , out ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate plate, out bool plateBextenSec)
        {
            frameuste = default;
            frame = default;
            enkestenSec = false;
            plateUste = default;
            plate = default;
            plateBextenSec = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void RunChecks(PreCalcData veri, DocBase dok)
        {

        }

        /// <summary>
        /// satir is passed by ref but is never changed here, so a caller that uses it to move to
        /// the next row stays on the same row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override List<string> TabloCikti(CiktiTip tip, Table tablo, ref int satir) { return null; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void HesapVeAyarlar(ZENTEZO.Structures.StructureElements.Frames.Frame framefrom, ZENTEZO.Structures.StructureElements.Frames.Frame frame, ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate platefrom, bool beninkaynak, ConnectionGeneral con
            ,out KesitHesap.Conn.Temp.KayGenMukavemet.OnemliBilgiler t, out KesitHesap.Conn.Temp.CelBaUstuBulonAnkraj.OnemliBilgiler t2, DocBase d)
        {
            t = default;
            t2 = default;
        }
    }

}
