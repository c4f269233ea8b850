using Genel;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Linq;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;


namespace KesitHesap.Conn
{
    using static FuncConn;
    using nDocument;
    using Temp;

    #region Open
    /// <summary>
    /// BEAM COLUMN SHEAR JOINT [ Ara Bulonlu ]
    /// </summary>
    class ConnectionColumnToBeamShear : ConnectionGeneral
    {
        internal ConnectionColumnToBeamShear(ZENTEZO.Structures.Connections.DetailBase conn, PreCalcData PreCalc) : base(conn, PreCalc) { }

        Temp.GovdeLevhasi.OnemliBilgiler tglob;

        /// <summary>
        /// The beam's end forces in the joint, under the connection combinations, on the shear
        /// plate's bolts, its welds to the column and its section (GovdeLevhasi).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void RunChecks(PreCalcData PreCalc, DocBase dbase)
        {
            var cnn = (ZENTEZO.Structures.Connections.ColumnBeam.ConnectionColumnToBeamShear)conn;
            if (cnn.ShearPlate == null || cnn.BoltEndPlate == null || cnn.Beam?.Section == null || cnn.Column?.Section == null)
            {
                // A joint whose parts are not made yet is not checked.
                yet |= Yetersiz.Bilinmeyen;
                return;
            }
            tglob = GovdeLevhasi.Kontrol(this, cnn.Beam, cnn.Column, cnn.ShearPlate, cnn.BoltEndPlate, dbase, "ColumnToBeamShear");
        }

        /// <summary>
        /// List is written fully qualified because this file does not import
        /// System.Collections.Generic.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override System.Collections.Generic.List<string> TabloCikti(CiktiTip Flag, nDocument.DocObject.Table tab, ref int SatKul)
        {
            // The table of these joints: its head, then a row a joint (the governing combination).
            if (Flag == CiktiTip.Baslik) tab.AddHead(new[] { Localize("Birleşim", "Connection") }.Concat(GovdeLevhasi.OnemliBilgiler.BaslikBuff()).ToArray());
            else if (tglob != null) { tab.Add(new[] { Name }.Concat(tglob.GovdeBuff(null)).ToArray()); SatKul++; }
            return null;
        }
    }
    #endregion
}
