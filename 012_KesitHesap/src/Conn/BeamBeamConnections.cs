using Genel;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using nDocument;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using KesitHesap.Conn.Temp;
using CoreApi;

namespace KesitHesap.Conn
{
    #region BeamBeamSpliceEndPlate
    /// <summary>
    /// Kiris Gidon Plakasi Bitisme Admin
    /// </summary>
    class BeamBeamSpliceEndPlate : ConnectionGeneral
    {
        internal BeamBeamSpliceEndPlate(ZENTEZO.Structures.Connections.DetailBase conn, PreCalcData PreCalc) : base(conn, PreCalc) { }

        Temp.TempBulonHes.OnemliBilgiler abOB;
        deprecated_AlinKaynak.OnemliBilgiler akOB;

        [MethodImpl(MethodImplOptions.NoInlining)]
        Frame[] Beams() { return null; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void RunChecks(PreCalcData PreCalc, DocBase dbase)
        {
        }

        /// <summary>
        /// SatKul is passed by ref, so the caller sees any change this method makes to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override List<string> TabloCikti(CiktiTip Flag, DocObject.Table tab, ref int SatKul)
        {
            return default;
        }
    }
    #endregion BeamBeamSpliceEndPlate

    #region BeamBeamStiffenerEndPlate
    /// <summary>
    /// Kiris - Kiris Birlesimi [ Gidonlu Uc Levha - Simetrik De#gil
    /// </summary>
    class BeamBeamStiffenerEndPlate : ConnectionGeneral
    {
        internal BeamBeamStiffenerEndPlate(ZENTEZO.Structures.Connections.DetailBase conn, PreCalcData PreCalc) : base(conn, PreCalc) { }

        Temp.TempBulonHes.OnemliBilgiler obBul;
        float KayGovSaklaGK;

        /// <summary>
        /// All six values are out parameters, so each is assigned on every return path, including
        /// when Kolonlu or Bulonlu come back false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Frames(out bool Kolonlu, out bool Bulonlu, out Frame MainBeam, out Frame AlinKiris,
                out ZENTEZO.Structures.Connections.ConnectionParts.EndPlate.PartPlateFrameEndRectangle Alinlevha,
                out ZENTEZO.Structures.Connections.ConnectionParts.EndPlate.PartPlateFrameEndRectangle AlinlevhaArkaKaynak)
        {
            Kolonlu = false;
            Bulonlu = false;
            MainBeam = default; ;
            AlinKiris = default; ;
            Alinlevha = default;
            AlinlevhaArkaKaynak = default;
        }

        byte SAVEKonstHata;

        Temp.KayGenMukavemet.OnemliBilgiler kayOB;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void RunChecks(PreCalcData PreCalc, DocBase dbase)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override List<string> TabloCikti(CiktiTip Flag, DocObject.Table tab, ref int SatKul)
        {
            return default;
        }
    }
    #endregion

    #region BeamBeamDoubleFinMoment
    class BeamBeamDoubleFinMoment : ConnectionGeneral
    {
        internal BeamBeamDoubleFinMoment(ZENTEZO.Structures.Connections.DetailBase conn, PreCalcData PreCalc) : base(conn, PreCalc) { }

        Temp.BaslikLevhasi.OnemliBilgiler bb1OB;
        Temp.BaslikLevhasi.OnemliBilgiler bb2OB;
        Temp.GovdeLevhasi.OnemliBilgiler gb1OB;
        Temp.GovdeLevhasi.OnemliBilgiler gb2OB;
        Temp.KayGenMukavemet.OnemliBilgiler[] akOB;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void RunChecks(PreCalcData PreCalc, DocBase dbase)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override List<string> TabloCikti(CiktiTip Flag, DocObject.Table tab, ref int SatKul)
        {
            return null;
        }
    }
    #endregion

    #region BeamBeamFinPlate
    class BeamBeamFinPlate : ConnectionGeneral
    {
        internal BeamBeamFinPlate(ZENTEZO.Structures.Connections.DetailBase conn, PreCalcData PreCalc) : base(conn, PreCalc) { }

