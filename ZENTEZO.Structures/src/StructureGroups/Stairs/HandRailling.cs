using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.Structures.Alings;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.AutoDesigns;

namespace ZENTEZO.Structures.StructureGroups.Stairs
{
    /// <summary>
    /// Handrailing
    /// </summary>
    public class HandRailling : StructureGroup
    {
        /// <summary>
        /// The members' steel: the program's default steel, as the brace, purlin and rod groups'.
        /// </summary>
        private FrameSteelMaterial material = DefaultMaterials.defaultsteelmaterial;

        /// <summary>
        /// MainFrames returns and stores this array by reference, so a caller that changes the
        /// array's elements changes this group's frames as well.
        /// </summary>
        private Frame[] mainframes;

        /// <summary>
        /// Public field with no property, read and written directly. Its value matches the
        /// startframe argument of the second CreateHandRailling overload.
        /// </summary>
        public Frame startframe;
        /// <summary>
        /// Pairs with startframe and matches the startframeisstart argument of the second overload;
        /// both fields are public, so callers can change them outside any build.
        /// </summary>
        public  bool startframefirst;

        /// <summary>
        /// Single height for the whole railing; per-section heights are kept separately in h1. It
        /// starts at 1.1 (m, as the stair it stands on and the other railing's sample).
        /// </summary>
        private float h = 1.1f; // Uygulama için aranan yükseklik
        /// <summary>
        /// One height per section, unlike the single value in h. The array is exposed through H1 as
        /// the same reference, so edits made through the getter's result change this field's
        /// contents.
        /// </summary>
        private float[] h1; // Her bir bölüm için aranan yükseklik

        private float verticalstartofset; // Başlangıç ofseti
        private float verticalendofset; // Es ofseti

        private float startofset; // Başlangıç ofseti
        private float endofset; // Es ofseti

        /// <summary>
        /// Exposed unchanged through AraOfset; no range is enforced on set.
        /// </summary>
        private float araofset;

        /// <summary>
        /// Upper bound on the spacing between columns, exposed unchecked through MaxDistance; a
        /// zero or negative value is stored as given.
        /// </summary>
        private float maxdistance; //Max kolonalr arası mesafe

        /// <summary>
        /// Section choices for the columns; the rails use the separate top and mid chord selectors
        /// below. All start on the project's default tube, as the brace and truss groups' members.
        /// </summary>
        protected SectionSelector sectionselector = new SectionSelector(Document.ProjectBase.Instance.DesignManager.ProjectSettings.DefaultRectangularShapes[0]); // Kolonlar için kesitler

        protected SectionSelector sectionselectortopchord = new SectionSelector(Document.ProjectBase.Instance.DesignManager.ProjectSettings.DefaultRectangularShapes[0]); // Üst set için kesitler
        protected SectionSelector sectionselectormidchord = new SectionSelector(Document.ProjectBase.Instance.DesignManager.ProjectSettings.DefaultRectangularShapes[0]);

        /// <summary>
        /// Holds the RailingSegmentInfo array from the most recent build. It is internal, so other
        /// code in this assembly can read or replace it without going through a property.
        /// </summary>
        internal RailingSegmentInfo[] lastsegments; // Son oluşturulan kısımlar
        /// <summary>
        /// Static and shared like topbeamskey; the static constructor assigns it "columns" before
        /// the class is first used.
        /// </summary>
        private static string keycolumns;
        /// <summary>
        /// Protected so derived groups can read or set the column alignment without going through
        /// Align.
        /// </summary>
        protected HandRailingAling align; // Kolonlar için hizalama
        /// <summary>
        /// Protected and exposed through SideOfset with no range check.
        /// </summary>
        protected float sideofset; // Yanlara Giden Of Set
        /// <summary>
        /// Protected and exposed through VerticalBottomOfset with no range check.
        /// </summary>
        protected float verticalbottomofset; // Alttaki Çekeygenin Of Setini tutar

        /// <summary>
        /// Eski catıya göre mi yapılacak?
        /// </summary>
        public bool isoldsystem;

        /// <summary>
        /// Eğri Çizilecek mi?
        /// </summary>
        public bool isfitcurve;

        /// <summary>
        /// Static, so one value is shared by every HandRailling; the static constructor assigns it
        /// "topbeams" before the class is first used.
        /// </summary>
        private static String topbeamskey;

        /// <summary>
        /// Параметры не задавать , только фабрика
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public HandRailling() { }

        /// <summary>
        /// Сооружает объект
        /// </summary>
        /// <param name="frames">Массив стропил</param>
        /// <param name="startpoint">Начальная точка</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public HandRailling(Frame[] frames, Vector3d startpoint) { CreateHandRailling(frames, startpoint); }

        /// <summary>
        /// Plain pass-through with no null check, so null is stored as given.
        /// </summary>
        public FrameSteelMaterial Material
        {
            get { return this.material; }
            set { this.material = value; }
        }

        /// <summary>
        /// Init sample element
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override void CreateSampleElement() { }

