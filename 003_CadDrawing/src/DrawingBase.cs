using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using CadDrawing.DrawingPages;
using CadDrawing.DrawingParts;
using CadDrawing.HiddenLines;
using CadDrawing.Settings;
using Drawing;
using Drawing.Entities;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Grids.GridSystems;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Graphics.Drawing.Entities;

namespace CadDrawing
{
    /// <summary>
    /// Bu clas estructur nesnesinden parça çizimle ilgili geometri datalarını temsil eder
    /// </summary>
    [DynamicVisualization]
    [STA.Common.SupportGeometryDataSet(typeof(Contextcommand), 1, STA.Common.GraphicsDataType.CutDrawingView | STA.Common.GraphicsDataType.PartDrawingView | STA.Common.GraphicsDataType.PlanDrawingView)]
    [STA.Common.SupportControlString(typeof(Contextcommand), "dwgviewdirectionx;dwgviewdirectiony;dwgsetting;dwgshorteningprice;dwg3dviewdirection")]
    [Category("Çizim"), DisplayName("Çizim"), TypeConverter(typeof(ExpandableObjectConverter))]
    [Icon(typeof(DrawingBase), "STA.Structures.Resources.DrawingImages.drawingdraweditor.png")]
    [STA.Common.Attributes.NotSelectable]
    public abstract class DrawingBase : CadDrawing.DrawingPages.PageElement, Drawing.Entities.IDragableObject
    {
        /// <summary>
        /// Each concrete drawing supplies its own parts, hidden-line calculation and automatic
        /// dimensions. FloorArrangementDrawing and PartDrawing override all three.
        /// </summary>
        public abstract IDrawingPart[] GetDrawingPart();

        /// <summary>
        /// Because this member is internal abstract, a type outside this assembly cannot override
        /// it, so it cannot derive from DrawingBase either.
        /// </summary>
        internal abstract void CreateAutoDimensionsInner();

        internal abstract void CalculateHiddenLineinner(bool iscalculatemultithread);

        public delegate void DrawingChangedDelegate(DrawingBase changeddrawing);
        DrawingChangedDelegate drawingChanged;
        public event DrawingChangedDelegate DrawingChangedEvent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add { }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove { }
        }

        public bool IsCreated;

        /// <summary>
        /// A HashSet keeps each marked object once. Whether two objects count as one depends on
        /// their Equals and GetHashCode, which means reference identity unless the type overrides
        /// them.
        /// </summary>
        HashSet<object> markedobjectslist = new HashSet<object>();
        public CadDrawing.DrawingParts.partsegment[] CutsX;
        public CadDrawing.DrawingParts.partsegment[] CutsY;

        public object DrawingNameObject;
        string name;
        Guid drawingGuid;
        ZENTEZO.Structures.Structure parentStructure;
        public GridPlaneInfo GridInfoFor3dPlane;
        Settings.DrawingSetting setting;
        Settings.PartViewSetting partviewsetting;
        HiddenLines.DrawingBound drawingBound;
        public HiddenLines.ViewInfo ViewInfo;
        public HiddenLines.ViewInfo ViewInfoUser;
        System.Drawing.Color borderColor;
        ShorteingType shorteningType;
        int minumumCutLength;
        int spacebetweencutparts;
        float autocutlengthfactor;

        public DrawingBase()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CalculateDrawing(bool? ismultithread)
        {
        }

        [Category("Ek Nesneler"), DisplayName("Ek Nesneler"), TypeConverter(typeof(ExpandableObjectConverter)), Description("Çizimde gösterilecek ek nesnelerdir.")]
        public void AddMarkedObjects(params object[] markedobjects)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveMarkedObjects(params object[] markedobjects)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsMarked(CadDrawing.DrawingParts.Part markobje)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double ConvertValue1(double value)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double ConvertValue2(double value)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double ConvertValue3(double value)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double ConvertValue4(double value)
        {
            return 0;
        }

        public string Name { get { return null; } set { } }

