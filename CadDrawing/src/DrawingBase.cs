using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using CadDrawing.DrawingPages;
using CadDrawing.CadEntities;
using CadDrawing.CadEntities.Markers;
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
    [Category("Çizim"), DisplayName("Çizim"), TypeConverter(typeof(ExpandableObjectConverter))]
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
            add { drawingChanged += value; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove { drawingChanged -= value; }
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
            Setting = Settings.SettingManager.GeneralDrawingSetting.CreateCopy();
            Setting.ParentDrawing = this;
            PartViewSetting = new Settings.PartViewSetting { ParentDrawing = this, isshowhiddenline = Settings.SettingManager.GeneralPartViewSetting.isshowhiddenline };
            minumumCutLength = 300;
            spacebetweencutparts = 200;
            autocutlengthfactor = 10;
            Scale = 1;
            drawingGuid = Guid.NewGuid();
            StaStructureEvents.StaStructurePropertyChanged += StaStructurePropertyChanged;
        }

        /// <summary>
        /// A change of a part this drawing shows, or of the drawing's own parts list, marks the
        /// drawing for working out again.
        /// </summary>
        public void StaStructurePropertyChanged(object sender, string propertyname, object value)
        {
            if (sender == this || (sender is IDrawingPart part && (GetDrawingPart()?.Contains(part) ?? false)))
                isrecalculate = true;
        }

        /// <summary>
        /// The drawing this one is a child page (a detail) of.
        /// </summary>
        public DrawingBase Parent;

        /// <summary>
        /// A drawing of the given structure; the naming source (an assembly, a detail, parts) gives
        /// the drawing its name.
        /// </summary>
        public DrawingBase(ZENTEZO.Structures.Structure structure, object namingsource) : this()
        {
            parentStructure = structure;
            Namingitem = namingsource;
        }

        /// <summary>
        /// Model lengths (mm) times this are drawing lengths (millimetres).
        /// </summary>
        public const double ModelToMilimeter = 1;

        /// <summary>
        /// The view: the direction looked along, the screen's up and right, and the point the view
        /// is measured from. The constructors of the drawings set them.
        /// </summary>
        public Vector3d FrontDirection, UpDirection, RightDirection, PlaneReferencePoint;
        public object Namingitem;
        public ZENTEZO.Structures.Structure Structure => ParentStructure;
        /// <summary>
        /// Detail views made from this drawing.
        /// </summary>
        public List<DrawingBase> ChildPages = new List<DrawingBase>();
        /// <summary>
        /// The hidden-line results of the parts, and the parts made from them.
        /// </summary>
        protected EdgeResults.PartResult[] parteresult;

        /// <summary>
        /// The view directions of the drawn parts: for an assembly its main part's axes, the
        /// reference point the corner of all parts' box.
        /// </summary>
        public void CalculateViewDirections(out Vector3d referencepoint, out Vector3d front, out Vector3d up, out Vector3d right)
        {
            var parts = GetDrawingPart();
            if (Namingitem is DrawingAssembly assembly)
                assembly.CalculateViewDirections(out referencepoint, out front, out up, out right);
            else
            {
                front = new Vector3d(0, 0, -1);
                up = new Vector3d(0, 1, 0);
                right = new Vector3d(1, 0, 0);
                referencepoint = Vector3d.Zero;
            }
            var points = parts.SelectMany(p => p.GetTechDrawingSolid(DrawingSolidOption.TechDrawing) ?? new Solid[0]).SelectMany(s => s.Faces.SelectMany(fc => fc.Bound.Points)).ToArray();
            if (points.Length > 0)
            {
                var view = new ViewInfo { Front = front, Up = up, Right = right, Referencepoint = Vector3d.Zero };
                var proj = view.ProjectNew(points);
                referencepoint = view.UnProject(new Vector3d(proj.Min(p => p.x), proj.Min(p => p.y), proj.Min(p => p.z)));
            }
        }

        /// <summary>
        /// A view of the part along the given direction, the model's Z (else Y) up on it; the
        /// reference point the corner of the part's box in that view.
        /// </summary>
        protected void CalculateViewDirections(IDrawingPart part, Vector3d viewvector, out Vector3d referencepoint, out Vector3d front, out Vector3d right, out Vector3d up)
        {
            front = viewvector.Normalize();
            var vertical = System.Math.Abs(front.z) > 0.999 ? new Vector3d(0, 1, 0) : new Vector3d(0, 0, 1);
            up = (vertical - front * vertical.Dot(front)).Normalize();
            right = Vector3d.Cross(front, up).Normalize();
            var view = new ViewInfo { Front = front, Up = up, Right = right, Referencepoint = Vector3d.Zero };
            var points = (part.GetTechDrawingSolid(DrawingSolidOption.TechDrawing) ?? new Solid[0]).Where(s => s.Faces != null).SelectMany(s => s.Faces.SelectMany(fc => fc.Bound.Points)).Select(view.ProjectNew).ToArray();
            referencepoint = points.Length == 0 ? Vector3d.Zero : view.UnProject(new Vector3d(points.Min(p => p.x), points.Min(p => p.y), points.Min(p => p.z)));
        }

        /// <summary>
        /// Works out the visible and hidden edges of the parts' solids in this drawing's view, makes
        /// the drawing's parts from them and gives their results.
        /// </summary>
        protected void CalculateHiddenLine(IDrawingPart[] parts, bool ismultithread, out EdgeResults.PartResult[] results)
        {
            var solids = CreateSolidFronIdraw(ismultithread, parts);
            var calculator = new HiddenLineCalculator(solids, ViewInfo, true);
            var groups = calculator.Calculate(ismultithread);
            CreatePartFromResults(groups, ismultithread, true);
            results = drawingparts.Select(p => p.HiddenSurfResult).ToArray();
        }

        /// <summary>
        /// The results of this drawing's parts inside the bound (view coordinates); the bound of
        /// all parts comes back in allbound.
        /// </summary>
        public EdgeResults.PartResult[] CalculateResult(DrawingBound bound, bool ismultithread, out DrawingBound allbound)
        {
            if (!IsCreated)
                CalculateDrawing(ismultithread);
            allbound = DrawingBound.CreateFromPoints(drawingparts.SelectMany(p => p.HiddenSurfResult.Edges).SelectMany(e => new[] { e.P1, e.P2 }));
            return drawingparts.Select(p => p.HiddenSurfResult.Clip(bound)).Where(r => r != null).ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CalculateDrawing(bool? ismultithread)
        {
            // The view, then the parts' visible and hidden lines, the shortening of long parts,
            // the bound on the page, the dimensions and the marks.
            ViewInfo = new HiddenLines.ViewInfo { Front = FrontDirection, Up = UpDirection, Right = RightDirection, Referencepoint = PlaneReferencePoint };
            drawingparts.Clear();
            CalculateHiddenLineinner(ismultithread ?? false);
            Calculateshortening();
            CalculateBound();
            CreateAutoDimensionsInner();
            AutoArrangemarks(ismultithread ?? false);
            IsCreated = true;
            drawingChanged?.Invoke(this);
        }

        [Category("Ek Nesneler"), DisplayName("Ek Nesneler"), TypeConverter(typeof(ExpandableObjectConverter)), Description("Çizimde gösterilecek ek nesnelerdir.")]
        public void AddMarkedObjects(params object[] markedobjects)
        {
            foreach (var item in markedobjects)
                markedobjectslist.Add(item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveMarkedObjects(params object[] markedobjects)
        {
            foreach (var item in markedobjects)
                markedobjectslist.Remove(item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsMarked(CadDrawing.DrawingParts.Part markobje)
        {
            // With no objects chosen every markable part is marked.
            return markedobjectslist.Count == 0 || markedobjectslist.Contains(markobje.Drawingpart);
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

        public string Name { get { return name ?? CreateDisplayName(); } set { name = value; } }

        [Category("Görünüm"), Description("Bu özellik çizimin gerçek tanımlama özelliğidir. ")]
        public virtual string DisplayName { get { return Name; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string CreateDisplayName()
        {
            return Namingitem?.ToString() ?? GetType().Name;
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
            return po.Select(p => ProjectAndTransformPoint(new Vector3d(p.x, p.y, p.z))).ToArray();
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
            return (pp.Normal * (pp.iDistance(po)*0)+po);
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
            // The model point on the drawing plane under the drawing point.
            return TransformPointBack(new Vector3d(point.x, point.y, 0));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3d CalculateDrawingPlaneNormal(Vector2d point)
        {
            return FrontDirection;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Part FindPartFromElement(IDrawingPart stpart)
        {
            return drawingparts.FirstOrDefault(p => p.Drawingpart == stpart);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected HiddenSolid[] CreateSolidFronIdraw(bool ismultithread, IDrawingPart[] draws, bool addgrids = false, int startyüzde = 0, int endyüzde = 20)
        {
            var solids = new ConcurrentBag<(int, HiddenSolid[])>();
            draws = draws.Concat(HoleBolts(draws)).ToArray();
            if (ismultithread)
                System.Threading.Tasks.Parallel.For(0, draws.Length, i => solids.Add((i, CreateSolid(draws[i]))));
            else
                for (int i = 0; i < draws.Length; i++)
                    solids.Add((i, CreateSolid(draws[i])));
            var list = solids.OrderBy(s => s.Item1).SelectMany(s => s.Item2).ToList();
            if (addgrids)
            {
                var grid = CreateGridSolid();
                if (grid != null)
                    list.Add(grid);
            }
            return list.ToArray();
        }

        /// <summary>
        /// The bolts whose holes go through the parts drawn: the members' bolts that hole them,
        /// the plates' connection bolts and anchors that join them, those of each part of a group.
        /// </summary>
        static IDrawingPart[] HoleBolts(IDrawingPart[] draws)
        {
            return draws.SelectMany(d => d is DrawingPartGroup group ? HoleBolts(group.Parts)
                : d is ZENTEZO.Structures.StructureElements.StructureElement element ? element.StructureElementDetails.SelectMany(c => c.Connectors).OfType<ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltConnector>().Where(b => b.HoledStructureElements?.Contains(element) == true).Cast<IDrawingPart>()
                : d is ZENTEZO.Structures.Connections.ConnectionParts.Part part && part.ParentConnection != null ? part.ParentConnection.Connectors.OfType<ZENTEZO.Structures.Connections.Connectors.BoltAnchorBase>().Where(b => b.ConnectedPart?.Contains(part) == true).Cast<IDrawingPart>()
                : new IDrawingPart[0]).Distinct().ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private HiddenSolid CreateGridSolid()
        {
            // The grid lines of the structure, as edges only.
            var grids = GetGridGeneral();
            // Each grid line at the foot of the structure and at the top of each story.
            var levels = new List<double> { 0 };
            double level = 0;
            foreach (var story in grids?.Stories ?? new ZENTEZO.Structures.Grids.Story[0])
                levels.Add(level += story.StoryHeight);
            // A grid line seen end on (in an elevation across it) also up from the lowest level to the highest.
            var points = (grids?.Grids ?? new ZENTEZO.Structures.Grids.Grid[0]).OfType<ZENTEZO.Structures.Grids.GridLine>()
                .SelectMany(g => levels.SelectMany(z => new[] { new Vector3d(g.FirstPoint, z), new Vector3d(g.SecontPoint, z) })
                    .Concat(Math.Abs(new Vector3d(g.Direction, 0).Dot(FrontDirection)) > 0.999 ? new[] { new Vector3d(g.FirstPoint, levels.Min()), new Vector3d(g.FirstPoint, levels.Max()) } : new Vector3d[0])).ToArray();
            // Lines that fall on one another in this view (parallel grid lines of an elevation at
            // one level) are drawn once.
            (double, double) seen(Vector3d p) => (Math.Round(p.Dot(RightDirection), 3), Math.Round(p.Dot(UpDirection), 3));
            (double, double, double, double) line(int i)
            {
                var (a, b) = (seen(points[2 * i]), seen(points[2 * i + 1]));
                return a.CompareTo(b) <= 0 ? (a.Item1, a.Item2, b.Item1, b.Item2) : (b.Item1, b.Item2, a.Item1, a.Item2);
            }
            points = Enumerable.Range(0, points.Length / 2).GroupBy(line)
                .SelectMany(g => new[] { points[2 * g.First()], points[2 * g.First() + 1] }).ToArray();
            if (points.Length == 0)
                return null;
            return new HiddenSolid(points, grids) { IsNotUseForOther = true };
        }

        private HiddenSolid[] CreateSolid(IDrawingPart stpart)
        {
            return CreateSolidInner(stpart).Where(s => s != null && s.Faces != null && s.Faces.Length > 0).Select(s =>
            {
                // Faces that enclose no area (no triangles) are left out.
                if (!s.Faces.All(IsAreaFace))
                    s = new Solid(s.Faces.Where(IsAreaFace).ToArray()) { ParentObject = s.ParentObject };
                // Solids of a group of parts say which part they belong to; the others belong to
                // the part drawn.
                if (s.ParentObject == null)
                    s.ParentObject = stpart;
                return new HiddenSolid(s, bound) { HiddenLineExceptType = s.HiddenLineExceptType ?? new Type[0], HiddenLineTestType = s.HiddenLineTestType };
            }).Where(h => h.faces.Length > 0).ToArray();
        }

        static bool IsAreaFace(SolidFace face)
        {
            if (face.Bound?.Points == null || face.Bound.Points.Distinct().Count() < 3)
                return false;
            try
            {
                return face.Triangles?.Indices?.Length >= 3;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        private Solid[] CreateSolidInner(IDrawingPart stpart)
        {
            return stpart.GetTechDrawingSolid(DrawingSolidOption.TechDrawing) ?? new Solid[0];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void convertResulttographics()
        {
            foreach (var part in drawingparts)
                part.CreateEntity();
        }

        public override void CalculateBound()
        {
            // The extent of all parts' lines, in view coordinates and (Transformed) on the drawing.
            var edges = drawingparts.SelectMany(p => p.HiddenSurfResult.Edges).ToArray();
            if (edges.Length == 0)
            {
                bound = new DrawingBound();
                return;
            }
            var b = DrawingBound.CreateFromPoints(edges.SelectMany(e => new[] { e.P1, e.P2 }));
            var drawn = edges.SelectMany(e => new[] { TransformPoint(new Vector2d(e.P1.x, e.P1.y)), TransformPoint(new Vector2d(e.P2.x, e.P2.y)) }).ToArray();
            b.MinXTransformed = drawn.Min(p => p.x); b.MaxXTransformed = drawn.Max(p => p.x);
            b.MinYTransformed = drawn.Min(p => p.y); b.MaxYTransformed = drawn.Max(p => p.y);
            bound = b;
            minx = b.MinXTransformed; maxx = b.MaxXTransformed; miny = b.MinYTransformed; maxy = b.MaxYTransformed;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector2d[] TransformPointBack(Vector2d[] source)
        {
            return source.Select(TransformPointBack).ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3f[] TransformPointBack(Vector3f[] source)
        {
            return source.Select(TransformPointBack).ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector2d TransformPointBack(Vector2d source)
        {
            // Drawing millimetres back to view coordinates, undoing the shortening.
            return new Vector2d(UnCutX(source.x) / ModelToMilimeter, UnCutY(source.y) / ModelToMilimeter);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3d TransformPointBack(Vector3d source)
        {
            // A drawing point (its z the depth in millimetres) back to the model point.
            var v = TransformPointBack(new Vector2d(source.x, source.y));
            return ViewInfo.UnProject(new Vector3d(v.x, v.y, source.z / ModelToMilimeter));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3f TransformPointBack(Vector3f source)
        {
            var p = TransformPointBack(new Vector3d(source.x, source.y, source.z));
            return new Vector3f((float)p.x, (float)p.y, (float)p.z);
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
            var p = TransformPoint(new Vector3d(source.x, source.y, source.z), usecutview);
            return new Vector3f((float)p.x, (float)p.y, (float)p.z);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3d TransformPoint(Vector3d source, bool usecutview = true)
        {
            // A model point on the drawing: its view coordinates in millimetres, long parts
            // shortened when usecutview is set; z is the depth.
            var v = ViewInfo.ProjectNew(source);
            double x = v.x * ModelToMilimeter, y = v.y * ModelToMilimeter;
            if (usecutview)
            {
                x = CutX(x);
                y = CutY(y);
            }
            return new Vector3d(x, y, v.z * ModelToMilimeter);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector2d TransformPoint(Vector2d source)
        {
            // A point in view coordinates on the drawing, shortened.
            return new Vector2d(CutX(source.x * ModelToMilimeter), CutY(source.y * ModelToMilimeter));
        }

        /// <summary>
        /// A drawing coordinate with the cut-out ranges of the shortening taken out: the kept
        /// segments follow each other with the space between cut parts.
        /// </summary>
        double CutX(double x) => Cut(CutsX, x);

        /// <summary>
        /// A line given in view coordinates, on the drawing: the pieces of it in the kept ranges
        /// of the shortening (the whole line when nothing is shortened).
        /// </summary>
        public IEnumerable<(Vector2d, Vector2d)> SplitAtCuts(Vector2d p1, Vector2d p2)
        {
            Vector2d a = p1 * ModelToMilimeter, b = p2 * ModelToMilimeter;
            var ts = new List<double> { 0, 1 };
            foreach (var (cuts, ca, cb) in new[] { (CutsX, a.x, b.x), (CutsY, a.y, b.y) })
                if (cuts != null && ca != cb)
                    foreach (var c in cuts)
                        foreach (var edge in new[] { c.Start, c.End })
                        {
                            double t = (edge - ca) / (cb - ca);
                            if (t > 0 && t < 1)
                                ts.Add(t);
                        }
            ts.Sort();
            for (int i = 0; i + 1 < ts.Count; i++)
            {
                if (ts[i + 1] - ts[i] < 1e-12)
                    continue;
                var mid = Vector2d.Lerp(a, b, (ts[i] + ts[i + 1]) / 2);
                if (IsCutOut(CutsX, mid.x) || IsCutOut(CutsY, mid.y))
                    continue;
                var s = Vector2d.Lerp(a, b, ts[i]);
                var e = Vector2d.Lerp(a, b, ts[i + 1]);
                yield return (new Vector2d(CutX(s.x), CutY(s.y)), new Vector2d(CutX(e.x), CutY(e.y)));
            }
        }

        static bool IsCutOut(partsegment[] cuts, double c)
        {
            if (cuts == null || cuts.Length == 0)
                return false;
            for (int i = 1; i < cuts.Length; i++)
                if (c > cuts[i - 1].End && c < cuts[i].Start)
                    return true;
            return false;
        }
        double CutY(double y) => Cut(CutsY, y);
        double UnCutX(double x) => UnCut(CutsX, x);
        double UnCutY(double y) => UnCut(CutsY, y);

        static double Cut(partsegment[] cuts, double c)
        {
            if (cuts == null || cuts.Length == 0)
                return c;
            double shift = 0;
            for (int i = 0; i < cuts.Length; i++)
            {
                if (i > 0)
                {
                    // A point in a cut-out range goes proportionally into the space left for it.
                    double gap = cuts[i].spacebetweencutparts, removed = cuts[i].Start - cuts[i - 1].End;
                    if (c < cuts[i].Start)
                        return cuts[i - 1].End - shift + (c - cuts[i - 1].End) * gap / removed;
                    shift += removed - gap;
                }
                if (c <= cuts[i].End || i == cuts.Length - 1)
                    return c - shift;
            }
            return c - shift;
        }

        static double UnCut(partsegment[] cuts, double c)
        {
            if (cuts == null || cuts.Length == 0)
                return c;
            double shift = 0;
            for (int i = 0; i < cuts.Length; i++)
            {
                if (i > 0)
                {
                    double gap = cuts[i].spacebetweencutparts, removed = cuts[i].Start - cuts[i - 1].End;
                    double gapstart = cuts[i - 1].End - shift;
                    if (c < gapstart + gap)
                        return cuts[i - 1].End + (c - gapstart) * removed / gap;
                    shift += removed - gap;
                }
                if (c <= cuts[i].End - shift || i == cuts.Length - 1)
                    return c + shift;
            }
            return c + shift;
        }

        public MatrixG DrawingScaleF
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var m = DrawingScale;
                return new MatrixG
                {
                    m00 = (float)m.row0.x, m11 = (float)m.row1.y, m22 = (float)m.row2.z, m33 = 1,
                    m30 = (float)m.row3.x, m31 = (float)m.row3.y
                };
            }
        }

        /// <summary>
        /// Drawing millimetres to page millimetres: the drawing scale, then the drawing's place on
        /// the page.
        /// </summary>
        public MatrixDG DrawingScale
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new MatrixDG
                {
                    row0 = new Vector4d(Scale, 0, 0, 0),
                    row1 = new Vector4d(0, Scale, 0, 0),
                    row2 = new Vector4d(0, 0, Scale, 0),
                    row3 = new Vector4d(OfsetToPage.x, OfsetToPage.y, 0, 1)
                };
            }
        }

        /// <summary>
        /// This is the transformed bound that GetPageLocation falls back on when there is no cut
        /// view.
        /// </summary>
        public HiddenLines.DrawingBound bound { get { return drawingBound; } set { drawingBound = value; } }

        /// <summary>
        /// What the drawing is tied to by its connectors (the connectors to other drawings).
        /// </summary>
        public object tag;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void AddGridPart()
        {
            // The grid lines seen in this view, as a part of their own.
            var solid = CreateGridSolid();
            if (solid == null)
                return;
            var calculator = new HiddenLineCalculator(new[] { solid }, ViewInfo);
            foreach (var group in calculator.Calculate(false))
                drawingparts.Add(new GridPart(group, this));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ZENTEZO.Structures.Grids.GridSystem GetGridGeneral()
        {
            return ParentStructure?.AksSystem;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreatePartFromResults(EdgeResultsGroup[] results, bool ismultithread, bool creatboltholepart)
        {
            // One drawing part for each model part, of the kind the model part is.
            foreach (var result in results)
            {
                if (result.isadded)
                    continue;
                result.isadded = true;
                Part part;
                switch (result.ParentObject)
                {
                    case ZENTEZO.Structures.StructureElements.Frames.Frame _:
                        part = new FramePart(result, this);
                        break;
                    case ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate _:
                        part = new PlatePart(result, this);
                        break;
                    case ZENTEZO.Structures.Connections.Connectors.AnchorBolts.AnchorBolt _:
                        part = new AnchorPart(result, this);
                        break;
                    case ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltConnector _:
                        part = new BoltPart(result, this);
                        break;
                    case ZENTEZO.Structures.Connections.Connectors.Welds.Weld _:
                        part = new WeldDrawingPart(result, this);
                        break;
                    case ZENTEZO.Structures.ConcreteRebar.RebarBase _:
                        part = new RebarPart(result, this);
                        break;
                    case ZENTEZO.Structures.Connections.ConnectionParts.IContainFrameElement _:
                        part = new FrameConElementPart(result, this);
                        break;
                    default:
                        part = new PartGeneral(result, this);
                        break;
                }
                drawingparts.Add(part);
            }
            if (creatboltholepart)
                ConvertBoltholeToBoltholeparts();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void ConvertBoltholeToBoltholeparts()
        {
            // Bolts drawn as holes: each bolt's lines become the hole part of the part it goes
            // through, grouped by that part.
            if (Setting.BoltViewOpt != BoltViewOption.AddBoltHole)
                return;
            var holes = new List<BoltHolePart>();
            foreach (var bolt in drawingparts.OfType<BoltPart>().ToArray())
            {
                drawingparts.Remove(bolt);
                var main = drawingparts.Where(p => !(p is BoltPart) && p.PartBound != null && bolt.PartBound != null
                    && p.PartBound.Left <= bolt.PartBound.Right && bolt.PartBound.Left <= p.PartBound.Right
                    && p.PartBound.Bottom <= bolt.PartBound.Top && bolt.PartBound.Bottom <= p.PartBound.Top).FirstOrDefault();
                holes.Add(new BoltHolePart(new EdgeResultsGroup { ParentObject = bolt.Bolt, Results = bolt.HiddenSurfResult.Edges.ToList() }, this) { MainPart = main, HoleParent = bolt.Bolt, HoleEdges = bolt.HiddenSurfResult.Edges });
            }
            drawingparts.AddRange(GroupBoltHoleParts(holes));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private BoltHolePart[] GroupBoltHoleParts(List<BoltHolePart> boltholeparts)
        {
            // Holes of one bolt group in one part make one hole part.
            return boltholeparts.GroupBy(h => (h.MainPart, h.HoleParent)).Select(g =>
            {
                var first = g.First();
                if (g.Count() > 1)
                    first.HoleEdges = g.SelectMany(h => h.HoleEdges).ToArray();
                return first;
            }).ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PartBound CalculateAllPartBound(params Type[] excepttype)
        {
            return PartBound.Combine(drawingparts.Where(p => !excepttype.Contains(p.GetType())).Select(p => p.PartBound).Where(b => b != null).ToArray());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PartBound CalculateAllPartBound(Vector3d v1, Vector3d v2, params Type[] excepttype)
        {
            return PartBound.Combine(drawingparts.Where(p => !excepttype.Contains(p.GetType())).Select(p => p.calculateBound(v1, v2)).Where(b => b != null).ToArray());
        }

        public System.Drawing.Color BorderColor { get { return borderColor; } set { borderColor = value; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void UpdateDrawingFull()
        {
            CalculateDrawing(ParentPage?.IsCalculateMultithread);
            CreateEntity();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void UpdateDrawingSimple()
        {
            CalculateBound();
            CreateEntity();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ClipperBound CreateClipbound()
        {
            return new ClipperBound { Left = bound.MinXTransformed, Right = bound.MaxXTransformed, Bottom = bound.MinYTransformed, Top = bound.MaxYTransformed };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AutoArrangemarks(bool ismultithread)
        {
            // A mark for each markable part shown, set above or below the drawing beside the part
            // so that the marks do not overlap.
            foreach (var old in CadEntities.OfType<PartMarker>().ToArray())
                RemoveCadEntities(old);
            var b = CreateClipbound();
            double textheight = DefaultValues.textScale * 3.5;
            var placed = new List<CadEntitiesBound>();
            foreach (var part in drawingparts.Where(p => p.Ismarkable() && p.IsShowMark && IsMarked(p)))
            {
                // Bolts, anchors and holes are marked by their count and size.
                PartMarker mark = part is BoltPart ? new BoltMarker() : part is AnchorPart ? new AnchorMarker() : part is BoltHolePart ? new BoltHoleMarker() : new PartMarker(part);
                mark.Part = part;
                mark.TextHeight = textheight;
                mark.Create();
                // A part with nothing to show (the concrete block under a column base) is not marked.
                if (string.IsNullOrEmpty(mark.UpdateMarkLabel()))
                    continue;
                AddCadEntities(mark);
                foreach (var location in part.GetAutoMarkLocations(textheight / Scale))
                {
                    mark.LeaderPoint = location.PartPoint;
                    mark.LabelPosition = location.LabelPoint;
                    var mb = mark.calculatebound();
                    if (!placed.Any(p => p.Intersect(mb)))
                        break;
                }
                placed.Add(mark.calculatebound());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void InnerUpdateA()
        {
            CalculateBound();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void InnerUpdateB()
        {
            CreateAutoDimensionsInner();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void InnerUpdateC(bool flag)
        {
            AutoArrangemarks(flag);
            CreateEntity();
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
            // The long parts (frames) are shortened along the drawing's x where nothing else is.
            CutsX = null;
            CutsY = null;
            var mains = drawingparts.OfType<PartFrameBase>().ToArray();
            if (mains.Length == 0)
                return;
            var shortener = new PartShortener(this) { Mainparts = mains, OtherParts = drawingparts.Where(p => !(p is PartFrameBase) && !(p is GridPart)).ToArray() };
            shortener.Calculate();
            CutsX = shortener.Segments;
        }

        /// <summary>
        /// The cut of an arrangement or section drawing: its plane (with two vectors in it), the
        /// depths shown in front of and behind it, and whether it cuts at all.
        /// </summary>
        public GridPlaneInfo PlaneInfo;
        public PlaneD Plane;
        public Vector3d PlaneVector1, PlaneVector2;
        public double frontcutdistance = 1.5, backcutdistance = 1.5;
        public bool IsPlanecut;
        /// <summary>
        /// Set when the drawn parts changed and the hidden lines must be worked out again.
        /// </summary>
        protected bool isrecalculate;
        /// <summary>
        /// Shortening of the drawn parts to those near a plane normal to shorten_dir, within
        /// shorten_offset.
        /// </summary>
        protected bool shorten_object;
        protected Vector3d shorten_dir;
        protected double shorten_offset;
        protected DetailDimType type = DetailDimType.Linear;

        protected void CreatePlaneInfo()
        {
            PlaneInfo = new GridPlaneInfo(Plane, PlaneVector1, PlaneVector2, PlaneReferencePoint)
            {
                IsCreatePlaneCut = IsPlanecut || type == DetailDimType.Linear,
                FrontCut = frontcutdistance,
                BehindCut = backcutdistance
            };
        }

        /// <summary>
        /// The slab the plane cuts: from the front cut depth in front of it to the behind cut depth
        /// behind it.
        /// </summary>
        protected DrawingBound CreateCutInfo(GridPlaneInfo info)
        {
            return new DrawingBound { NormalMin = -info.FrontCut, NormalMax = info.BehindCut, Left = double.MinValue, Right = double.MaxValue, Bottom = double.MinValue, Top = double.MaxValue };
        }

        protected DrawingBound GetCutInfo()
        {
            if (PlaneInfo == null)
                CreatePlaneInfo();
            return CreateCutInfo(PlaneInfo);
        }

        /// <summary>
        /// The main sizes of the drawn parts: frames, plates and the other parts, and the
        /// positions of the parts connected to the frames.
        /// </summary>
        protected void InsertPartDimensions()
        {
            foreach (var old in CadEntities.OfType<CadEntities.Dimension>().ToArray())
                RemoveCadEntities(old);
            foreach (var part in drawingparts.ToArray())
            {
                AutoDimensions.AutoDimenisonBase dimensioner;
                if (part is PartFrameBase frame)
                    dimensioner = new AutoDimensions.FrameMainSizeDimensioner(frame);
                else if (part is PlatePart plate)
                    dimensioner = new AutoDimensions.PlateMainSizeDimensioner(plate);
                else if (part is GridPart || part is BoltPart || part is AnchorPart || part is BoltHolePart || part is WeldDrawingPart)
                    continue;
                else
                    dimensioner = new AutoDimensions.GeneralPartMainSizeDimensioner(part);
                dimensioner.Insert();
            }
            foreach (var frame in drawingparts.OfType<FramePart>().ToArray())
                new AutoDimensions.FrameConnectedElementDimensioner(frame).Insert();
        }

        /// <summary>
        /// The spacings of the grid lines drawn.
        /// </summary>
        protected void InsertGridDimensions()
        {
            foreach (var grid in drawingparts.OfType<GridPart>())
                new AutoDimensions.GridDimensioner(grid).Insert();
        }

        public DrawingBound ViewBound =>DrawingBound.CreateFromPoints(drawingparts.SelectMany(p => p.HiddenSurfResult.Edges).SelectMany(e => new[] { e.P1, e.P2 }).DefaultIfEmpty(Vector3d.Zero));

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Entity[] CreateDrawingEntities()
        {
            foreach (var part in drawingparts)
                part.CreateEntity();
            return drawingparts.Where(p => p.DrawingEntity != null).SelectMany(p => p.DrawingEntity.Entities).ToArray();
        }

        public override void CreateEntity()
        {
            drawgrup = new EntityGroup(CreateDrawingEntities());
            foreach (var item in CadEntities)
            {
                item.CreateEntity();
                if (item.DrawingEntity != null)
                    foreach (var e in item.DrawingEntity.Entities)
                        drawgrup.AddEntity(e);
            }
            foreach (var connector in Connectors.Where(c => c.ParentDrawing == this))
            {
                connector.CreateEntity();
                foreach (var e in connector.DrawingEntity?.Entities ?? new Entity[0])
                    drawgrup.AddEntity(e);
            }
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
        void Drawing.Entities.IDragableObject.DraggingEnd(object sender, System.EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void Drawing.Entities.IDragableObject.EntityDragEvent(object Sender, Drawing.DragEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EndDragging()
        {
            ParentPage?.UpdatePageDrawing(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MoveDrawing(Vector2d offset)
        {
            OfsetToPage += offset;
        }

        /// <summary>
        /// Puts this view (a section or detail of the main drawing) on the main drawing's page,
        /// its lower left corner at the position, and joins the two by the connector, named with
        /// the main drawing's other views, when one is given.
        /// </summary>
        internal void PlaceBeside(DrawingBase main, Vector2d position, DrawingConnectors.DrawingConnectorBase connector)
        {
            OfsetToPage = position - new Vector2d(minx, miny) * Scale;
            main.ParentPage?.AddDrawings(this);
            if (connector == null)
                return;
            main.AddConnectors(connector);
            DrawingConnectors.NamingManager.AutoSetNames(main);
            AddConnectors(connector);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SaveDxf(WW.Cad.Model.DxfModel document, double scale)
        {
            // The parts' lines, each on its layer (hidden lines on the hidden layer, when shown),
            // then the dimensions, marks and texts of the drawing.
            foreach (var part in drawingparts)
                part.SaveDxf(document, scale);
            foreach (var item in CadEntities)
                item.SaveDxf(document, scale);
            foreach (var connector in Connectors.Where(c => c.ParentDrawing == this))
                connector.SaveDxf(document, scale);
        }

        /// <summary>
        /// A drawing point (millimetres) on the page, times the export scale.
        /// </summary>
        public Vector3d ToPage(Vector2d drawingpoint, double scale)
        {
            return DrawingScale.Transform(new Vector3d(drawingpoint.x, drawingpoint.y, 0)) * scale;
        }

        /// <summary>
        /// Redraws the drawing after a setting changed.
        /// </summary>
        public void UpdateDrawingEntityies()
        {
            if (IsCreated)
                InnerUpdateC(false);
        }

        /// <summary>
        /// Welds are drawn as parts of their own: the drawing is made again with them.
        /// </summary>
        public void AddWelds()
        {
            if (IsCreated)
                UpdateDrawingFull();
        }

        public void RemoveWelds()
        {
            drawingparts.RemoveAll(p => p is WeldDrawingPart);
            if (IsCreated)
                UpdateDrawingSimple();
        }
    }

    public class FloorArrangementDrawing : DrawingBase
    {
        IDrawingPart[] drawingParts;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FloorArrangementDrawing(ZENTEZO.Structures.Structure parentstructure, IDrawingPart[] drawingparts, ViewInfo viewinfo) : base(parentstructure, null)
        {
            DrawingParts = drawingparts;
            FrontDirection = viewinfo.Front;
            UpDirection = viewinfo.Up;
            RightDirection = viewinfo.Right;
            PlaneReferencePoint = viewinfo.Referencepoint;
        }

        /// <summary>
        /// This overload also takes a drawing plane, two in-plane vectors and a reference point.
        /// These are the same four inputs that GridPlaneInfo is built from.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FloorArrangementDrawing(ZENTEZO.Structures.Structure parentstructure,
                    IDrawingPart[] drawingparts, ViewInfo viewinfo, PlaneD plane, Vector3d planev1, Vector3d planev2, Vector3d refpoint) : this(parentstructure, drawingparts, viewinfo)
        {
            Plane = plane;
            PlaneVector1 = planev1;
            PlaneVector2 = planev2;
            PlaneReferencePoint = refpoint;
            frontcutdistance = viewinfo.Front_level;
            backcutdistance = viewinfo.Back_level;
            IsPlanecut = true;
            CreatePlaneInfo();
            GenerateCuts();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Calculateshortening()
        {
            // A floor plan is drawn at full length; only the cut slab is chosen.
            CutsX = null;
            CutsY = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GenerateCuts()
        {
            DrawingParts = ClipHelper.ClipBuildingElements(DrawingParts, PlaneInfo, GetCutInfo());
        }

        [Category("Dizayn"), DisplayName("Çizim Parçaları")]
        public IDrawingPart[] DrawingParts { get { return drawingParts; } set { drawingParts = value; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IDrawingPart[] GetDrawingPart()
        {
            return DrawingParts;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void CalculateHiddenLineinner(bool iscalculatemultithread)
        {
            CalculateHiddenLine(DrawingParts, iscalculatemultithread, out parteresult);
            AddGridPart();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void CreateAutoDimensionsInner()
        {
            InsertGridDimensions();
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
            Plane = gridDrawingPlane;
            V1 = gridPlanev1;
            V2 = gridPlanev2;
            ReferencePoint = gridDrawingPlaneReferencePoint;
        }

        public PlaneD Plane;
        public Vector3d V1, V2, ReferencePoint;
        public double FrontLevel { get => FrontCut; set => FrontCut = value; }
        public double BackLevel { get => BehindCut; set => BehindCut = value; }
        public bool IsPlaneCut { get => IsCreatePlaneCut; set => IsCreatePlaneCut = value; }
    }

    /// <summary>
    /// This drawing is built for a single IDrawingPart with one DrawViewType.
    /// </summary>
    public class PartDrawing : DrawingBase
    {
        IDrawingPart part;
        DrawViewType viewType;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PartDrawing(IDrawingPart part, DrawViewType viewtype) : base(part.Structure, part)
        {
            this.part = part;
            viewType = viewtype;
            CalculateViewDirections(out PlaneReferencePoint, out FrontDirection, out UpDirection, out RightDirection);
            ViewInfoUser = CreateViewInfo(PlaneReferencePoint, FrontDirection, UpDirection, RightDirection);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IDrawingPart[] GetDrawingPart()
        {

            return new[] { part };
        }

        /// <summary>
        /// C# requires every out parameter to be assigned on every return path, so all four vectors
        /// are always written, even when no direction is worked out.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public new void CalculateViewDirections(out Vector3d referencepoint, out Vector3d front, out Vector3d up, out Vector3d right)
        {
            // The part seen across its length: a frame along its y axis, a plate along its normal.
            // The assembly made for it takes the part; it goes back to its own assembly.
            var parent = part.Naming.ParentAssembly;
            var assembly = new DrawingAssembly(new[] { part });
            part.Naming.ParentAssembly = parent ?? assembly;
            assembly.CalculateViewDirections(out referencepoint, out front, out up, out right);
            switch (viewType)
            {
                case DrawViewType.Top:
                    (front, up) = (up * -1, front);
                    break;
                case DrawViewType.Side:
                case DrawViewType.Right:
                    (front, right) = (right, front * -1);
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void CalculateHiddenLineinner(bool iscalculatemultithread)
        {
            CalculateHiddenLine(new[] { part }, iscalculatemultithread, out parteresult);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void CreateAutoDimensionsInner()
        {
InsertPartDimensions();
        }

        [Category("Dizayn"), DisplayName("Çizim Parçası"), Description("Çizim yapılacak parça bilgisi")]
        public IDrawingPart Part { get { return part; } set { part = value; } }

        [Category("Dizayn"), DisplayName("Görünüm"), Description("Çizim görünüm özelliği")]
        public DrawViewType AssemblyViewType { get { return viewType; } set { viewType = value; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ViewInfo CreateViewInfo(Vector3d referencepoint, Vector3d front, Vector3d up, Vector3d right)
        {
            return new ViewInfo { Referencepoint = referencepoint, Front = front, Up = up, Right = right };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private MatrixDG CreateViewInfoMatrix(Vector3d referencepoint, Vector3d front, Vector3d up, Vector3d right)
        {
            // Model to view coordinates: the rows of the rotation are the view's axes.
            var rotation = new MatrixDG
            {
                row0 = new Vector4d(right.x, up.x, front.x, 0),
                row1 = new Vector4d(right.y, up.y, front.y, 0),
                row2 = new Vector4d(right.z, up.z, front.z, 0),
                row3 = new Vector4d(0, 0, 0, 1)
            };
            return MatrixDG.CreateTranslateMatrix(referencepoint * -1) * rotation;
        }
    }
}