		/// <summary>
		/// Menu group type
		/// </summary>
        public override string MenuGroupType
        {
            get
            {
                // Same menu group string as HandRailling2, so both classes appear under one menu
                // group.
                return "Handrailing";
            }
        }

        /// <summary>
        /// Create Handrail ,  mainframeler ile her şeyiyle ilgilenir!!!
        /// </summary>
        /// <param name="startpoint">Точка начала построения</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CreateFromStartPoint(Vector3d startpoint) { startframe = FindStartFrame(mainframes, startpoint); startframefirst = (startframe.StartPoint - startpoint).Length <= (startframe.EndPoint - startpoint).Length; UpdateStructureGroups(); }

        public Frame[] MainFrames
        {
            get { return mainframes; }
            set { mainframes = value; }
        }

        /// <summary>
        /// The setter stores any float, including zero or negative values.
        /// </summary>
        public float H
        {
            get { return h; }
            set { h = value; }
        }

        public float[] H1
        {
            get { return h1; }
            set { h1 = value; }
        }

        public float VerticalStartOfset
        {
            get { return verticalstartofset; }
            set { verticalstartofset = value; }
        }

        public float VerticalEndOfset
        {
            get { return verticalendofset; }
            set { verticalendofset = value; }
        }

        public float StartOfset
        {
            get { return this.startofset; }
            set { this.startofset = value; }
        }

        public float EndOfset
        {
            get { return this.endofset; }
            set { this.endofset = value; }
        }

        public float AraOfset
        {
            get { return this.araofset; }
            set { this.araofset = value; }
        }

        public float MaxDistance
        {
            get { return this.maxdistance; }
            set { this.maxdistance = value; }
        }

        public SectionSelector SectionSelector
        {
            get { return this.sectionselector; }
            set { this.sectionselector = value; }
        }

        public SectionSelector SectionSelectorTopChord
        {
            get { return this.sectionselectortopchord; }
            set { this.sectionselectortopchord = value; }
        }

        public SectionSelector SectionSelectorMidChord
        {
            get { return this.sectionselectormidchord; }
            set { this.sectionselectormidchord = value; }
        }

        /// <summary>
        /// Create Handrailling in 2d
        /// </summary>
        /// <param name="frames"></param>
        /// <param name="startpoint"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CreateHandRailling(Frame[] frames, Vector3d startpoint) { mainframes = frames; CreateFromStartPoint(startpoint); }

        /// <summary>
        /// Create Handrailling in 2d
        /// </summary>
        /// <param name="frames"></param>
        /// <param name="startframe"></param>
        /// <param name="startframeisstart"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CreateHandRailling(Frame[] frames, Frame startframe, bool startframeisstart) { (mainframes, this.startframe, startframefirst) = (frames, startframe, startframeisstart); UpdateStructureGroups(); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void UpdateStructureGroupsInner() { base.UpdateStructureGroupsInner(); RebuildRailing(); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RebuildRailing()
        {
            // Posts on the frames' joints (and at most MaxDistance apart), the top rail from post
            // top to post top.
            if (mainframes == null || mainframes.Length == 0 || startframe == null)
                return;
            lastsegments = CreateSegments();
            CreateVerticals(lastsegments);
            CreateChords(lastsegments);
        }

        /// <summary>
        /// The posts (none before the railing is laid).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Frame[] GetVerticals() { return ElementList?.GetElements<Frame>(keycolumns) ?? new Frame[0]; }

        /// <summary>
        /// </summary>
        /// <param name="segs"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CreateVerticals(RailingSegmentInfo[] segs)
        {
            var up = new Vector3d(0, 0, 1);
            ElementList.AddElements(RailingSegmentInfo.PostPoints(segs, verticalstartofset * Metre, verticalendofset * Metre, maxdistance * Metre).ConvertAll(p => (StructureElements.StructureElement)new animefootballer(p + up * (verticalbottomofset * Metre), p + up * (h * Metre), sectionselector?.Section, material)).ToArray(), keycolumns);
        }

        public HandRailingAling Align
        {
            get { return this.align; }
            set { this.align = value; }
        }

        public float SideOfset
        {
            get { return this.sideofset; }
            set { this.sideofset = value; }
        }

