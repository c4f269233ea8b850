/*
 * Converts plates and frames into lists of Solid2 bodies, giving an uncut form and, when a cut
 * pass runs, a cut form. PlateSolids and FrameSolids are the entry points. Plates go through
 * ToSolid2 and the plate overload of CutSolids. Frames go either through ToSolidNoCut or, when
 * CutBold is set, through the CutSolids overloads that apply the frame's end cuts plus any extra
 * cuts. ToSolidNoCut builds one piece per frame point with CevreEkle, then adds two end pieces
 * from BirimCev20's outline at planes derived from the points.
 */
using Genel;
using Genel.Tools3D;
using Genel.Tools2D;
using Mesh;
using Mesh.Normals;
using Mesh.Voxelizer;
using SectionDesigner.ModelingInfo;
using STA;
using STA.Seismic;
using ZENTEZO.Graphics;
using STA.Loads.LoadNodes;
using STA.ObjectData;
using STA.Results;
using ZENTEZO.SolidL;
using ZENTEZO.Structures; 
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.ShearTabs;
using ZENTEZO.Structures.Connections.ConnectionParts.OtherParts;
using ZENTEZO.Structures.Connections.ConnectionParts.StiffeningElements;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Panels;
using ZENTEZO.Structures.StructureElements.Panels.RibPanels;
using ZENTEZO.Structures.StructureElements.Panels.Plates;
using ZENTEZO.Structures.StructureElements.Panels.Slabs;
using ZENTEZO.Structures.StructureElements.Panels.Walls;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Security.Cryptography;
using static ZENTEZO.Serialization.ModelSerialization;

namespace Metraj
{
    public partial class YapiElmToSolid
    {
        /// <summary>
        /// Default point type for ToSolidNoCut's ptype parameter, so frame outlines come from
        /// section design points unless a caller passes another type.
        /// </summary>
        public const SectionPolygonPointsType POINTTYPE = SectionPolygonPointsType.SectionDesignPoints;

