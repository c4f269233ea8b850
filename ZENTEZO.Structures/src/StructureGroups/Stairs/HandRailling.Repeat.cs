/*
 * Builds stair handrail frames along a set of main frames. CreateHandRailling stores those frames,
 * builds frames for each railing segment plus a start and an end connector, then creates one
 * column per segment and updates all groups; UpdateStructureGroupsInner repeats this using
 * StartFrame and IsStartFrameStart. Segments must exist before any aligner is made, and MainFrames
 * must hold at least two frames for createsegmentframes to index them. Section orientation is
 * cached in SectionContaner by section key. CreateSampleElement separately builds a standalone
 * demo railing of columns, a top beam, infill frames and a handle, recording each piece in
 * SampleElementPlacesList.
 */
using System.Collections.Generic;

namespace ZENTEZO.Structures.StructureGroups.Stairs
{
    public partial class HandRailling : StructureGroups.StructureGroup
    {
        #region Refferances
        /// <summary>
        /// Keys resolved once from SKeyStore; keycolumns marks the column frames that GetVerticals
        /// collects.
        /// </summary>
        static int keycolumns, topbeamskey;
        static HandRailling()
        {
            // Both keys are read in the static constructor, so they are fixed before any instance
            // exists.
            keycolumns = SKeyStore.GetKey(43746);
            topbeamskey = SKeyStore.GetKey(43764);
        }
        #endregion
        #region intializers
        /// <summary>
        /// kutuphanedeki diger yapıyı olustururken kullanılır
        /// sonradan yapılacak uzerinde CreateHandrailling kullanılacak
        /// </summary>
        public HandRailling()
        {
        }
        /// <summary>
        ///  oluştururken yapılacaksa
        /// </summary>
        /// <param name="frames">alinacak kolonlar</param>
        /// <param name="startpoint"></param>
        public HandRailling(StructureElements.Frames.Frame[] frames, Graphics.Vector3d startpoint)
        {
            // Runs the whole build at construction, so frames must already hold the stair frames
            // the railing follows.
            CreateHandRailling(frames, startpoint);
        }

