/*
 * Builds a steel handrail as a structure group over a set of frames. The frames are chained into
 * segments from a chosen start frame and end, then posts, top and mid chords and optional kick
 * plates are added to the group's element list under string keys. Callers set mainframes,
 * startframe and startframefirst, through a constructor or a CreateHandRailling overload, then
 * call the base UpdateStructureGroups. RebuildRailing, run from UpdateStructureGroupsInner, builds
 * in a fixed order: segments first, because every later step reads them. Copying clones all
 * declared fields by reflection, then rebinds the frames to their copies.
 */
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.Structures.Alings;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Collections.Generic;

namespace ZENTEZO.Structures.StructureGroups.Stairs
{
	/// <summary>
	/// Property setters only assign their fields and never rebuild, so changed settings take effect
	/// on the next UpdateStructureGroups.
	/// </summary>
	public class HandRailling2 : StructureGroup
	{
		/// <summary>
		/// Passed as-is to every beam built here, so a null material reaches each post, chord and
		/// plate unchanged.
		/// </summary>
		private FrameSteelMaterial material;

		/// <summary>
		/// When null or empty, RebuildRailing adds nothing.
		/// </summary>
		private Frame[] mainframes;

		/// <summary>
		/// Must be one of mainframes, because CreateCopy finds the copied start frame by this
		/// frame's index in that array.
		/// </summary>
		public Frame startframe;
		/// <summary>
		/// True when the chain starts at startframe.StartPoint; CreateFromStartPoint also picks
		/// true on a tie.
		/// </summary>
		public bool startframefirst;

		/// <summary>
		/// Post tops and the top chord sit at this height, and the mid chord at half of it; the
		/// sample uses 1.1.
		/// </summary>
		private float h; // Uygulama için aranan yükseklik
		private float[] h1; // Her bir bölüm için aranan yükseklik

		private float verticalstartofset; // Başlangıç ofseti
		private float verticalendofset; // Es ofseti

		private float startofset; // Başlangıç ofseti
		private float endofset; // Es ofseti

		private float araofset;
		private float radiusara;

		/// <summary>
		/// Passed to PostPoints as the largest spacing between posts; the sample uses 1.5.
		/// </summary>
		private float maxdistance; //Max kolonalr arası mesafe

		protected SectionSelector sectionselector; // Kolonlar için kesitler

		protected SectionSelector sectionselectortekmelik;
		protected SectionSelector sectionselectortopchord; // Üst set için kesitler
		protected SectionSelector sectionselectormidchord;

		/// <summary>
		/// Replaced on each full rebuild and read by CreateKickPlates, so kick plates always follow
		/// the segments of the same rebuild.
		/// </summary>
		internal RailingSegmentInfo[] lastsegments; // Son oluşturulan kısımlar
		internal bool kolonlarmerkezhizalı;
		/// <summary>
		/// Assigned once in the static constructor; GetVerticals reads posts back under the same
		/// key that CreateVerticals stores them under.
		/// </summary>
		private static string keycolumns;
		protected HandRailingAling align; // Kolonlar için hizalama
		protected float sideofset; // Yanlara Giden Of Set
		/// <summary>
		/// Posts run from this height up to h, so a post's length is h minus this value: with h 1.1
		/// and 0.1 here, each post is 1.0 long.
		/// </summary>
		protected float verticalbottomofset; // Alttaki Çekeygenin Of Setini tutar

		/// <summary>
		/// Eğri Çizilecek mi?
		/// </summary>
		public bool isfitcurve;

		public float tekmelik_h;

		public bool iscreatetekmelik;
		public bool iscreatedışkapama;
		public float dışkapam_radius;
		/// <summary>
		/// When true, each kick plate beam runs from the segment's P2 to its P1 instead of P1 to
		/// P2.
		/// </summary>
		public bool istekmeliktersyön;

		private static string keytekmelik;
		private static string keykapama;

		internal float h_altkapatma;

		private static String topbeamskey;
		private static string segmentbeamkesy;
		private static string araradiusbeamkey;

		/// <summary>
		/// Параметры не задавать , только фабрика
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public HandRailling2() { }

		/// <summary>
		/// Сооружает объект
		/// </summary>
		/// <param name="frames">Массив стропил</param>
		/// <param name="startpoint">Начальная точка</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public HandRailling2(Frame[] frames, Vector3d startpoint) { CreateHandRailling(frames, startpoint); }

		public FrameSteelMaterial Material
		{
			get { return this.material; }
			set { this.material = value; }
		}

		/// <summary>
		/// Init sample element
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal override void CreateSampleElement()
		{
			// The sample is an L of two beams, 4 and 3 long, and uses the origin as the start
			// point, which is the first beam's start.
			h = 1.1f;
			maxdistance = 1.5f;
			CreateHandRailling(new Frame[] { new SteelBeam(new Vector3d(0, 0, 0), new Vector3d(4, 0, 0), null, null), new SteelBeam(new Vector3d(4, 0, 0), new Vector3d(4, 3, 0), null, null) }, new Vector3d());
		}

