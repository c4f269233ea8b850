/*
 * Connection check type built from a detail and precomputed data that are both handed straight to
 * ConnectionGeneral. RunChecks writes nothing to the document, and TabloCikti returns null and
 * leaves StrtRwNr unchanged, so callers get no rows and no row advance.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using nDocument;
using KesitHesap.Conn.Temp;

namespace KesitHesap.Conn
{
    class BeamBeamDoubleFullShearMoment : ConnectionGeneral
    {
        internal BeamBeamDoubleFullShearMoment(ZENTEZO.Structures.Connections.DetailBase conn, PreCalcData PreCalc) : base(conn, PreCalc) { }

        BaslikLevhasi.OnemliBilgiler bb1OB;
        BaslikLevhasi.OnemliBilgiler bb2OB;


        GovdeLevhasi.OnemliBilgiler gb1OB;
        GovdeLevhasi.OnemliBilgiler gb2OB;

        KayGenMukavemet.OnemliBilgiler[] akOB;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void RunChecks(PreCalcData preCalc, DocBase doc)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override List<string> TabloCikti(CiktiTip ct, nDocument.DocObject.Table t, ref int StrtRwNr)
        {
            return null;
        }
    }
}
