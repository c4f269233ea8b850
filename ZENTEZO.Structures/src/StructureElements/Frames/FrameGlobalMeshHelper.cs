/*
 * Gathers helpers for frame elements. One pairs the mesh points, model points and index maps of a
 * start section and an end section into a GeneralFeaPlate. Another totals the area of a concrete
 * beam's finite element section regions, and another places a base straight frame in the first
 * slot of a split array. A helper object derives a web hole count from its frame's box hole
 * definition, and two classes hold end release settings. The static classes keep no fields, so
 * nothing is shared between calls.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Curves;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Structures.Models;
using SectionDesigner.ModelingInfo;
using System.Reflection.Emit;

using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.SolidL;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    public static class FrameGlobalMeshHelper
    {
        internal static GeneralFeaPlate[] CreateGlobalPartsFeaModel(Frame frame)
        {
            return null;
        }
        /// <summary>
        /// Arguments reach the plate constructor as the start and end graphic points first, then
        /// the start value and end value of each mesh info property in turn, so each pair of arrays
        /// stays in matched start and end order. Both infos must be non-null, because their members
        /// are read before the plate exists.
        /// </summary>
        private static GeneralFeaPlate CreateGeneralFeaPart(Frame frame, SectionFeMeshInfo startinfo, SectionFeMeshInfo endinfo, FrameEndAxis startaxis, FrameEndAxis endaxis, Vector3d startgrpah, Vector3d endgrpah)
        {
            var part = new GeneralFeaPlate(startgrpah, endgrpah, startinfo.MeshPoints, endinfo.MeshPoints, startinfo.ModelPoints, endinfo.ModelPoints, startinfo.IndexToPoint, endinfo.IndexToPoint);
            return part;


        }

        public static object CreateFeMeshSolid()
        {
            return null;
        }
    }
    public class ColumnBeamRigidZoneCreator
    {
        internal static RigidZoneRegion[] createConcreteColumnBeamZone(ConcreteColumn kolon)
        {
            return null;
        }

        private static void classifybeams(ConcreteColumn kolon, ConcreteBeam[] beams, out double zonelelength2, out double zonelelength3)
        {
            zonelelength2 = 0; zonelelength3 = 0;
        }

        /// <summary>
        /// Adds up the Area of every region returned by GetFeFrameSectionRegions. For example,
        /// regions of 0.12 and 0.03 give 0.15, and an empty array gives 0.
        /// </summary>
        private static double calculatearea(ConcreteBeam beam)
        {
            var feas = beam.GetFeFrameSectionRegions();
            double res = 0;
            for (int i = 0; i < feas.Length; i++)
            {
                // Each region adds its area.
                res += feas[i].Area;
            }
            return res;
        }

        private static RigidZoneRegion createregion(ConcreteColumn kolon, ConcreteBeam beam, NodeSt node, SolidL.Curves.Curves3dBase koloncurve, double height, bool isaxis2)
        {
            return null;
        }
    
    }
    public static class FrameSplitHelper
    {
        public static void SplitForDistances(Structure yapı, Frame[] frames, float[] splitlength)
        {

        }
        public static void SplitForOtherFrames(Structure yapı, Frame[] mainframe, Frame[] bölünecekler)
        {
        }
        private static void splitforpoint(Structure yapı, Frame[] frames, Vector3d[][] splitpoints)
        {
        }
        private static Frame[] createsplitframe(Frame baseframe, Vector3d[] points)
        {
            return null;
        }
        private static Frame[] createsplitframe_curved(Frame baseframe, Vector3d[] points)
        {

            return null;
        }
        /// <summary>
        /// The result has one slot per entry in points, and the base frame is cast to StraightFrame
        /// into slot 0. The cast throws if the frame is some other Frame type, and an empty points
        /// array makes the index into slot 0 throw.
        /// </summary>
        private static Frame[] createsplitframe_linear(Frame baseframe, Vector3d[] points)
        {
            var res = new StraightFrame[points.Length];
            res[0] = (StraightFrame)baseframe;
            return res;

        }

    }
    public static class FrameSolidGraphicPointFinder
    {
        public static void controlsolidcutpos(Frame frame, ref Vector3d pos, bool startnode)
        {
        }
        public static void controlsolidcutpos_düz(Frame frame, ref Vector3d pos, bool startnode)
        {
        }
        private static SolidFace Intersetcsolid_forcut(Solid solid, RayD ray, out double t, out double resdot)
        {
            t = 0; resdot = 0;
            return null;
        }
        public static void controlsolidcutpos_egrisel(Frame frame, ref Vector3d pos, bool startnode)
        {
        }
        private static SolidFace Intersetcsolid_egrisel(Solid solid, ElipsCurve curve, out double t, out double resdot, out RayD ray)
        {
            ray = default;
            t = 0; resdot = 0;
            return null;
        }
    }
    public static class HaunchFrameFeHelper
    {
        public static FrameSectionRegion[] Calculate(Frame frame)
        {
            return null;
        }
    }
    public class CasteelletedFrameHelper
    {
        /// <summary>
        /// Count returned by DelikSayısı when the hole definition is marked as split.
        /// </summary>
        private int splitcount;

        public CasteelletedFrameHelper(Frame frame)
        {
            Frame = frame;
        }
        /// <summary>
        /// The frame whose web hole definition DelikSayısı reads; it can be swapped after
        /// construction.
        /// </summary>
        public Frame Frame { get; set; }
        /// <summary>
        /// Settles the hole count in three cases: a null or empty SplitStep gives 0, a split
        /// definition gives splitcount, and anything else gives 1. For example, a set SplitStep
        /// with IsSplitted false gives 1. Frame, WebWeb and WebWebBoxHoleDefinition must all be
        /// non-null, or reading this throws.
        /// </summary>
        public int DelikSayısı => string.IsNullOrEmpty(Frame.WebWeb.WebWebBoxHoleDefinition.SplitStep) ? 0 : Frame.WebWeb.WebWebBoxHoleDefinition.IsSplitted ? this.splitcount : 1;
        public float[] CalculateFilledregions()
        {
            return null;
        }

        internal Solid CreateGraphicSolidModel(ModelSolidOption option, params Solid[] solidcuts)
        {
            return null;
        }

        internal SolidBrep[] CreateHoleBrepSolids(out Curves3dBase[][] holecurvesall)
        {
            holecurvesall = null;
            return null;
        }

        internal SolidBrep CreateGraphicBrepSolidModel(ModelSolidOption option)
        {
            return null;
        }

        private int[] convertfillindex(int holecount)
        {
            return null;
        }

        private Vector3d[] CalculateFillplatePoints(Vector2d[] holepoints, float startofset, float steplength,  int fillindex, Curve arcinfo, Vector3d startgraphicpoint)
        {
            return null;
        }
        private void calculatesplitandofset(out int splitcount)
        {
            splitcount = 1;
        }
        private SurfaceEntity Create_castellated_entitiy_düz()
        {
            return null;
        }
    }
    public class CurvedFrameHelper
    {
        public CurvedFrameHelper(Frame frame)
        {
            this.ParentFrame = frame;
        }
        public Frame ParentFrame { get; set; }
        private Curve createcurve()
        {
            return null;
        }
        public Frame[] CalculateCurvedFrameParts()
        {
            return null;
        }
    }
    /// <summary>
    /// Keeps a user FrameEndRelease and an automatic FrameEndRelease side by side, together with a
    /// mode flag and a ratio set, each exposed through a plain get and set.
    /// </summary>
    public class FrameEndReleaseSt
    {
        bool _oransalmod;
        FrameEndRelease _userEndRelease;
        FrameEndRelease _automaticEndRelease;
        public FrameEndReleaseSt()
        {
        }

        /// <summary>
        /// Burkulma için bölünsünmü
        /// </summary>
        public bool IsBurkulmaİcinBölünsünmü()
        {
            return true;
        }
        public bool OransalMode { get => _oransalmod; set => _oransalmod = value; }
        public FrameEndRelease UserEndRelease { get => _userEndRelease; set => _userEndRelease = value; }
        public FrameEndRelease AutomaticEndRelease { get => _automaticEndRelease; set => _automaticEndRelease = value; }
        /// <summary>
        /// A public field rather than a property, with no initializer, so it stays null until it is
        /// assigned.
        /// </summary>
        public EndreleaseRatio OransalElastikBağ;
        public FrameEndRelease GetCombineResult()
        {
            return null;
        }
        public FrameEndRelease GetCombineResult(double E, double G, FrameSectionFE feasection, double length)
        {
            return null;
        }

        public FrameEndReleaseSt CreateCopy()
        {
            return null;
        }
    }
    public class EndreleaseRatio
    {
        /// <summary>
        /// Public fields that back the matching properties below; null marks a value as not set.
        /// </summary>
        public float? d1, d2, d3, r1, r2, r3;
        public EndreleaseRatio CreateCopy()
        {
            return null;
        }
        internal void updatevalues(FrameEndRelease values, double E, double G, FrameSectionFE feasection, double length)
        {
        }
        public float?[] GetSeries()
        {
            return null;
        }
        public float? D1 { get => d1; set => d1 = value; }
        public float? D2 { get => d2; set => d2 = value; }
        public float? D3 { get => d3; set => d3 = value; }
        public float? R1 { get => r1; set => r1 = value; }
        public float? R2 { get => r2; set => r2 = value; }
        public float? R3 { get => r3; set => r3 = value; }
        /// <summary>
        /// Each IsSet flag reads HasValue on its field. Setting a flag to false clears the field to
        /// null, while setting it to true changes nothing; a value becomes present only when it is
        /// assigned, so D1 = 0.5f makes IsSetD1 true.
        /// </summary>
        public bool IsSetD1 { get => d1.HasValue; set { if (!value) d1 = null; } }
        public bool IsSetD2 { get => d2.HasValue; set { if (!value) d2 = null; } }
        public bool IsSetD3 { get => d3.HasValue; set { if (!value) d3 = null; } }
        public bool IsSetR1 { get => r1.HasValue; set { if (!value) r1 = null; } }
        public bool IsSetR2 { get => r2.HasValue; set { if (!value) r2 = null; } }
        public bool IsSetR3 { get => r3.HasValue; set { if (!value) r3 = null; } }
    }
}