        /// <summary>
        /// CutBuy0x2 is exactly twice CutBuy0, and CutBuy1 is ten times CutBuy0.
        /// </summary>
        public const double CutBuy0 = 9.5E-06, CutBuy1 = 95E-06, CutBuy0x2 = 19E-06;
        /// <summary>
        /// CutSolids reads rows 0 through 8 of this table as its default cut widths, so it needs at
        /// least nine rows.
        /// </summary>
        public static double[][] BuyutDeger
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }
        /// <summary>
        /// Keyed by the CutBold flag; CutSolids looks up the entry for the flag it was called with.
        /// </summary>
        internal static Dictionary<bool, double[][]> CutCagirSira
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static YapiElmToSolid()
        {
            // Built once for the type. ToSolidNoCut uses BirimCev20's keypoints as the outline of
            // both end pieces.
            BirimCev6 = ShapeLib.Circle(6);
            BirimCev20 = ShapeLib.Circle(20);
        }
        //Kesme Burada Prosedürüne Yolluyor
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PlateSolids(
            bool AddHoles,
            PartPlate plate,
            out List<Solid2> SolidNoCut,
            out List<Solid2> SolidWithCut
            )
        {
            // Both the uncut and cut lists are tagged with the plate and get BoldCut reset to
            // zero.
            SolidNoCut = ToSolid2(plate.SolidModel, plate);
            foreach (var s in SolidNoCut)
            {
                s.BoldCut = 0.0;
                s.Elm = plate;
            }
            if (AddHoles)
            {
                // The plate overload takes its cut list from plate.SolidCut.
                SolidWithCut = YapiElmToSolid.CutSolids(plate, null, true);
                foreach (var s in SolidWithCut)
                {
                    s.BoldCut = 0.0;
                    s.Elm = plate;
                }
            }
            else SolidWithCut = SolidNoCut;
        }
        //Frame(enkine,kolon,tasiyici..vs) kullanıcının kesim denklemleri girmiş veya kesmiyor
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void FrameSolids(
            Frame frm,
            bool CutBold,
            IList<Cut> ExtraCuts,
            out List<Solid2> SolidNoCut,
            out List<Solid2> SolidWithCut,
            out Plane StrtPlnFromCut,
            out Plane EndPlnFromCut
            )
        {
            // ToSolidNoCut always reports CalcCuts as false. On this path CutBold therefore stays
            // false, and SolidWithCut below becomes the same list as SolidNoCut.
            if (!CutBold)
                SolidNoCut = ToSolidNoCut(
                    frm,
                    true,
                    out CutBold,
                    out StrtPlnFromCut,
                    out EndPlnFromCut
                    );
            else
            {
                // The frame overload with ExtraCuts concatenates frm.CutsAtEnds with ExtraCuts, so
                // the end cuts are applied first. Passing false here selects the other face-index
                // set and makes the first cut the decisive one.
                SolidNoCut = CutSolids(frm, null, ExtraCuts, false);
                SolidNoCut.ForEach(x => x.Elm = frm);
                // Needs at least two points and two end cuts. The start plane uses Points[1] with
                // CutsAtEnds[0] and Points[0]. The end plane uses the last two points with
                // CutsAtEnds[1]. For NoP = 2, the end plane uses Points[0] and Points[1].
                StrtPlnFromCut = Cut.CutStart(frm.Points[1], frm.CutsAtEnds[0], new Vec3(frm.Points[0]));
                EndPlnFromCut = Cut.CutEnd(frm.Points[frm.NoP - 2], frm.CutsAtEnds[1], new Vec3(frm.Points[frm.NoP - 1]));
            }
            // A second, holed pass runs only when both the caller's CutBold and the frame's
            // AddHoles are set.
            if (CutBold && frm.AddHoles)
            {
                SolidWithCut = CutSolids(frm, null, ExtraCuts);
                SolidWithCut.ForEach(x => x.Elm = frm);
            }
            else
                SolidWithCut = SolidNoCut;
        }
        ///Frame e kesilmemiş, kesilmemiş çözüleri verir
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static List<Solid2> CutSolids(
            Frame frm,
            double[] CutGenis,
            IList<Cut> ExtraCuts,
            bool CutBold = true
            ) 
            => CutSolids(frm.CutsAtEnds.Concat(ExtraCuts).ToArray(), frm, CutGenis, CutBold);
        ///Girilen cut listesini uygular
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static List<Solid2> CutSolids(
            IList<Cut> Cuts,
            Object YapiElm,
            double[] CutGenis,
            bool CutBold = true
            )
        {
            // Without explicit widths, a row of BuyutDeger is chosen. A call with no element gets
            // row 8; otherwise the row is the element's hash code modulo 9.
            if (CutGenis == null)
            {
                if (YapiElm == null) CutGenis = BuyutDeger[8];
                else CutGenis = BuyutDeger[YapiElm.GetHashCode() % 9];
            }
            List<int[]> FcIndzForConvexCut = new List<int[]>();
            int[] IndzForConvexCutNrml = new int[] { 0, 1, 4, 5, 6, 7 }, IndzForConvexCutBold = new int[] { 0, 1, 2, 3, 6, 7 };
            int Last;
            // CutBold true uses IndzForConvexCutNrml and makes the second cut decisive (Last = 2).
            // CutBold false uses IndzForConvexCutBold and makes the first cut decisive (Last = 1).
            if (CutBold)
            {
                //FcIndzForConvexCut koy
                FcIndzForConvexCut.Add(IndzForConvexCutNrml); FcIndzForConvexCut.Add(IndzForConvexCutNrml);
                Last = 2;
            }
            else
            {
                FcIndzForConvexCut.Add(IndzForConvexCutBold); FcIndzForConvexCut.Add(IndzForConvexCutBold);
                Last = 1;
            }
            double[][] CutCagir = CutCagirSira[CutBold];
            var SrfBas = Face.Seti;
            // vc counts cuts from 1 to compare against Last, and cc counts from 0 to pick the
            // partner cut below.
            int vc = 1, cc = 0;
            List<Vertex> PttLst = new List<Vertex>(); 
            foreach (var CutInWork in Cuts)
            {
                Plane CutPln = CutInWork.to_Plane(new Vec3(0, 0, 0));
                // A cut is applied when it is the Last-th cut, when it is the only cut, or when
                // its plane is coplanar within 1e-3 with the partner cut. The first cut is
                // compared with Cuts[1] and every later cut with Cuts[0]. Cuts[1] is read only
                // when Count is not 1, because of the short-circuit order. An empty list skips the
                // loop.
                if (vc == Last || Cuts.Count == 1 || CutPln.IsCoplanarWithOff(cc == 0 ? Cuts[1].to_Plane(new Vec3(0, 0, 0)) : Cuts[0].to_Plane(new Vec3(0, 0, 0)), 1e-3))
                {
                    int[] CutD = new int[] { 0, 1, 4, 5, 6, 7 };
                    if (SrfBas.Contains(FaceInd.Bottom))
                    {
                        // Points lying on the plane are dropped. The remaining points are keyed
                        // true for the positive side and false for the other side.
                        Dictionary<bool, List<Vertex>> PttDcn = PttLst.GroupBy(x => CutPln.SideOf(x))
                                .Where(x => x.Key != PlaneSide.InSide)//Dzkn Olmsyanlar Alnmyor          
                                .ToDictionary(x => x.Key == PlaneSide.PozitiveSide, x => x.ToList());
                        
                        List<int[]> IndzCut = new List<int[]>();
                        // Maps each matched entry of the chosen face-index arrays to the CutD
                        // entry at the same position, giving the faces to rebuild.
                        IndzCut.AddRange(
                            FcIndzForConvexCut
                            .SelectMany(p => p
                                        .Where(x => !Enumerable.Range(0, 8).Where(f => Math.Abs(p[f] - x) < 1e-3).IsNullOrEmpty())
                                        .Select(f => CutD[Array.IndexOf(p, f)])
                            ));
                        // Count > 1 means points lie on both sides, which guarantees the false key
                        // exists before it is read.
                        if (PttDcn.Count > 1)
                        {
                            FaceRebuild(PttDcn[false], CutPln, IndzCut);
                        }
                    }
                    else if (PttLst.Count > 0)
                    {
                        // Without a bottom face in the set, all collected points are rebuilt
                        // against the plane using the full CutD index set.
                        FaceRebuild(PttLst, CutPln, new List<int[]>() { CutD });
                    }
                }
                vc++; cc++;
            }
            return null;
        }
        //Cutları Bulur
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<Solid2> CutSolids(
           PartPlate plate,
           double[] CutGenis,
           bool CutBold = true
           )
        {
            // Applies the plate's own SolidCut list, with the plate as the element that selects
            // default widths.
            return CutSolids(plate.SolidCut, plate, CutGenis, CutBold);
        }

