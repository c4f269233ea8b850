/*
 * Declares a TempBirlBase check whose RunChecks takes a list of plates, reference points,
 * direction vectors and any number of CombHolder combinations. It keeps area, moment and stress
 * values in private fields and writes output through CiktiOlus into a DocBase. The nested
 * OnemliBilgiler summary is built from an instance of the outer class.
 */
using System.Collections.Generic;
using nDocument;
using Genel;
using BaseDefinitions;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Graphics;

namespace KesitHesap.Conn.Temp
{
    internal class CokluLevhaKesitGerilme : TempBirlBase
    {
        double Alan;
        double YukUzak;
        double Folm;

        double[] NV2V3Carp;

        CombEk MaxCmb;

        /// <summary>
        /// OutCombBeamAll is a params array, so a call that lists no combinations receives an empty
        /// array rather than null.
        /// </summary>
        internal void RunChecks(List<PartPlate> KesitTahPlt, Vector3d ZeroPnt, Vector3d LookDir, Vector3d LookRight, Vector3d ForcePnt, Vector3d BeamAx1, Vector3d BeamAx2, params CombHolder[] OutCombBeamAll)
        {
        }

        public CokluLevhaKesitGerilme()
        {
        }

        double StaMom; double AtaMom;

        double SigOlm; double ThoOlm;

        internal void CiktiOlus(Genel.Bir b, DocBase dbase)
        {

        }

        internal class OnemliBilgiler : TempBirlBase.OnemliBilgiler
        {
            float SigOlm;
            float ThoOlm;
            float GuvenlikKats;

            internal OnemliBilgiler(CokluLevhaKesitGerilme clkg)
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
    }
}
