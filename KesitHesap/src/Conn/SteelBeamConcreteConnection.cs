/*
 * Checks a steel beam joined by a plate and anchors to a concrete element. Shared reads the beam,
 * the concrete frame and the end plates from the detail. RunChecks gets the beam's connection
 * combinations and end forces, then has TempBulonHes check the anchors, the plate bending and the
 * concrete bearing. It keeps the summary in bulOB and turns each ratio below 1 into a flag, and
 * the smallest ratio becomes the safety factor. TabloCikti builds its table rows from bulOB, so a
 * row appears only after a run that got past both early returns.
 */
using System.Linq;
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
        /// <summary>
        /// Null until a RunChecks run reaches the TempBulonHes results; while it is null,
        /// TabloCikti adds no row.
        /// </summary>
        KesitHesap.Conn.Temp.TempBulonHes.OnemliBilgiler bulOB;
        /// <summary>
        /// The largest concrete stress from the last completed check, narrowed to float.
        /// </summary>
        float BetonMaxEzilGerilme;

        const double AnkYuzeyMinKont = 0.05;

        internal SteelBeamConcreteConnection(ZENTEZO.Structures.Connections.DetailBase conn, PreCalcData PreCalc) : base(conn, PreCalc)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void Shared(out Frame STLFrame, out Frame BAFrame, out PartPlateFrameEndRectangle EndPlate, out PartPlateFrameEndRectangle EndPlateConcrete)
        {
            // The cast throws if conn is another kind of detail; GenerateConnCalc builds this
            // class only for SteelBeamConcreteConnection1.
            var c = (ZENTEZO.Structures.Connections.SteelConcreteConnections.SteelBeamConcreteConnection1)conn;
            STLFrame = c.Beam;
            // Null when there is no concrete element or it is not a Frame.
            BAFrame = c.ConcreteElement?.StructureElement as Frame;
            EndPlate = c.EndPlate;
            EndPlateConcrete = c.EndPlateConcrete;
        }

        /// <summary>
        /// The steel beam's end forces on the plate anchored to the concrete (the anchors' plate,
        /// else the plate on the concrete): its anchors, its bending and the concrete under it
        /// (TempBulonHes, as a column's base plate).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void RunChecks(PreCalcData PreCalc, DocBase dbase)
        {
            Shared(out Frame STLFrame, out Frame BAFrame, out var EndPlate, out var EndPlateConcrete);
            var c = (ZENTEZO.Structures.Connections.SteelConcreteConnections.SteelBeamConcreteConnection1)conn;
            // The anchors' base plate is used if present; otherwise the plate on the concrete.
            var levha = c.PlateBase ?? EndPlateConcrete;
            if (STLFrame?.Section == null || levha == null || c.Anchor == null)
            {
                // A joint whose parts are not made yet is not checked.
                yet |= Yetersiz.Bilinmeyen;
                return;
            }
            // ucTesir holds the beam's end forces for these combinations; a null value is caught
            // by the next check.
            var OutComb = TasarYonet.Yonet().KesKont.LCaseRes.FrameToConn(STLFrame, conn, out _, out Tesir[] ucTesir);
            StandartBaslik(dbase, OutComb, "SteelBeamConcreteConnection");
            // StandartCalc is not called when there are no end forces; a null tbh from either path
            // is handled as a missing result.
            var tbh = ucTesir == null ? null : KesitHesap.Conn.Temp.TempBulonHes.StandartCalc(false, false, STLFrame, BAFrame, conn, levha, EndPlate, null, 0, true, false, true, PreCalc, out _, out _, dbase);
            if (tbh == null)
            {
                yet |= Yetersiz.Bilinmeyen;
                dbase?.Add(Localize("Kirişin analiz sonucu ya da ankrajı yok", "The beam has no analysis results or no anchors"));
                return;
            }
            // Falls back to the default concrete material when the detail has no concrete element
            // or material.
            tbh.BetonAta(c.ConcreteElement?.Material ?? ZENTEZO.Structures.DefaultMaterials.defaultconcretematerial, 0);
            // The concrete has to be set before RunChecks, and OnemliBilgiler is built after it so
            // it reads the computed ratios.
            tbh.RunChecks();
            bulOB = new KesitHesap.Conn.Temp.TempBulonHes.OnemliBilgiler(tbh);
            tbh.CiktiOlus(null, dbase);
            BetonMaxEzilGerilme = (float)tbh.BetonMaksimumGerilme;
            // Each ratio below 1 sets its own flag. For example, anchor 0.85, plate 1.2 and
            // concrete 0.95 give Ankraj | Beton and a safety factor of 0.85.
            if (bulOB.GKBulonDeger < 1) yet |= Yetersiz.Ankraj;
            if (bulOB.GKLevhaDeger < 1) yet |= Yetersiz.Levha;
            if (bulOB.GKBetonDeger < 1) yet |= Yetersiz.Beton;
            GuvenlikKatsayisiAyarla(bulOB.GKBulonDeger, bulOB.GKLevhaDeger, bulOB.GKBetonDeger);
        }

        /// <summary>
        /// SatKul goes up by one only when a data row is added; a joint without results adds
        /// nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override List<string> TabloCikti(CiktiTip Flag, Table tab, ref int SatKul)
        {
            // The table of these joints: its head, then a row a joint (the governing combination).
            if (Flag == CiktiTip.Baslik) tab.AddHead(new[] { Localize("Birleşim", "Connection") }.Concat(KesitHesap.Conn.Temp.TempBulonHes.OnemliBilgiler.BaslikBuff(0)).ToArray());
            else if (bulOB != null) { tab.Add(new[] { Name }.Concat(bulOB.GovdeBuff(null)).ToArray()); SatKul++; }
            return null;
        }
        /// <summary>
        /// Holds an anchor-pair spacing and lists of GL buffers; RunCommand and the two event
        /// handlers have empty bodies.
        /// </summary>
        class KirilYuzGos2
        {
            internal double AnchorPairSpacing;
            List<GLBuff4> Opak4;
            List<GLBuff4> Saydam;
            List<GLBuff3> Opak3;
            List<GLBuff2> Opak2;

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
