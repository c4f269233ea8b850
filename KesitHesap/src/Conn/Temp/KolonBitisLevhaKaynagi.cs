/*
 * Declares a TempBirlBase check built from a list of welds, a plate, a direction vector and a
 * report flag. RunChecks takes a single CombHolder, and CiktiOlus writes into a DocBase, its
 * two-argument form forwarding to the four-argument one with a fixed drawing frame.
 */
using System.Collections.Generic;
using nDocument;
using Genel;
using BaseDefinitions;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.ConnectionParts;
using Metraj;
using static nDocument.Spcl;

namespace KesitHesap.Conn.Temp
{
    internal class KolonBitisLevhaKaynagi : TempBirlBase
    {
        CombEk mCmb;

        float Fd ;
        float AYon;
        double ATop;
        IList<Weld> KolonUstLevhWelds;
        KaynakGerilmeDayanim kayday;

        internal KolonBitisLevhaKaynagi(IList<Weld> KolonUstLevhWelds, PartPlate KolonUstLevh, Vector3d KirisYon, bool ForReport)
        {
        }

        internal void RunChecks(CombHolder OutCombFrm)
        {
        }

        internal void CiktiOlus(Genel.Bir b, DocBase dbase)
        {

            // Supplies the default view, with the Z axis as the drawing's right direction and Y as
            // up; a caller that needs another view calls the four-argument overload directly.
            CiktiOlus(b, dbase, Vector3d.ZAxis, Vector3d.YAxis);

        }

        internal void CiktiOlus(Genel.Bir b, DocBase dbase, Vector3d DrawRight, Vector3d DrawUp)
        {
        }
    }
}
