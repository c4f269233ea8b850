/*
 * Declares a TempBirlBase check whose RunChecks takes a Frame, a PartPlateFrameEndRectangle, a
 * list of PartFoundationStiffnerUzun parts, a list of welds and one CombHolder. It keeps area,
 * per-item and per-point values in private fields and writes output through CiktiOlus, and its
 * nested OnemliBilgiler summary is built from an instance of the outer class.
 */
using System.Collections.Generic;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.StructureElements.Frames;
using STA;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using nDocument;
using static nDocument.Spcl;
using Metraj;
using BaseDefinitions;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;

namespace KesitHesap.Conn.Temp
{
    internal class PartFoundationStiffnerUzunKaynagi : TempBirlBase
    {

        CombEk cmbGK;
        double TopKesAl;
        float[] KayDay;
        int NokMaxGK;
        List<double> KayAl;
        double[] ThoGK;
        internal void RunChecks(Frame col, PartPlateFrameEndRectangle plateCol, List<PartFoundationStiffnerUzun> PartFoundationStiffnerUzunHepsi, List<Weld> weldNervur,
             CombHolder OutComb)
        {
        }

        internal void CiktiOlus(Genel.Bir b, DocBase dbase)
        {
        }

        /// <summary>
        /// TopKesAl and KayDay are single floats here, while the outer class holds TopKesAl as a
        /// double and KayDay as a float array, so each of these holds one value at float precision.
        /// </summary>
        internal class OnemliBilgiler : TempBirlBase.OnemliBilgiler
        {
            float TopKesAl;
            float KayGer;
            float KayDay;
            internal OnemliBilgiler(PartFoundationStiffnerUzunKaynagi tpfsuk)
            {
            }
            internal static string[] BaslikBuff()
            {
                return null;
            }

            internal override string[] GovdeBuff(Genel.Bir b)
            {
                return null;
            }

            internal static List<string> Aciklama(Genel.Bir b)
            {
                return null;
            }
        } 

        public PartFoundationStiffnerUzunKaynagi()
        {
        }
    }
}