        Temp.GovdeLevhasi.OnemliBilgiler tgbOB;
        deprecated_AlinKaynak.OnemliBilgiler takOB;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void RunChecks(PreCalcData PreCalc, DocBase dbase)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void FrameUse(out Frame beam, out Frame mainframe, out PartPlate EndPlate)
        {
            beam = default;
            mainframe = default;
            EndPlate = default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override List<string> TabloCikti(CiktiTip Flag, DocObject.Table tab, ref int SatKul)
        {
            return default;
        }
    }
    #endregion BeamBeamFinPlate

    #region PurlinConnectionAngle
    class PurlinConnectionAngle : ConnectionGeneral
    {
        internal PurlinConnectionAngle(ZENTEZO.Structures.Connections.DetailBase conn, PreCalcData PreCalc) : base(conn, PreCalc) { }

        Temp.AlinBulon2B.OnemliBilgiler ab2aOB; Temp.TempKaynakHes.OnemliBilgiler khOB;
        /// <summary>
        /// SablonHata is const, so its value 1 is compiled into each use in this class.
        /// </summary>
        const int SablonHata = 1;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void RunChecks(PreCalcData PreCalc, DocBase dbase)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override List<string> TabloCikti(CiktiTip Flag, DocObject.Table tab, ref int SatKul)
        {
            return default;
        }

        /// <summary>
        /// The bool result comes back alongside eight out values, all of which are assigned
        /// whatever the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool Frames(out Frame MainFrame, out Frame SubFrame1, out Frame SubFrame2, out double PartMinThickness, out Vector3d PartCenter4BasincYon, out BoltLinear[] BltSubFrame, out BoltLinear[] BltMainFrame, out Weld[] weldMainFrame)
        {
            MainFrame = default; ;
            SubFrame1 = default; ;
            SubFrame2 = default; ;
            PartMinThickness = default;
            PartCenter4BasincYon = default;
            BltSubFrame = default;
            BltMainFrame = default;
            weldMainFrame = default;
            return default;
        }
    }
    #endregion PurlinConnectionAngle

    #region  ConnectionAngelAngel
    /// <summary>
    /// Rüzgar Bağlantısı [ Stated in Drawings ]
    /// </summary>
    class ConnectionAngelAngel : ConnectionGeneral
    {
        internal ConnectionAngelAngel(ZENTEZO.Structures.Connections.DetailBase conn, PreCalcData PreCalc) : base(conn, PreCalc) { }

        Temp.AlinBulon2B.OnemliBilgiler ab2bOB;
        Temp.GovdeLevhasi.OnemliBilgiler[] gbOB;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void RunChecks(PreCalcData PreCalc, DocBase dbase)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void FrameUse(out Frame Beam1, out Frame Beam2, out Frame mainframe)
        {
            Beam1 = default;
            Beam2 = default;
            mainframe = default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override List<string> TabloCikti(CiktiTip Flag, DocObject.Table tab, ref int SatKul)
        {
            return default;
        }
    }
    #endregion ConnectionAngelAngel

    #region ConnectionAngel
    class ConnectionAngel : ConnectionGeneral
    {
        internal ConnectionAngel(ZENTEZO.Structures.Connections.DetailBase conn, PreCalcData PreCalc) : base(conn, PreCalc) { }

        object ab2Hes;
        Temp.GovdeLevhasi.OnemliBilgiler tgbOB;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void RunChecks(PreCalcData PreCalc, DocBase dbase)
        {
        }

        /// <summary>
        /// This is static so a column and beam pair can be tested without a connection instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool KirKolAciHatali(Frame Column, Frame Beam)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void FrameUse(out Frame Beam, out Frame Column)
        {
            Beam = default;
            Column = default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override List<string> TabloCikti(CiktiTip Flag, DocObject.Table tab, ref int SatKul)
        {
            return default;
        }
    }
    #endregion ConnectionAngel
}