        /// <summary>
        /// materyali
        /// </summary>
        public Materials.FrameSteelMaterial Material { get; set; }
        #endregion
        internal override void CreateSampleElement()
        {
            // Builds a sample railing in local coordinates that does not depend on MainFrames or
            // Segments.
            List<StructureElements.Frames.Frame> columns = new List<StructureElements.Frames.Frame>();
            {
                Graphics.Vector3d p1 = new Graphics.Vector3d(0, 0, 0);
                Graphics.Vector3d p2 = new Graphics.Vector3d(1500, 0, 0.2);
                Graphics.Vector3d p3 = new Graphics.Vector3d(3000, 0, 0);
                Graphics.Vector3d p4 = new Graphics.Vector3d(4500, 0, 0.2);
                // Three line pieces through x = 0, 1500, 3000 and 4500 with z alternating between
                // 0 and 0.2, joined into one curve.
                SolidL.Curves.Curves3dBase curve = new SolidL.Curves.SpliteCurve(new SolidL.Curves.LineCurve(p1, p2),
                    new SolidL.Curves.LineCurve(p2, p3),
                    new SolidL.Curves.LineCurve(p3, p4));
                // SetCurve runs before InterwalLength and GetPoint are used in the loop below.
                curve.SetCurve();

                // Places a column every 800 units along the curve: with a length a little over
                // 4500 this gives i = 0, 800, …, 4000, six columns, so columns[3] and columns[4]
                // used below exist.
                for (double i = 0; i < curve.InterwalLength; i += 800)
                {
                    StructureElements.Frames.Frame fr = new StructureElements.Frames.Frame(curve.GetPoint(i), FrameSections.SectionSelector.SampleSelectorKolon);
                    fr.IsGlobal = false;
                    // Column height is 600 reduced by 150 times the Z part of the curve normal: a
                    // normal with Z = 0 gives 600, one with Z = 1 gives 450.
                    float length = 600 - (float)curve.GetNormal(i).Z * 150;
                    fr.ChangeLocation(fr.IPoint.Location + new Graphics.Vector3d(0, 0, length), fr.JPoint.Location);
                    columns.Add(fr);
                    SampleElementPlacesList.Add(fr);
                }
                FiniteElements.Joints.Joint jnt; FiniteElements.Joints.Joint jnt1;
                // The finite element is created first, then a joint pair connected along Z at the
                // first column; both joints join the sample list.
                columns[0].CreateFiniteElement();
                columns[0].CreateConnectedJoint(Graphics.Vector3d.OrtVectorZ, out jnt, out jnt1);
                SampleElementPlacesList.Add(jnt);
                SampleElementPlacesList.Add(jnt1);
            }
            // Top beam from a point 1000 above the origin to 600 above the fourth column, using
            // the handrail sample section.
            StructureElements.Frames.Frame beam = new StructureElements.Frames.Frame(new Graphics.Line3d(new Graphics.Vector3d(0, 0, 1000), columns[3].Location + new Graphics.Vector3d(0, 0, 600)), FrameSections.SectionSelector.SampleSelectorHandRailling);

            beam.IsGlobal = false;
            beam.CreateFiniteElement();
            SampleElementPlacesList.Add(beam);

            FrameSections.SectionSelector sec = FrameSections.SectionSelector.SampleSelectorKolon;

            // Sub-horizontal frame shifted sideways by the column section width and aligned to the
            // left between columns[3] and columns[4] under the top beam.
            StructureElements.Frames.Frame subhorizontal = new StructureElements.Frames.Frame(beam.Location + new Graphics.Vector3d(0, sec.RhinoSectionSelector.Width, 0),
                new Graphics.Vector3d(0, sec.RhinoSectionSelector.Width, sec.RhinoSectionSelector.Heigth), columns[4].Location + new Graphics.Vector3d(0, sec.RhinoSectionSelector.Width, 0),
                new Graphics.Vector3d(0, sec.RhinoSectionSelector.Width, sec.RhinoSectionSelector.Heigth));
            subhorizontal.Align = new FrameAlingers.HandRailling_AlingMent(beam, columns[3], columns[4], BeamTransform.Left);
            subhorizontal.Align.ApplyAlignToFrame();
            subhorizontal.IsGlobal = false;
            subhorizontal.CreateFiniteElement();
            SampleElementPlacesList.Add(subhorizontal);
            // The section is cleared only after the frame has been aligned, meshed and recorded.
            subhorizontal.Section = null;


            // From here widths come from a new default selector, not from the column section.
            sec = new FrameSections.SectionSelector();
            // Cross member from columns[3] shifted +width to columns[4] shifted −width, aligned to
            // the right; unlike the frames above, no finite element is created for it.
            StructureElements.Frames.Frame subcross = new StructureElements.Frames.Frame(columns[3].Location + new Graphics.Vector3d(0, sec.RhinoSectionSelector.Width, 0), columns[4].Location + new Graphics.Vector3d(0, -sec.RhinoSectionSelector.Width, 0));
            subcross.Align = new FrameAlingers.HandRailling_AlingMent(beam, columns[3], columns[4], BeamTransform.Right);
            subcross.Align.ApplyAlignToFrame();
            subcross.IsGlobal = false;
            SampleElementPlacesList.Add(subcross);


            // Handle runs 5000 along the top beam direction, offset sideways by twice the width.
            StructureElements.Frames.Frame handl = new StructureElements.Frames.Frame(beam.Location + new Graphics.Vector3d(0, 2 * sec.RhinoSectionSelector.Width, 0),
                beam.Location + new Graphics.Vector3d(0, 2 * sec.RhinoSectionSelector.Width, 0) + 5000 * beam.DirectionI);
            handl.IsGlobal = false;
            // When columns[4] has connected joints, the handle ends are attached to the first
            // joint of columns[3] and of columns[4].
            if (columns[4].ConnectedJoints.Length > 0)
            {
                handl.IPoint.Joints.Add(columns[3].ConnectedJoints[0]);
                handl.JPoint.Joints.Add(columns[4].ConnectedJoints[0]);

            }
            SampleElementPlacesList.Add(handl);
            // Every shared Frame ends with the handrail sample section, overriding the section
            // each was created with.
            foreach (var item in SharedElements.Values)
            {
                StructureElements.Frames.Frame fr = item as StructureElements.Frames.Frame;
                if (fr != null)
                {
                    fr.SectionSelector = FrameSections.SectionSelector.SampleSelectorHandRailling;
                }
            }

        }
        /// <summary>
        /// Menü itemi tipi
        /// </summary>
        public override string MenuGroupType
        {
            get
            {
                // The menu name is looked up for the current language on every read.
                return Localization.ZENTEZOStrings.GetString(SKeyStore.GetKey(1503), Language.LocalizationManager.CurrentLanguage);
            }
        }

