/*
 * Static helpers for quantity work on structure elements. One gathers the vertical and horizontal
 * extents of a continuous foundation's sub-sections. KesitIsim builds a section label from its
 * concrete count and user parameters. BulonGenisletilmisCevre expands a bolted cut into a plain
 * point list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.StructureElements;
using SectionDesigner;
using Genel;
using ZENTEZO.Structures;
using STA.Settings;
using ZENTEZO.Structures.StructureElements.Additives;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.StructureElements.Nodes;
using ZENTEZO.Structures.StructureElements.Walls;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionPoints;
using SectionDesigner.UserSection;
using STA.LanguageService;
using SectionDesigner.GeometricShapes.HoleShapes;
using SectionDesigner.GeometricShapes.RebarShapes;

namespace Metraj
{
    /// <summary>
    /// Statik sınıflara atanabilmesi için
    /// </summary>
    public static class ElemanYardim
    {
        public static string Unknown;

        public static void SurekTemelUstAltKac(FoundationContinuous tem, out double ZAlt, out double ZUst, out double SolAlt, out double SolUst, out double SagAlt, out double SagUst)
        {
            // All six values start at 0 and only move outward, so lower and left limits never rise
            // above 0 and upper and right ones never drop below it. Without MultiFoundation they
            // all stay 0.
            ZAlt = ZUst = SagAlt = SagUst = SolAlt = SolUst = 0;
            if (tem.MultiFoundation == null) return;
            foreach (var item in tem.MultiFoundation)
            {
                var bd = BoundingBox.FromPointCloud(item.GetSectionGeometry().AllPoints);
                double H = tem.Height;
                if (bd.MinY < ZAlt) ZAlt = bd.MinY;
                // ZUst is the top less the foundation height: a box from MinY -0.2 to MaxY 0.8
                // with Height 0.5 gives ZAlt -0.2 and ZUst 0.3. Each left and right pair receives
                // the same MinX or MaxX.
                if (bd.MaxY - H > ZUst) ZUst = bd.MaxY - H;
                if (bd.MinX < SolAlt) SolAlt = bd.MinX;
                if (bd.MinX < SolUst) SolUst = bd.MinX;
                if (bd.MaxX > SagAlt) SagAlt = bd.MaxX;
                if (bd.MaxX > SagUst) SagUst = bd.MaxX;
            }
        }
        #region Frame Yardımcı
        /// <summary>
        /// Parametrik kesitlerde Beton kodunu ile etüd kodu hesabı
        /// </summary>
        public static string KesitIsim(Frame frame)
        {
            // A FrameMaxSize label wins; otherwise the label is built from the section geometry.
            if (frame.FrameMaxSize != null) return frame.FrameMaxSize.KesitIsim;
            else return KesitIsim(frame.GetSectionGeometry());
        }

        /// <summary>
        /// Parametrik kesitlerde Beton kodunu ile etüd kodu hesabı
        /// </summary>
        public static string KesitIsim(GeometricSection sect)
        {
            if (sect == null) return "";
            // Before any parameter is read, several concrete parts give their count in brackets,
            // such as (3), and no concrete gives 0.
            if (sect.Betons.Count > 1) return string.Format("({0})", sect.Betons.Count);
            if (sect.Betons.Count == 0) return "0";
            string boyutlar = "";
            UserSectionBase frameGeo = sect;
            int ParamCnt = 0;
            double kes = 0;
            if (frameGeo != null)
            {
                IList<UserDeg> vals;
                if ((vals = frameGeo.UserDegerler) != null)
                {
                    ParamCnt = vals.Count;
                    // kes ends as the second parameter when there are two or more, otherwise the
                    // first.
                    if (vals.Count >= 1) kes = vals[0].RawDeg;
                    if (vals.Count >= 2) kes = vals[1].RawDeg;
                    if (vals.Count >= 3)
                    {
                        // Parameters from the third on are joined with ';'. r is always skipped,
                        // Etkili D/B only when there are exactly four parameters, and b3 only when
                        // there are exactly five.
                        for (int k = 2; k < vals.Count; k++)
                        {
                            if (vals[k].Name == "r") continue;
                            if (ParamCnt == 4 && vals[k].Name == "Etkili D/B") continue;
                            if (ParamCnt == 5 && vals[k].Name == "b3") continue;
                            if (boyutlar.Length > 0) boyutlar += ";";
                            boyutlar += vals[k].UnitVal;
                        }
                    }
                }
                if (boyutlar.Length > 0) boyutlar = "-" + boyutlar;
            }
            if (ParamCnt <= 4)
            {
                // Only the main part has dots turned into underscores; the suffix keeps its text.
                // If Formatted gives 0.3 and 0.5, a rectangle with no suffix becomes 0_3X0_5.
                if (sect.IsRectangular) return (UnitStatic.Formatted(kes) + "X" + UnitStatic.Formatted(sect.Depth)).Replace(".", "_") + boyutlar;
                if (sect.IsCircular) return ("D" + UnitStatic.Formatted(kes)).Replace(".", "_") + boyutlar;
                return "BSD" + UnitStatic.Formatted(kes) + boyutlar;
            }
            else
            {
                // With more than four parameters, the label is D plus kes whatever the shape.
                return ("D" + UnitStatic.Formatted(kes)).Replace(".", "_") + boyutlar;
            }
        }
        #endregion

        /// <summary>
        /// Bulonlu bir kesim tanımının bulonsuz olarak parçalanması
        /// </summary>
        public static Vec2[] BulonGenisletilmisCevre(CutBolts blnct)
        {
            // The result holds P1 and P2, then one point per joint position measured from P4 along
            // JointDir, then P3 and P4. Two joints give six points: P1, P2, P4+j0·dir, P4+j1·dir,
            // P3, P4.
            int cnt = 4 + blnct.JointPos.Length;
            Vec2[] vecs = new Vec2[cnt];
            vecs[0] = blnct.P1;
            vecs[1] = blnct.P2;
            vecs[cnt - 2] = blnct.P3;
            vecs[cnt - 1] = blnct.P4;
            for (int i = 0; i < blnct.JointPos.Length; i++)
            {
                vecs[2 + i] = blnct.P4 + (blnct.JointPos[i] * blnct.JointDir);
            }
            return vecs;
        }
    }
}
