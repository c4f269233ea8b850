using Genel;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureElements.Frames;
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void RunChecks(PreCalcData PreCalc, DocBase dbase)
        {
        }

        /// <summary>
        /// List is written fully qualified because this file does not import
        /// System.Collections.Generic.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override System.Collections.Generic.List<string> TabloCikti(CiktiTip Flag, nDocument.DocObject.Table tab, ref int SatKul)
        {
            return default;
        }
    }
    #endregion
}