		/// <summary>
		/// Menu group type
		/// </summary>
		public override string MenuGroupType
		{
			get
			{
				return "Handrailing";
			}
		}

		/// <summary>
		/// Create Handrail ,  mainframeler ile her şeyiyle ilgilenir!!!
		/// </summary>
		/// <param name="startpoint">Точка начала построения</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CreateFromStartPoint(Vector3d startpoint)
		{
			// The start frame is the one RailingSegmentInfo.FindNearest returns for the start
			// point.
			startframe = FindStartFrame(mainframes, startpoint);
			// Compares the distances to the two ends: a point 1 from StartPoint and 3 from
			// EndPoint gives true, and equal distances also give true.
			startframefirst = (startframe.StartPoint - startpoint).Length <= (startframe.EndPoint - startpoint).Length;
			UpdateStructureGroups();
		}

		public Frame[] MainFrames
		{
			get { return mainframes; }
			set { mainframes = value; }
		}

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

		public float RadiusAra
		{
			get { return this.radiusara; }
			set { this.radiusara = value; }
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

		public SectionSelector SectionSelectorTekmelik
		{
			get { return this.sectionselectortekmelik; }
			set { this.sectionselectortekmelik = value; }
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
		public void CreateHandRailling(Frame[] frames, Vector3d startpoint)
		{
			mainframes = frames;
			CreateFromStartPoint(startpoint);
		}

		/// <summary>
		/// Create Handrailling in 2d
		/// </summary>
		/// <param name="frames"></param>
		/// <param name="startframe"></param>
		/// <param name="startframeisstart"></param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void CreateHandRailling(Frame[] frames, Frame startframe, bool startframeisstart)
		{
			mainframes = frames;
			this.startframe = startframe;
			startframefirst = startframeisstart;
			UpdateStructureGroups();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void UpdateStructureGroupsInner()
		{
			// The base update runs first, then the railing members are rebuilt.
			base.UpdateStructureGroupsInner();
			RebuildRailing();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void RebuildRailing()
		{
			// With no frames or no start frame nothing is built, and lastsegments keeps whatever
			// the last successful rebuild left there.
			if (mainframes == null || mainframes.Length == 0 || startframe == null)
				return;
			// Segments must be built and stored first: posts and chords take them as an argument,
			// and kick plates read the stored field.
			lastsegments = CreateSegments();
			CreateVerticals(lastsegments);
			CreateChords(lastsegments);
			// Kick plates are built only when the flag is set.
			if (iscreatetekmelik)
				CreateKickPlates();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Frame[] GetVerticals() { return ElementList?.GetElements<Frame>(keycolumns) ?? new Frame[0]; }

		/// <summary>
		/// </summary>
		/// <param name="segs"></param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CreateVerticals(RailingSegmentInfo[] segs)
		{
			// Posts H high (from VerticalBottomOfset) along each segment, from VerticalStartOfset
			// after its entry to VerticalEndOfset before its exit, at most MaxDistance apart; a
			// post on the joint of two segments stands once.
			var up = new Vector3d(0, 0, 1);
			// Each post point p gets a vertical beam; a null section selector gives the beams a
			// null section.
			var posts = RailingSegmentInfo.PostPoints(segs, verticalstartofset, verticalendofset, maxdistance).ConvertAll(p => (StructureElement)new SteelBeam(p + up * verticalbottomofset, p + up * h, sectionselector?.Section, material));
			ElementList.AddElements(posts.ToArray(), keycolumns);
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

		public bool IsFitCurve
		{
			get { return this.isfitcurve; }
			set { this.isfitcurve = value; }
		}

		public float Tekmelik_H
		{
			get { return tekmelik_h; }
			set { tekmelik_h = value; }
		}

		public bool IsCreateTekmelik
		{
			get { return iscreatetekmelik; }
			set { iscreatetekmelik = value; }
		}

		public bool IsCreateDışKapama
		{
			get { return iscreatedışkapama; }
			set { iscreatedışkapama = value; }
		}

		public float DışkapamaRadius
		{
			get { return dışkapam_radius; }
			set { dışkapam_radius = value; }
		}

		public bool IsTekmelikTesrYön
		{
			get { return istekmeliktersyön; }
			set { istekmeliktersyön = value; }
		}

		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CreateKickPlates()
		{
			// A kick plate along each segment, its centre Tekmelik_H / 2 above the floor.
			var plates = new List<StructureElement>();
			// Reads the field, not a parameter, so this is only valid after CreateSegments has run
			// in the same rebuild.
			foreach (var seg in lastsegments)
				plates.AddRange(CreateKickPlateBeams(seg, istekmeliktersyön));
			ElementList.AddElements(plates.ToArray(), keytekmelik);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CreateOuterClosures() { }

		public float HAltKapatma
		{
			get { return h_altkapatma; }
			set { h_altkapatma = value; }
		}

		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private SteelBeam[] CreateKickPlateBeams(RailingSegmentInfo segment, bool reverse)
		{
			// Only the height changes: the plate follows the segment's plan line at half of
			// tekmelik_h.
			var lift = new Vector3d(0, 0, tekmelik_h / 2);
			var a = segment.P1 + lift;
			var b = segment.P2 + lift;
			// One beam per segment; reversing swaps its ends but keeps the same line and section.
			return new[] { reverse ? new SteelBeam(b, a, sectionselectortekmelik?.Section, material) : new SteelBeam(a, b, sectionselectortekmelik?.Section, material) };
		}

		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CreateRadiusFrames(Frame first, Frame second, SectionDesigner.GeometricSection section, List<Frame> frames, float radius) { }

		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CreateChords(RailingSegmentInfo[] segments)
		{
			// The top chord at H and the mid chord at H / 2 along each segment, the railing's ends
			// drawn in by StartOfset and EndOfset.
			var top = new List<StructureElement>();
			var mid = new List<StructureElement>();
			// Only the first segment is shortened at its start and only the last at its end; a
			// single segment is shortened at both.
			for (int i = 0; i < segments.Length; i++)
			{
				// Unit direction of the segment, used to move the chord ends along it.
				var dir = (segments[i].P2 - segments[i].P1).Normalize();
				var a = segments[i].P1 + (i == 0 ? dir * startofset : new Vector3d());
				// Example: one segment 4 long with startofset 0.2 and endofset 0.3 gives a chord
				// from 0.2 to 3.7, which is 3.5 long.
				var b = segments[i].P2 - (i == segments.Length - 1 ? dir * endofset : new Vector3d());
				// Chord heights are measured from the segment points, not from
				// verticalbottomofset: h 1.1 puts the top chord at 1.1 and the mid chord at 0.55.
				top.Add(new SteelBeam(a + new Vector3d(0, 0, h), b + new Vector3d(0, 0, h), sectionselectortopchord?.Section, material));
				mid.Add(new SteelBeam(a + new Vector3d(0, 0, h / 2), b + new Vector3d(0, 0, h / 2), sectionselectormidchord?.Section, material));
			}
			// Top chords and mid chords are stored under separate keys, so each kind can be read
			// back on its own.
			ElementList.AddElements(top.ToArray(), topbeamskey);
			ElementList.AddElements(mid.ToArray(), segmentbeamkesy);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private Curves3dBase GetSegmentCurve(RailingSegmentInfo segment, Frame frame) { return null; }

		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private Frame[] CreateChordFrames(RailingSegmentInfo[] segments, SectionSelector selector, float height, bool isstart, bool isend, bool istop, out Frame[][] segmentframes) { segmentframes = null; return null; }

		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private RailingSegmentInfo[] CreateSegments()
		{
			// The segment chain depends on all frames, the start frame, and which end of it comes
			// first.
			return RailingSegmentInfo.Chain(mainframes, startframe, startframefirst);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private Frame FindStartFrame(Frame[] frames, Vector3d startpoint)
		{
			// Delegates the nearest-frame choice to RailingSegmentInfo.FindNearest.
			return RailingSegmentInfo.FindNearest(frames, startpoint);
		}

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
			// Starts from a field-for-field copy, then replaces the frame references.
			var g = (HandRailling2)CreateCopyProperties();
			// Each frame maps to its copy when the copier made one; otherwise a new rod is made
			// between the frame's endpoints, transformed by the copy.
			g.mainframes = Array.ConvertAll(mainframes, f => f.CopiedElement as Frame ?? Frame.CreateRod(data.TransformVector(f.StartPoint), data.TransformVector(f.EndPoint)));
			// Maps the start frame by position, so the copy starts on the frame matching the
			// original's start frame.
			g.startframe = g.mainframes[Array.IndexOf(mainframes, startframe)];
			// Registers the new group with the copy data so the copier can fill it with copies of
			// its members.
			data.SetNewGroup(g);
			return g;
		}

		/// <summary>
		/// A railing with this one's settings, the kick-plate and closure fields added here too.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override StructureGroup CreateCopyProperties()
		{
			var g = new HandRailling2();
			// DeclaredOnly and Instance limit this to the instance fields declared in this class,
			// not base-class fields or static keys. Reference fields such as mainframes,
			// lastsegments and the other selectors end up shared with the original.
			foreach (var field in typeof(HandRailling2).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
				field.SetValue(g, field.GetValue(this));
			// Only the post section selector is given its own clone; the kick-plate and chord
			// selectors stay shared.
			g.sectionselector = (SectionSelector)sectionselector?.Clone();
			return g;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static HandRailling2()
		{
			{
				// The keys are set once, before any instance exists, so every railing stores its
				// members under the same names.
				keycolumns = "columns";
				keytekmelik = "tekmelikler";
				keykapama = "kapamalar";
				topbeamskey = "topbeams";
				segmentbeamkesy = "segmentbeams";
				araradiusbeamkey = "araradiusbeams";
			}
		}
	}
}