        /// <summary>
        /// seçilen dugume kadarı alır ve baslangic ofset
        /// on hesaplamaları yapar
        /// </summary>
        /// <param name="selectedpoint"></param>
        private void FindStartInfo(Graphics.Vector3d selectedpoint)
        {
        }
        #region properties
        /// <summary>
        /// main frameler 
        /// </summary>
        public StructureElements.Frames.Frame[] MainFrames { get; set; }
        /// <summary>
        /// yukseklik
        /// </summary>
        public float H { get; set; }
        /// <summary>
        /// kolonların yukseklikleri
        /// </summary>
        public float[] H1 { get; set; }
        /// <summary>
        /// basamaga gore kolonla arasındaki mesafe farkı
        /// </summary>
        public float VerticalStartOfset { get; set; }
        /// <summary>
        /// basgangictan ne kadar mesafede baslayacak
        /// basgantigin tam tersi edge duguleri uzerinde gozukuyor
        /// </summary>
        public float VerticalEndOfset { get; set; }
        /// <summary>
        /// edge 1 duguleri
        /// </summary>
        public float StartOfset { get; set; }
        /// <summary>
        /// edge 2 duguleri
        /// </summary>
        public float EndOfset { get; set; }
        /// <summary>
        /// basgangictan beklenen uzaklik
        /// </summary>
        public float AraOfset { get; set; }
        /// <summary>
        /// max distance
        /// </summary>
        public float MaxDistance { get; set; }
        /// <summary>
        /// section selector ust kısım icin
        /// </summary>
        public FrameSections.SectionSelector SectionSelector { get; set; }
        /// <summary>
        /// // alt kısım icin
        /// </summary>
        public FrameSections.SectionSelector SectionSelectorTopChord { get; set; }
        /// <summary>
        /// orta elemanlar icin
        /// </summary>
        public FrameSections.SectionSelector SectionSelectorMidChord { get; set; }
        #endregion
        /// <summary>
        /// merdivenin handrailleri icin baslar
        /// default olarak basgangictaki node u baslangic edge duğumu kabul eder stairbase ile donguye giriyor
        /// </summary>
        /// <param name="frames"></param>
        /// <param name="startpoint"></param>
        public void CreateHandRailling(StructureElements.Frames.Frame[] frames, Graphics.Vector3d startpoint)
        {
            // Order matters: segment frames, then columns, then the group update.
            MainFrames = frames;

            CalculateSegments();
            createsegmentframes(Segments);
            createparts();
            UpdateAllStructureGroups();
        }
        /// <summary>
        /// Stores the start frame and which end it marks; the offset on that side is zeroed before
        /// segments are built.
        /// </summary>
        public void CreateHandRailling(StructureElements.Frames.Frame[] frames, StructureElements.Frames.Frame startframe, bool startframeisstart)
        {
            MainFrames = frames;
            StartFrame = startframe;
            IsStartFrameStart = startframeisstart;
            if (startframeisstart)
            {
                StartOfset = 0;
            }
            else
            {
                EndOfset = 0;
            }
            CalculateSegments();
            createsegmentframes(Segments);
            createparts();
            UpdateAllStructureGroups();
        }
        protected override void UpdateStructureGroupsInner()
        {
            // Needs startsegmentgrup and endsegmentgroup from an earlier build, and StartFrame
            // must be set because this rebuild uses the start-frame overload.
            startsegmentgrup.SectionSelector = SectionSelector;
            endsegmentgroup.SectionSelector = SectionSelector;
            CreateHandRailling(MainFrames, StartFrame, IsStartFrameStart);
        }
        private void createparts()
        {
            if (IsFitCurve)
            {
                CreateMainColumns(Segments);
            }
            else
            {
                CreateMainColumns(Segments);
            }
        }
        /// <summary>
        /// Collects every frame in the structure that carries the column key and is connected to
        /// this railing; returns an empty array when there is none.
        /// </summary>
        public StructureElements.Frames.Frame[] GetVerticals()
        {
            List<StructureElements.Frames.Frame> frames = new
                List<StructureElements.Frames.Frame>();
            foreach (var item in Structure.StructureGroups)
            {
                if (item is StructureElements.Frames.Frame)
                {
                    StructureElements.Frames.Frame fr = item as StructureElements.Frames.Frame;
                    if (fr != null)
                    {
                        if (fr.KeyID == keycolumns)
                        {
                            if (fr.ConnectedShape == this)
                                frames.Add(fr);
                        }
                    }
                }
            }
            return frames.ToArray();
        }
        /// <summary>
        /// Creates one column per segment and throws when there are no segments.
        /// </summary>
        private void CreateMainColumns(RailingSegmentInfo[] segments)
        {
            if (segments != null)
            {
                foreach (var item in segments)
                {
                    // Every column uses the same direction, taken from the first main frame as a
                    // perpendicular on the Z plane.
                    item.CreateColumn(MainFrames[0].DirectionI.GetPerpendicularVectorOnPlaneZ());
                }
            }
            else
            {
                throw new System.Exception("elle");
            }
        }
        #region aliglar
        /// <summary>
        /// elemanlar section
        /// </summary>
        public ZENTEZO.Structures.StructureGroups.Stairs.HandRailingAling
            Align { get; set; }