        //Normal Framelerde  Cut Bulur
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<Solid2> CutSolids(
            Frame frm,
            double[] CutGenis,
            bool CutBold = true
            )
        {
            // This frame overload ignores CutGenis and CutBold and converts the frame's stored
            // SolidModel directly.
            return ToSolid2(frm.SolidModel, frm);
        }
        #region "ToSolid2"
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<Solid2> ToSolid2(ZENTEZO.SolidL.Solid[] Solids, Object Source)
        {
            return null;
        }
        //Frame Elementinin Kesilmemis Halini Goturur.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<Solid2> ToSolidNoCut(
                        Frame frm, bool ForCut,
                        out bool CalcCuts,
                        out Plane StrtPlnFromCut,
                        out Plane EndPlnFromCut,
                        double[] CutGenis = null,
                        SectionPolygonPointsType ptype = POINTTYPE
            )
        {
            List<Solid2> sld = new List<Solid2>();
            // The outline comes from the first section only, inside its G2LBoundS bound, so every
            // point of the frame gets the same cross-section.
            var Solids = frm.Sections[0].Materyal.GetSolid(frm.Sections[0].Property.G2LBoundS, ptype);
            // Rotates each solid 90 degrees about the global X axis before the keypoints are read,
            // so the outline already includes the web rotation.
            if (frm.WebRotated)
                foreach (var Solid in Solids)
                    Solid.Rotate(Math.PI / 2, new Genel.Line3(new Genel.Vec3(0, 0, 0), new Genel.Vec3(1, 0, 0)));
            // Flattens the keypoints of all solids into one 2D outline, dropping Z.
            var cevr = Solids.SelectMany(x => x.Keypoint, (obx, p) => new Vec2(p.X, p.Y)).ToList();
            CalcCuts = false;
            StrtPlnFromCut = new Plane();
            EndPlnFromCut = new Plane();
            // Each pass adds half of the point's coordinate to both plane points. For two points
            // at (0,0,0) and (10,0,0), this adds (5,0,0) to each.
            foreach (var p in frm.Points)//3 boyutlulara ceviriyor
            {
                StrtPlnFromCut.P.AddWithMul(p.Cr, 0.5);
                EndPlnFromCut.P.AddWithMul(p.Cr, 0.5);
                // Each point gets one piece oriented by the local axes of SpLst[0]'s
                // transformation. The returned cap faces are not used here.
                sld.Add(CevreEkle(
                        ref p.Cr,
                        ref p.SpLst[0].Transformation.V1Local,
                        ref p.SpLst[0].Transformation.V2Local,
                        ref p.SpLst[0].Transformation.V3Local,
                        ref StrtPlnFromCut, ref EndPlnFromCut, cevr, CutGenis, frm,
                        out var SrfBas, out var SrfSon));//Buradaki Yuzeyler 2 boyutlu
            }
            // Projects each accumulated point onto its own plane and writes the resulting plane
            // back.
            StrtPlnFromCut.P.MakeItProjectionOn(StrtPlnFromCut, null, out StrtPlnFromCut); EndPlnFromCut.P.MakeItProjectionOn(EndPlnFromCut, null, out EndPlnFromCut);
            // Fresh planes are passed to the end pieces so that they are cut by these planes
            // rather than by the frame's start and end planes.
            var StrtPln1 = new Plane();//Uctaki Plakalarda Boyutlandiriliyor
            var EndPln1 = new Plane();//Uctaki Plakalarda Boyutlandiriliyor
            var cevr20 = BirimCev20.Keypoint.Select(x => new Vec2(x.X, x.Y)).ToList();
            // End pieces use the global Plane axes rather than the frame's local axes.
            sld.Add(CevreEkle(
                        ref StrtPlnFromCut.P,
                        ref Plane.Axis1,
                        ref Plane.Axis2,
                        ref Plane.Axis3,
                        ref StrtPln1, ref EndPln1,
                        cevr20, CutGenis, frm,
                        out var SrfBas1, out var SrfSon1));//Buradaki Yuzeyler 2 boyutlu
            sld.Add(CevreEkle(
                       ref EndPlnFromCut.P,
                       ref Plane.Axis1,
                       ref Plane.Axis2,
                       ref Plane.Axis3,
                       ref StrtPln1, ref EndPln1,
                       cevr20, CutGenis, frm,
                       out var SrfBas2, out var SrfSon2));//Buradaki Yuzeyler 2 boyutlu
            // The list holds one piece per frame point, followed by the start and end pieces.
            return sld;
        }
        #endregion
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Solid2 CevreEkle(
            ref Vec3 StGrpV3,
            ref Vec3 Axis1V3,
            ref Vec3 Axis2V3,
            ref Vec3 Axis3V3,
            ref Plane StrtPln,
            ref Plane EndPln,
            List<Vec2> cevr,
            double[] CutGenis,
            Object frm,
            out Solid2.Alan SrfBas,
            out Solid2.Alan SrfSon
            )
        {
            // The normal is always set to the global Axis3, whatever local axes were passed.
            var Siml = new Solid2().Add3D2(StGrpV3, ref Axis1V3, ref Axis2V3, ref Axis3V3, cevr, CutGenis).SetNormal(Plane.Axis3);
            // The bottom and top caps are returned before any cut is applied.
            SrfBas = Siml.Cap(Solid2.CapOptions.Bottom);
            SrfSon = Siml.Cap(Solid2.CapOptions.Top);
            //KESME BURDA GERCEKLESİYOR
            if (StGrpV3.X == 0 && StGrpV3.Y == 0 && StGrpV3.Z == 0)
                Siml.Cut(StrtPln, new Node3(StGrpV3));
            else
            {
                // Reached when StGrpV3 has a nonzero coordinate: the piece is cut by both planes
                // with a node at the origin. A point exactly at the origin is cut only by StrtPln.
                Siml.Cut(StrtPln, new Node3(new Vec3(0, 0, 0)));
                Siml.Cut(EndPln, new Node3(new Vec3(0, 0, 0)));
            }
            // Tags the piece with its source element; PlateSolids and FrameSolids set Elm again on
            // their own results.
            Siml.Elm = frm;
            return Siml;
        }
    }
}
