using Genel.Tools3D;
using nDocument;
using static nDocument.DocObject;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace KesitHesap.Conn
{
    class SteelBeamConcreteConnection : ConnectionGeneral
    {

        KesitHesap.Conn.Temp.AlinKaynakGenMuk.OnemliBilgiler takOB;
        KesitHesap.Conn.Temp.TempBulonHes.OnemliBilgiler bulOB;
        float BetonMaxEzilGerilme;

        const double AnkYuzeyMinKont = 0.05;

        internal SteelBeamConcreteConnection(ZENTEZO.Structures.Connections.DetailBase conn, PreCalcData PreCalc) : base(conn, PreCalc)
        { }

        /// <summary>
        /// All four frame and end plate values are out parameters, so each one must be assigned on
        /// every return path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Shared(out Frame STLFrame, out Frame BAFrame, out PartPlateFrameEndRectangle EndPlate, out PartPlateFrameEndRectangle EndPlateConcrete)
        {
            STLFrame = null;
            BAFrame = null;
            EndPlate = null;
            EndPlateConcrete = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void RunChecks(PreCalcData PreCalc, DocBase dbase)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override List<string> TabloCikti(CiktiTip Flag, Table tab, ref int SatKul)
        {
            return null;
        }
        /// <summary>
        /// Nested helper with GLBuff lists. Its two handlers match the FormClosedEventHandler and
        /// EventHandler signatures, so they can be attached to those events.
        /// </summary>
        class KirilYuzGos2
        {
            internal double AnchorPairSpacing;
            List<GLBuff4> Opak4;
            List<GLBuff4> Saydam;
            List<GLBuff3> Opak3;
            List<GLBuff2> Opak2;

            /// <summary>
            /// NoInlining keeps each marked method as its own frame, so the JIT never folds it into
            /// its caller and it stays visible in stack traces.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public KirilYuzGos2()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void RunCommand(LinkInfo lnk, int PartClick, DocBase doc, object dview, object formdoc)
            {
        
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            void frm_FormClosed(object sender, FormClosedEventArgs e)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            void gl_DrawModelEvent(object sender, EventArgs e)
            {
  
            }
        }
    }
}
