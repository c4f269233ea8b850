/*
 * Connection check type whose RunChecks writes nothing and whose table output is produced by the
 * shared GenelTabloCikti. ElemanlariBul reports no frames or plates: both frames and both plates
 * come back null and both flags false. The static KaynakVeAnkrajHesabi sets both of its result
 * objects to null for any input.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements.Frames;
using KesitHesap.Conn.Temp;
using nDocument;

namespace KesitHesap.Conn
{
    class CelBaKirisUstuKiris : ConnectionGeneral
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ElemanlariBul(out Frame fr1, out Frame fr2, out bool b1, out PartPlate pp1, out PartPlate pp2, out bool b2)
        {
            fr1 = fr2 = null;
            b1 = b2 = false;
            pp1 = pp2 = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void RunChecks(PreCalcData preCalc, DocBase doc)
        {
        }

        



        
        /// <summary>
        /// StrtRwNr is passed on by reference, so any row advance made by GenelTabloCikti is what
        /// the caller sees.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override List<string> TabloCikti(CiktiTip ct, nDocument.DocObject.Table t, ref int StrtRwNr)
=> GenelTabloCikti(ct, t, ref StrtRwNr);

        /// <summary>
        /// Both out results are null on return, so anything reading obkgm or bliBulonAnkraj must
        /// handle null; doc is not written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void KaynakVeAnkrajHesabi(Frame fr1, Frame fr2, PartPlate pp1, bool b1, ConnectionGeneral cg, out KayGenMukavemet.OnemliBilgiler obkgm, out CelBaUstuBulonAnkraj.OnemliBilgiler bliBulonAnkraj, DocBase doc)
        { 

            
            obkgm = null;
            bliBulonAnkraj = null;
          
        }
    }
}