        public float VerticalBottomOfset
        {
            get { return this.verticalbottomofset; }
            set { this.verticalbottomofset = value; }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private FrameAlinger CreateColumnAligner(RailingSegmentInfo segment) { return null; }

        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private FrameAlinger CreateChordAligner(RailingSegmentInfo segment, SectionSelector selector, bool istop) { return null; }

        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private FrameAlinger CreateTopChordAligner(RailingSegmentInfo segment, SectionSelector selector) { return null; }

        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private FrameAlinger CreateMidChordAligner(RailingSegmentInfo segment, SectionSelector selector) { return null; }

        public bool IsOldSystem
        {
            get { return this.isoldsystem; }
            set { this.isoldsystem = value; }
        }

        public bool IsFitCurve
        {
            get { return this.isfitcurve; }
            set { this.isfitcurve = value; }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CreateChords(RailingSegmentInfo[] segments)
        {
            var posts = GetVerticals();
            var rails = new StructureElements.StructureElement[Math.Max(0, posts.Length - 1)];
            for (int i = 0; i < rails.Length; i++)
                rails[i] = new animefootballer(posts[i].EndPoint, posts[i + 1].EndPoint, sectionselectortopchord?.Section, material);
            ElementList.AddElements(rails, topbeamskey);
        }

        /// <summary>
        /// Declared to return Curves3dBase, so callers should handle a null result.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Curves3dBase GetSegmentCurve(RailingSegmentInfo segment, Frame frame) { return null; }

        /// <summary>
        /// The isstart, isend and istop flags are passed in separately from the segments.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Frame[] CreateChordFrames(RailingSegmentInfo[] segments, SectionSelector selector, float height, bool isstart, bool isend, bool istop) { return null; }

        /// <summary>
        /// Its result has the same type as lastsegments.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private RailingSegmentInfo[] CreateSegments() { return RailingSegmentInfo.Chain(mainframes, startframe, startframefirst); }

        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Frame FindStartFrame(Frame[] frames, Vector3d startpoint) { return RailingSegmentInfo.FindNearest(frames, startpoint); }

        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void CreateChanges() { }

        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void SetDependedElements() { }

        /// <summary>
        /// The railing with this one's settings on the copies of its frames (the frames moved by
        /// the copy where they have none); the copier fills it with the copies of its members.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override StructureGroup CreateCopy(CopyData data)
        {
            var g = (HandRailling)CreateCopyProperties();
            g.mainframes = mainframes == null ? null : Array.ConvertAll(mainframes, f => f.CopiedElement as Frame ?? Frame.CreateRod(data.TransformVector(f.StartPoint), data.TransformVector(f.EndPoint)));
            g.startframe = startframe == null ? null : g.mainframes[Array.IndexOf(mainframes, startframe)];
            data.SetNewGroup(g);
            return g;
        }

        /// <summary>
        /// A railing with this one's settings, its section selectors its own.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override StructureGroup CreateCopyProperties()
        {
            var g = new HandRailling();
            foreach (var field in typeof(HandRailling).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
                field.SetValue(g, field.GetValue(this));
            (g.sectionselector, g.sectionselectortopchord, g.sectionselectormidchord) = ((SectionSelector)sectionselector?.Clone(), (SectionSelector)sectionselectortopchord?.Clone(), (SectionSelector)sectionselectormidchord?.Clone());
            return g;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static HandRailling()
        {
            {
                // These two strings are set once here, before any instance exists, and are not
                // reassigned anywhere in this class, so every HandRailling shares the same
                // "columns" and "topbeams" values.
                keycolumns = "columns";
                topbeamskey = "topbeams";
            }
        }

        /// <summary>
        /// The railing's members in order from its start, each post followed by the rail to the
        /// next post.
        /// </summary>
        public List<Frame> children
        {
            get
            {
                var posts = GetVerticals();
                var rails = ElementList?.GetElements<Frame>(topbeamskey) ?? new Frame[0];
                return posts.SelectMany((post, i) => i < rails.Length ? new[] { post, rails[i] } : new[] { post }).ToList();
            }
        }

        /// <summary>
        /// The first and last posts, standing on the railing's end landings.
        /// </summary>
        public animefootballer startsupfit => GetVerticals().FirstOrDefault() as animefootballer;

        public animefootballer endsupfit => GetVerticals().LastOrDefault() as animefootballer;

        /// <summary>
        /// The nodes the first and last posts stand on.
        /// </summary>
        public NodeSt startnodetablarling => startsupfit?.StartNode;

        public NodeSt endnodetablarling => endsupfit?.StartNode;

        /// <summary>
        /// The top rail's first end (on the first post) and last end (on the last post).
        /// </summary>
        public NodeSt upend => children.ElementAtOrDefault(1)?.StartNode;

        public NodeSt upsupport => children.ElementAtOrDefault(children.Count - 2)?.EndNode;

        /// <summary>
        /// The stairs of the model whose members the railing starts and ends on.
        /// </summary>
        public Stair stairstr => FindStair(lastsegments?.FirstOrDefault()?.Frame);

        public Stair stairend => FindStair(lastsegments?.LastOrDefault()?.Frame);

        Stair FindStair(Frame frame) => Structure?.Groups.OfType<Stair>().FirstOrDefault(s => s.Elements.Contains(frame));

        /// <summary>
        /// The members' results at their joints: each member's end nodes.
        /// </summary>
        public FrameResult[] GetFrameResult(Frame[] frames) => Array.ConvertAll(frames, f => new FrameResult(f));

        /// <summary>
        /// The member standing on the node (whose start is there).
        /// </summary>
        public Frame FindFootforHandRailing(Frame[] frames, NodeSt node) => frames.FirstOrDefault(f => f.StartNode == node);

        public int FindcalculateIndexforfoot(List<Frame> frames, Frame foot) => frames.IndexOf(foot);
    }
}