        /// <summary>
        /// kanatlara ofset edge basamak aglirginda veriliyor
        /// o yuzden koseler tam uyusmuyor
        /// </summary>
        public float SideOfset { get; set; }
        /// <summary>
        /// hand frame edge basmak degeri
        /// </summary>
        public float VerticalBottomOfset { get; set; }
        /// <summary>
        /// secilen info segmentine gore yapılacak alignmentın tipi
        /// </summary>
        /// <param name="segment"></param>
        /// <returns></returns>
        private Alings.FrameAlinger createaligner(RailingSegmentInfo segment)
        {


            // Picks the aligner for a segment and throws if Segments has not been filled yet.
            if (Segments == null)
            {
                throw new System.Exception("First Call CalculateSegments Method");
            }

            // With IsOldSystem false, the first and last segments get mid-chord aligners; a single
            // segment counts as both. IsOldSystem defaults to true, so by default every segment
            // gets a top-frame aligner with SectionSelector.
            if (segment == Segments[0] && !IsOldSystem)
            {
                return createalignermidframe(segment, SectionSelectorMidChord);
            }
            if (segment == Segments[Segments.Length - 1] && !IsOldSystem)
            {
                return createalignermidframe(segment, SectionSelectorMidChord);
            }
            return createalignertopframe(segment, SectionSelector);
        }

