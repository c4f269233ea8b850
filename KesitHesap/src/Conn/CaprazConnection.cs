/*
 * A ConnectionGeneral checker whose RunChecks body is empty, so after RunChecksCagir its yet flags
 * stay None and its safety factor stays at positive infinity.
 */
using static KesitHesap.Conn.Temp.MakCapBir;
using nDocument;
using static nDocument.DocObject;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace KesitHesap.Conn
{
    class CaprazConnection : ConnectionGeneral
    {
        OnemliBilgiler MCB;

        internal CaprazConnection(ZENTEZO.Structures.Connections.DetailBase conn, PreCalcData PreCalc) : base(conn, PreCalc)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void RunChecks(PreCalcData PreCalc, DocBase dbase)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        Frame[] Kolonlar()
        {
            return null;
        }

        /// <summary>
        /// Adds no head or rows to the table and returns null, so SatKul comes back unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override List<string> TabloCikti(CiktiTip Flag, Table tab, ref int SatKul)
        {
            return null;
        }
    }
}