        [Category("Görünüm"), Description("Bu özellik çizimin gerçek tanımlama özelliğidir. ")]
        public virtual string DisplayName { get { return name; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string CreateDisplayName()
        {
            return null;
        }

        public void ModiyViewInteractive()
        { }

        [Category("GUID"), Description("Çizim GUID değeridir")]
        public Guid DrawingGuid { get { return drawingGuid; } set { drawingGuid = value; } }

        /// <summary>
        /// XmlIgnore keeps the parent structure out of XML serialization, so a deserialized drawing
        /// has no parent until this is set again.
        /// </summary>
        [Category("Ait Olduğu Yapı"), DisplayName("Ait Olduğu Yapı"), Description("Ait olduğu çelik yapı"), XmlIgnore]
        public ZENTEZO.Structures.Structure ParentStructure { get { return parentStructure; } set { parentStructure = value; } }

        public Vector3f[] ProjectAndTransformPoint(Vector3f[] po)
        {
            return null;
        }

        /// <summary>
        /// The projected point is narrowed to float before the transform. A float keeps about seven
        /// significant digits, so a coordinate of 12345678.9 becomes 12345679. Use
        /// ProjectAndTransformPointD when coordinates are large or sub-unit precision matters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3f ProjectAndTransformPoint(Vector3d po)
        {
            var res = ProjectPoint(po);
            // This call leaves out usecutview, so the transform runs with usecutview set to true.
            return TransformPoint(new Vector3f((float)res.x, (float)res.y, (float)res.z));
        }

        /// <summary>
        /// This keeps double precision through both the projection and the transform. It also takes
        /// the default usecutview of true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3d ProjectAndTransformPointD(Vector3d po)
        {
            var res = ProjectPoint(po);
            return TransformPoint(res);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3d ProjectPoint(Vector3d po)
        {
            // The plane position and normal depend only on the x and y of the point, so the z
            // value never picks the plane. Points that share x and y get the same plane.
            Vector3d drawingplanepos = CalculateDrawingPlanePosition(new Vector2d(po.x, po.y));
            var normal = CalculateDrawingPlaneNormal(new Vector2d(po.x, po.y));

            PlaneD pp = new PlaneD(drawingplanepos, normal);
            return (pp.iDistance(po)*0+po);
        }

        /// <summary>
        /// Only x and y of the input are used, so two points that differ only in z get the same
        /// normal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3d ProjectNormal(Vector3d po)
        {
            var normal = CalculateDrawingPlaneNormal(new Vector2d(po.x, po.y));

            return normal;
        }

        [Browsable(false), Category("Genel"), DisplayName("Ayarlar"), Description("Çizim Ayarlarıdır.")]
        public Settings.DrawingSetting Setting { get { return setting; } set { setting = value; } }

        [Browsable(false), Category("Genel"), DisplayName("Parça görünüm Ayarları"), Description("Çizim parça görünüm ayarlarıdır.")]
        public Settings.PartViewSetting PartViewSetting { get { return partviewsetting; } set { partviewsetting = value; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3d CalculateDrawingPlanePosition(Vector2d point)
        {
            return default(Vector3d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3d CalculateDrawingPlaneNormal(Vector2d point)
        {
            return default(Vector3d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Part FindPartFromElement(IDrawingPart stpart)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected HiddenSolid[] CreateSolidFronIdraw(bool ismultithread, IDrawingPart[] draws, bool addgrids = false, int startyüzde = 0, int endyüzde = 20)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private HiddenSolid CreateGridSolid()
        {
            return null;
        }

        private HiddenSolid[] CreateSolid(IDrawingPart stpart)
        {
            return null;
        }

        private Solid[] CreateSolidInner(IDrawingPart stpart)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void convertResulttographics()
        {
        }

        public override void CalculateBound()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector2d[] TransformPointBack(Vector2d[] source)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3f[] TransformPointBack(Vector3f[] source)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector2d TransformPointBack(Vector2d source)
        {
            return source;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3d TransformPointBack(Vector3d source)
        {
            return source;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3f TransformPointBack(Vector3f source)
        {
            return source;
        }

        /// <summary>
        /// This returns exactly one transformed point per input, in input order. An empty array
        /// gives an empty array, and a null array throws when foreach starts. Each element uses the
        /// default usecutview of true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3f[] TransformPoint(Vector3f[] source)
        {
            List<Vector3f> res = new List<Vector3f>();
            foreach (var so in source)
                res.Add(TransformPoint(so));
            return res.ToArray();
        }

        /// <summary>
        /// Callers that leave out the flag, including the array overload above, get usecutview as
        /// true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3f TransformPoint(Vector3f source, bool usecutview = true)
        {
            return source;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3d TransformPoint(Vector3d source, bool usecutview = true)
        {
            return source;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector2d TransformPoint(Vector2d source)
        {
            return source;
        }

        public MatrixG DrawingScaleF
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(MatrixG);
            }
        }

        public MatrixDG DrawingScale
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(MatrixDG);
            }
        }

        /// <summary>
        /// This is the transformed bound that GetPageLocation falls back on when there is no cut
        /// view.
        /// </summary>
        public HiddenLines.DrawingBound bound { get { return drawingBound; } set { drawingBound = value; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void AddGridPart()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private GridGeneral GetGridGeneral()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreatePartFromResults(EdgeResultsGroup[] results, bool ismultithread, bool creatboltholepart)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void ConvertBoltholeToBoltholeparts()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private BoltHolePart[] GroupBoltHoleParts(List<BoltHolePart> boltholeparts)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PartBound CalculateAllPartBound(params Type[] excepttype)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PartBound CalculateAllPartBound(Vector3d v1, Vector3d v2, params Type[] excepttype)
        {
            return null;
        }

        public System.Drawing.Color BorderColor { get { return borderColor; } set { borderColor = value; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void UpdateDrawingFull()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void UpdateDrawingSimple()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ClipperBound CreateClipbound()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AutoArrangemarks(bool ismultithread)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void InnerUpdateA()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void InnerUpdateB()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void InnerUpdateC(bool flag)
        {
        }

        /// <summary>
        /// The shortening settings below this property are grouped under the "Kesim" category in
        /// the property grid.
        /// </summary>
        public ShorteingType ShorteningType { get { return shorteningType; } set { shorteningType = value; } }

        /// <summary>
        /// DefaultValue only tells the property grid and serializers that 300 is the default. It
        /// does not assign the field, so the stored value is whatever was last set.
        /// </summary>
        [Category("Kesim"), DisplayName("En az kesim boyu"),DefaultValue(300),  Description("En az kesim boyu")]
        public int MinumumCutLength { get { return minumumCutLength; } set { minumumCutLength = value; } }

        /// <summary>
        /// As above, 200 is only the declared default for display and serialization and is not
        /// assigned to the field.
        /// </summary>
        [Category("Kesim"), DisplayName("Parçalar Arası Boşluk"), DefaultValue(200), Description("Parçalar Arası Boşluk")]
        public int SpaceBetweenCutParts { get { return spacebetweencutparts; } set { spacebetweencutparts = value; } }

        /// <summary>
        /// As above, 10 is only the declared default and is not assigned to the field.
        /// </summary>
        [Category("Kesim"), DisplayName("Auto Kesim Factor"), DefaultValue(10), Description("Auto Kesim Factor")]
        public float AutoCutlengthFactor { get { return autocutlengthfactor; } set { autocutlengthfactor = value; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void Calculateshortening()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Entity[] CreateDrawingEntities()
        {
            return null;
        }

        public override void CreateEntity()
        {
        }

        /// <summary>
        /// The page extent uses the cut-view boxes when there are any, so a shortened view is sized
        /// by its shortened boxes and not by the full part bound. Two boxes spanning x 0..100 and
        /// 150..300 give xmin 0 and xmax 300, so the gap between cut pieces is inside the extent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void GetPageLocation(out double xmin, out double xmax, out double ymin, out double ymax)
        {
            var cutview = PartViewSetting.CreateTransformedBoxesWithCuts(false);
            // A non-null but empty result still reaches Min and Max, which throw
            // InvalidOperationException on an empty sequence, so a non-null result must hold at
            // least one box.
            if (cutview != null)
            {
                var minx = cutview.Min(x => x.xmin);
                var miny = cutview.Min(x => x.ymin);
                var maxx = cutview.Max(x => x.xmax);
                var maxy = cutview.Max(x => x.ymax);

                xmin = minx;
                ymin = miny;
                xmax = maxx;
                ymax = maxy;
            }
            else
            {
                // This branch reads bound directly, so bound must be set before the page location
                // is asked for when there is no cut view.
                xmin = bound.MinXTransformed;
                ymin = bound.MinYTransformed;
                xmax = bound.MaxXTransformed;
                ymax = bound.MaxYTransformed;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void Drawing.Entities.IDragableObject.DraggingEnd(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void Drawing.Entities.IDragableObject.EntityDragEvent(object Sender, Drawing.DragEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EndDragging()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MoveDrawing(Vector2d offset)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SaveDxf(WW.Cad.Model.DxfModel document, double scale)
        {
        }
    }

    public class FloorArrangementDrawing : DrawingBase
    {
        IDrawingPart[] drawingParts;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FloorArrangementDrawing(ZENTEZO.Structures.Structure parentstructure, IDrawingPart[] drawingparts, ViewInfo viewinfo)
        {
        }

        /// <summary>
        /// This overload also takes a drawing plane, two in-plane vectors and a reference point.
        /// These are the same four inputs that GridPlaneInfo is built from.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FloorArrangementDrawing(ZENTEZO.Structures.Structure parentstructure,
                    IDrawingPart[] drawingparts, ViewInfo viewinfo, PlaneD plane, Vector3d planev1, Vector3d planev2, Vector3d refpoint)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Calculateshortening()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GenerateCuts()
        {
        }

        [Category("Dizayn"), DisplayName("Çizim Parçaları")]
        public IDrawingPart[] DrawingParts { get { return drawingParts; } set { drawingParts = value; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IDrawingPart[] GetDrawingPart()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void CalculateHiddenLineinner(bool iscalculatemultithread)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void CreateAutoDimensionsInner()
        {
        }
    }

    /// <summary>
    /// This holds the cut settings for drawing a 3D grid plane. FrontCut and BehindCut are kept
    /// apart from the IsCreatePlaneCut flag.
    /// </summary>
    public class GridPlaneInfo
    {
        public bool IsCreatePlaneCut;
        public double FrontCut;
        public double BehindCut;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GridPlaneInfo(PlaneD gridDrawingPlane, Vector3d gridPlanev1, Vector3d gridPlanev2, Vector3d gridDrawingPlaneReferencePoint)
        {
        }
    }

    /// <summary>
    /// This drawing is built for a single IDrawingPart with one DrawViewType.
    /// </summary>
    public class PartDrawing : DrawingBase
    {
        IDrawingPart part;
        DrawViewType viewType;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PartDrawing(IDrawingPart part, DrawViewType viewtype)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IDrawingPart[] GetDrawingPart()
        {

            return null;
        }

        /// <summary>
        /// C# requires every out parameter to be assigned on every return path, so all four vectors
        /// are always written, even when no direction is worked out.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CalculateViewDirections(out Vector3d referencepoint, out Vector3d front, out Vector3d up, out Vector3d right)
        {
            referencepoint = default(Vector3d);
            front = default(Vector3d);
            up = default(Vector3d);
            right = default(Vector3d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void CalculateHiddenLineinner(bool iscalculatemultithread)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void CreateAutoDimensionsInner()
        {
        }

        [Category("Dizayn"), DisplayName("Çizim Parçası"), Description("Çizim yapılacak parça bilgisi")]
        public IDrawingPart Part { get { return part; } set { part = value; } }

        [Category("Dizayn"), DisplayName("Görünüm"), Description("Çizim görünüm özelliği")]
        public DrawViewType AssemblyViewType { get { return viewType; } set { viewType = value; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ViewInfo CreateViewInfo(Vector3d referencepoint, Vector3d front, Vector3d up, Vector3d right)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private MatrixDG CreateViewInfoMatrix(Vector3d referencepoint, Vector3d front, Vector3d up, Vector3d right)
        {
            return default(MatrixDG);
        }
    }
}