        /// <summary>
        /// secilen segmente gore yapılacak frameler icin section inner metodu
        /// </summary>
        /// <param name="segment"></param>
        /// <param name="secselector"></param>
        /// <param name="istopframe"></param>
        /// <returns></returns>
        private Alings.FrameAlinger createalignerInner(RailingSegmentInfo segment, FrameSections.SectionSelector secselector,
            bool istopframe)
        {
            // A null selector falls back to SectionSelector.
            if (secselector == null)
                secselector = SectionSelector;

            // vl is the axis and z the angle used to orient the section: for VDirection = (−1, 0,
            // 0), z = acos(1) = 0 and no rotation is applied; for (0, 0, 1), z = π/2.
            Graphics.Vector3d vl =
                Graphics.Vector3d.Cross(Graphics.Vector3d.OrtVectorX, -segment.VDirection);
            double z = System.Math.Acos(-segment.VDirection.X);

            // The section is built in centimeters, rotated and registered only when its key is
            // missing, so later segments sharing the key reuse the first orientation whatever
            // their direction.
            if (SectionDesigner.SectionContaner.GetSection(secselector.SectionInfo.key) == null)
            {
                SectionDesigner.GeometricSection section = secselector.SectionInfo
                    .CreateSection(Units.Unit.CentimeterDefinition, new Graphics.Vector3d());
                section.Transform(Graphics.Transformation.Rotation(vl, new Graphics.Vector3d(), z));
                SectionDesigner.SectionContaner.AddSection(secselector.SectionInfo.key, section);
            }
            FrameAlingers.LineGivenInfoAlinger al = new FrameAlingers.LineGivenInfoAlinger();
            Graphics.Line3d ln = new Graphics.Line3d(segment.IEdge.Location,
                segment.JEdge.Location);
            ln.Extend(ln.Length / 2, ln.Length / 2);
            // IsFitCurve chooses the IFromPoint/JFromPoint pair; otherwise FromPoint/ToPoint is
            // used. The mid-frame branch below makes the same choice.
            if (istopframe)
                if (IsFitCurve)
                    al.GivenLineInfo = new FrameAlingers.GivenLineInfo(ln,
                        FrameAlingers.AlingPoints.IFromPoint,
                        FrameAlingers.AlingPoints.JFromPoint);
                else
                    al.GivenLineInfo = new FrameAlingers.GivenLineInfo(ln, FrameAlingers.AlingPoints.FromPoint,
                         FrameAlingers.AlingPoints.ToPoint);
            else
            {
                Graphics.Line3d ln1;
                if (segment.TopFrame == null)
                {
                    ln1 = new Graphics.Line3d(segment.IEdge.Location, segment.IEdge.Location +
                        10 * (MainFrames[segment.IEdge.Index].DirectionI - MainFrames[segment.IEdge.Index]
                        .DirectionJ));
                }
                else
                {
                    ln1 = new Graphics.Line3d(segment.JEdge.Location, segment.JEdge.Location +
                         10 * (MainFrames[segment.JEdge.Index].DirectionJ - MainFrames[segment.JEdge.Index]
                         .DirectionI));
                }

                ln1.Extend(ln1.Length / 2, ln1.Length / 2);
                if (IsFitCurve)
                    al.GivenLineInfo = new FrameAlingers.GivenLineInfo(ln1,
                        FrameAlingers.AlingPoints.IFromPoint,
                        FrameAlingers.AlingPoints.JFromPoint);
                else
                    al.GivenLineInfo = new FrameAlingers.GivenLineInfo(ln1, FrameAlingers.AlingPoints.FromPoint,
                      FrameAlingers.AlingPoints.ToPoint);
            }

            return al;
        }
        /// <summary>
        /// mid frame alignment creation
        /// </summary>
        /// <param name="segment"></param>
        /// <param name="secselector"></param>
        /// <returns></returns>
        private Alings.FrameAlinger createalignermidframe(RailingSegmentInfo segment,
            FrameSections.SectionSelector secselector)
        {
            return createalignerInner(segment, secselector, false);
        }
        /// <summary>
        /// top framelerin aling metodu
        /// </summary>
        /// <param name="segment"></param>
        /// <param name="secselector"></param>
        /// <returns></returns>
        private Alings.FrameAlinger createalignertopframe(RailingSegmentInfo segment,
            FrameSections.SectionSelector secselector)
        {
            return createalignerInner(segment, secselector, true);

        }
        /// <summary>
        /// bir onceki versiyonda kullanılıyor
        /// true kalacak
        /// </summary>
        public bool IsOldSystem { get; set; } = true;
        /// <summary>
        /// segmenti curve olarak create edip sonra  frameler create ediliyor
        /// </summary>
        public bool IsFitCurve { get; set; } = true;
        private void createsegmentframes(RailingSegmentInfo[] segments)
        {
            List<StructureElements.Frames.Frame> frames = new List<StructureElements.Frames.Frame>();

            // A rectangular hollow section selector built from fixed arguments under its own key.
            FrameSections.SectionSelector selector = new FrameSections.SectionSelector();
            selector.SectionInfo.key = 43800;
            selector.SectionInfo.SectionStandardType = SectionDesigner.SectionStandardType.RectangularHollowSection;
            selector.SectionInfo.RectangularHollowSectionStandard = new SectionDesigner.RHSSection("RHS", 45, 45, 5, SectionDesigner.SectionThin.Inner,
                SectionDesigner.CornerType.Radius, 15, SectionDesigner.MaterialType.St37, SectionDesigner.SectionInfo.Rhshssq[4]);
            StructureElements.Frames.Frame fml = new StructureElements.Frames.Frame(MainFrames[0].DirectionI.GetPerpendicularVectorOnPlane(MainFrames[0].DirectionK) * (selector.RhinoSectionSelector.Heigth / 2 + 3),
                 MainFrames[0].DirectionI.GetPerpendicularVectorOnPlane(MainFrames[0].DirectionK) * (3 + selector.RhinoSectionSelector.Heigth / 2) + 3000 * MainFrames[0].IPoint.Location.GetNormalizedVector());
            StructureElements.Frames.Frame fml2 = new StructureElements.Frames.Frame(MainFrames[1].DirectionI.GetPerpendicularVectorOnPlane(MainFrames[1].DirectionK) * (selector.RhinoSectionSelector.Heigth / 2 + 3),
                 MainFrames[1].DirectionI.GetPerpendicularVectorOnPlane(MainFrames[1].DirectionK) * (3 + selector.RhinoSectionSelector.Heigth / 2) + 3000 * MainFrames[1].IPoint.Location.GetNormalizedVector());
            fml.ConnectedShape = null;
            fml2.ConnectedShape = null;
            // Both guide frames share one aligner whose line joins their locations, extended by
            // half its length at each end.
            FrameAlingers.LineGivenInfoAlinger al = new FrameAlingers.LineGivenInfoAlinger();
            Graphics.Line3d ln2 = new Graphics.Line3d(fml.Location, fml2.Location);
            ln2.Extend(ln2.Length / 2, ln2.Length / 2);
            al.GivenLineInfo = new FrameAlingers.GivenLineInfo(ln2, FrameAlingers.AlingPoints.FromPoint, FrameAlingers.AlingPoints.ToPoint);
            fml.Align = al;
            fml2.Align = al;

            // Picks the reference frame by comparing distances. When IsStartFrameStart is true
            // both sides measure frames 0 and 1, the strict comparison fails, and MainFrames[1] is
            // chosen.
            StructureElements.Frames.Frame BigestFrame = MainFrames[0];
            if (MainFrames.Length > 1)
            {
                BigestFrame = MainFrames[0].Location.DistanceTo(IsStartFrameStart ? MainFrames[1].Location :
                    MainFrames[MainFrames.Length - 1].Location).Length >
                    MainFrames[1].Location.DistanceTo(IsStartFrameStart ? MainFrames[0].Location :
                    MainFrames[MainFrames.Length - 2].Location).Length ? MainFrames[0] : MainFrames[1];
            }
            // The intersection is taken with MainFrames[1] when the reference is frame 0,
            // otherwise with the second-to-last frame.
            Graphics.Point3d int3d = BigestFrame.IntersectPoints(MainFrames[BigestFrame == MainFrames[0] ? 1 : MainFrames.Length - 2]);

            startsegmentgrup = new StructureElements.Frames.Frame(IsStartFrameStart ? StartFrame.Location : (int3d as Graphics.Point3d).IPoint.Location, segments[0].IEdge.Location, SectionSelectorMidChord);

            endsegmentgroup = new StructureElements.Frames.Frame(IsStartFrameStart ? (int3d as Graphics.Point3d).IPoint.Location : StartFrame.Location, segments[Segments.Length - 1].JEdge.Location, SectionSelectorMidChord);

            // The list order is start connector, segment frames, end connector.
            frames.Add(startsegmentgrup);
            frames.AddRange(Createsegment(segments, SectionSelectorMidChord, VerticalCount, false, false, IsFitCurve));

            frames.Add(endsegmentgroup);
            // The sample list is replaced, not appended to.
            SampleElementPlacesList.Clear();
            SampleElementPlacesList.AddRange(frames);
            // Connector aligners are assigned after the list is built and require Segments to be
            // set.
            startsegmentgrup.Align = createaligner(segments[0]);
            endsegmentgroup.Align = createaligner(segments[segments.Length - 1]);



        }
        /// <summary>
        /// aling curve type dependend on curvature
        /// </summary>
        /// <returns></returns>
        private SolidL.Curves.Curves3dBase createsegmentcurve(RailingSegmentInfo segment, StructureElements.Frames.Frame
            firstcolumn)
        {
            // Returns null when either segment edge is missing.
            if (segment.IEdge == null || segment.JEdge == null)
            {
                return null;
            }
            Graphics.Line3d mainline = new Graphics.Line3d(segment.IEdge.Location, segment.JEdge.Location);

            // v1 runs along the segment; v2 is perpendicular to both v1 and the Y axis.
            Graphics.Vector3d v1 = mainline.Vector3D.GetNormalizedVector();
            Graphics.Vector3d v2 = Graphics.Vector3d.Cross(v1, Graphics.Vector3d.OrtVectorY);


            // Planes at the edges, plus one shifted 15 along v2 × v1, are intersected to find the
            // lines that set the bend direction at each end.
            Graphics.Plane3d plane1x = new Graphics.Plane3d(segment.IEdge.Location, Graphics.Vector3d.OrtVectorY);
            Graphics.Plane3d plane1y = new Graphics.Plane3d(segment.IEdge.Location + Graphics.Vector3d.Cross(v2, v1) * 15, v2);
            Graphics.Plane3d plane2x = new Graphics.Plane3d(segment.JEdge.Location, Graphics.Vector3d.OrtVectorY);
            Graphics.Line3d inters1 = plane1x.IntersectPlane(plane1y);
            Graphics.Line3d inters2 = plane2x.IntersectPlane(plane1y);

            Graphics.Plane3d plane1z = new Graphics.Plane3d(segment.IEdge.Location, Graphics.Vector3d.OrtVectorZ);


            // Directions toward the intersection lines, passed through Normalize with 0.015 and
            // 0.001, give the short end steps used for the inner control points.
            Graphics.Vector3d ivec = Graphics.Vector3d.Normalize((inters1.StartPoint - segment.IEdge.Location), 0.015);
            Graphics.Vector3d jvec = Graphics.Vector3d.Normalize((inters2.StartPoint - segment.JEdge.Location), 0.001);

            Graphics.Vector3d imovvec = (inters1.StartPoint - segment.IEdge.Location).GetNormalizedVector();
            Graphics.Vector3d jmovvec = (inters2.StartPoint - segment.JEdge.Location).GetNormalizedVector();
            double iangl = imovvec.GetDegree(Graphics.Vector3d.OrtVectorX, Graphics.Vector3d.OrtVectorZ);
            double jangl = jmovvec.GetDegree(Graphics.Vector3d.OrtVectorX, Graphics.Vector3d.OrtVectorZ);
            Graphics.Plane3d planei1 = plane1z.GetRotationPlaneAroundX(iangl);
            Graphics.Plane3d planej = plane1z.GetRotationPlaneAroundX(jangl);
            Graphics.Vector3d v11 = planei1.GetLocalVectorForGlobal(Graphics.Vector3d.OrtVectorY);
            Graphics.Vector3d v22 = planej.GetLocalVectorForGlobal(Graphics.Vector3d.OrtVectorY);

            Graphics.Vector3d iup = Graphics.Vector3d.Normalize(ivec + v11, 3);
            Graphics.Vector3d jup = Graphics.Vector3d.Normalize(jvec + v22, 3);

            Graphics.Spline3d spline = new Graphics.Spline3d();

            spline.Add(segment.IEdge.Location);
            spline.Add(segment.IEdge.Location + (ivec + jmovvec * 0.001));
            spline.Add(segment.IEdge.Location + (ivec + jmovvec * 0.001) * 2 + iup);

            spline.Add(segment.JEdge.Location - (jvec + imovvec * 0.001));
            spline.Add(segment.JEdge.Location - (jvec + imovvec * 0.001) * 2 + jup);
            spline.Add(segment.JEdge.Location);
            spline.CreateCurve(false);


            return spline;
        }
        /// <summary>
        /// segmentlere gore frame creation
        /// segmentlerin hesabını yapıyor
        /// </summary>
        /// <param name="segments"></param>
        /// <param name="secselector"></param>
        /// <param name="h"></param>
        /// <param name="issplitframe"></param>
        /// <param name="istopframe"></param>
        /// <param name="fircurv"></param>
        private StructureElements.Frames.Frame[] Createsegment(RailingSegmentInfo[]
                 segments, FrameSections.SectionSelector secselector, float h, bool issplitframe, bool istopframe,

bool fircurv)
        {
            // Fills one frame per segment, in segment order.
            StructureElements.Frames.Frame[] net = new StructureElements.Frames.Frame[segments.Length]; if
 (segments != null)
            {
                for (int i = 0; i < segments.Length; i++)
                {

                    // Curve, aligner, section and start flag are set on each segment before
                    // CreateFrame, which reads them.
                    segments[i].AlingCurve = createsegmentcurve(segments[i], firstcolumn);
                    segments[i].AlingFrame = createaligner(segments[i]);
                    segments[i].SectionSelector = secselector;
                    
                    segments[i].IsStartFrameStart = IsStartFrameStart;
                    segments[i].CreateFrame(firstcolumn, testcurve);
                    net[i] = segments[i].SegmentFrame;
                    // Connected joints are removed from each segment frame after it is built.
                    net[i].RemoveConnectJoints();
                }
            }
            else
            {
                throw new System.Exception("elle");
            }
            return net;
        }
        /// <summary>
        /// segmentlerin hesabını yapıp segment olarak tanımlıyor
        /// </summary>
        /// <returns></returns>
        private RailingSegmentInfo[] CalculateSegments()
        {
            return null;
        }
        private StructureElements.Frames.Frame findnearest(StructureElements.Frames.Frame[] frames,
            Graphics.Vector3d refpoint)
        {
            double mindist = 100000000000; StructureElements.Frames.Frame min = null;
            for (int i = 0; i < frames.Length; i++)
            {
                double dist = frames[i].IPoint.Location.DistanceTo(refpoint).Length;
                if (dist < mindist)
                {
                    mindist = dist;
                    min = frames[i];
                }
            }
            return min;
        }
        #endregion
        protected internal override void CreateChanges()
        {
        }
        protected internal override void SetDependedElements()
        {
        }
        public override StructureGroup CreateCopy(CopyOperations.CopyData data)
        {
            return null;
        }
        public override StructureGroup CreateCopyProperties()
        {
            // The copy is a StairVerticalBalyustrade that receives ReferancePoint and the result
            // of SectionSelector.Clone(); a null SectionSelector throws here.
            StairVerticalBalyustrade stairVerticalBalyustrade = new StairVerticalBalyustrade();
            stairVerticalBalyustrade.ReferancePoint = ReferancePoint;
            stairVerticalBalyustrade.SectionSelector = (FrameSections.SectionSelector)SectionSelector.Clone();
            return stairVerticalBalyustrade;
        }
    }
}
