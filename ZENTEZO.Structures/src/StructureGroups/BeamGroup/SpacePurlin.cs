/*
 * Builds a space-truss purlin between two beams. CreatePurlin stores the beams and turns their end
 * points into four corners for the frame-group base, in the same order as Purlin. Each update runs
 * the base update and then adds, under FrameKey, what the base CreateElements returns when given
 * CreateTrussElements as its generator. CreateTrussElements is the geometry core: from a line's
 * ends and roof-plane direction it frames chords, struts, diagonals and bottom nodes using the
 * width, depth, end-offset and split fields, skipping repeated members. This class's update lays
 * neither rods nor sheeting.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.Alings;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Sheetings;
using ZENTEZO.Structures.StructureGroups.Rods;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.Alings.PositionConstarints;
using ZENTEZO.Structures.StructureGroups.Truses;


namespace ZENTEZO.Structures.StructureGroups.BeamGroup
{
    public partial class SpacePurlin : PurlinGirtBase
    {
        bool iscreatesheeting = true;
        private List<Frame> topframes;
        /// <summary>
        /// Each selector is its own SectionSelector on the project's first default rectangular
        /// shape, made as the object is built, so a project instance with at least one such shape
        /// must exist before any SpacePurlin is constructed.
        /// </summary>
        protected SectionSelector bottomframesectionselector = new SectionSelector(Document.ProjectBase.Instance.DesignManager.ProjectSettings.DefaultRectangularShapes[0]);
        protected SectionSelector bottomdiagonalsectionselector = new SectionSelector(Document.ProjectBase.Instance.DesignManager.ProjectSettings.DefaultRectangularShapes[0]);
        protected SectionSelector topdiagonalsectionselector = new SectionSelector(Document.ProjectBase.Instance.DesignManager.ProjectSettings.DefaultRectangularShapes[0]);
        protected SectionSelector topdikmesectionselector = new SectionSelector(Document.ProjectBase.Instance.DesignManager.ProjectSettings.DefaultRectangularShapes[0]);

        /// <summary>
        /// All distances start at 0. With TopMainFrameWidth 0 only one top chord is laid and no
        /// struts or top diagonals; with BottomDistance 0 there are no bottom nodes, bottom chord
        /// or bottom diagonals.
        /// </summary>
        protected float bottomdistance;
        protected float bottomframeofset;
        protected float innerarraystartendofset;
        protected float innerarraymidofset;
        protected float topmainframewidth;
        protected float topdiagonalmiddistance;
        protected float bottomdiagonalmiddistance;
        /// <summary>
        /// Set in the constructor; CreateTrussElements reads its N and treats N ≤ 0 as a single
        /// panel.
        /// </summary>
        protected SplitInfo innersplitinfo;
        /// <summary>
        /// GetGroupFrames and CreateElements in this class store and look up members under this
        /// value.
        /// </summary>
        protected static string FrameKey = "Frames";
        protected static string SheetingKey = "Sheeting";
        internal bool autosnaptruspoint = true;
 
        /// <summary>
        /// The PurlinGirtBase constructor runs first, setting SectionSelector to IPE_160, which
        /// CreateTrussElements uses for the top chords.
        /// </summary>
        public SpacePurlin()
        {
            innersplitinfo = new SplitInfo();
        }
        internal override void CreateSampleElement()
        {
        }
        /// <summary>
        /// The parameterless constructor runs first, so InnerSplitInfo exists before CreatePurlin;
        /// a beam count other than two leaves the group empty.
        /// </summary>
        public SpacePurlin(params Frame[] beams) : this()
        {
            CreatePurlin(beams);
        }
        protected internal override void CreateChanges()
        {
            base.CreateChanges();
        }
        /// <summary>
        /// Laid again on its two beams as they now stand.
        /// </summary>
        protected internal override void LayOnDependedElements() => CreatePurlin(SourceFrames);
        /// <summary>
        /// Corners passed on are beams[0] min, beams[1] max, beams[1] min and beams[0] max; any
        /// count other than two returns with nothing stored, and a null array throws on Length.
        /// </summary>
        public void CreatePurlin(params Frame[] beams)
        {
            if (beams.Length != 2)
                return;
            // The array itself is kept, so LayOnDependedElements rebuilds from the same beams
            // after they move.
            SourceFrames = beams;
            CreatePurlin(beams[0].GetMinPoint(), beams[1].GetMaxPoint(),
                            beams[1].GetMinPoint(), beams[0].GetMaxPoint());
        }

   
        public override Frame[] GetGroupFrames()
        {
            // A missing ElementList or list gives an empty array rather than null.
            return ElementList?.GetElements<Frame>(FrameKey) ?? new Frame[0];
        }
        private void UpdateGroupFrames()
        {
           
        }
    
        public override Vector3d GetPlaneDirection()
        {
           return default;
        }
        private Truss FindTruss(out Frame frame)
        {
            frame = null;
            return null;
        }
        public void CreatePurlin(Vector3d p1, Vector3d p2, Vector3d p3, Vector3d p4)
        {
            // The point-align types are set only on the first call, all three from p3, p1, p2;
            // later calls keep them.
            if (this.STPointAlingType == null)
            {
                this.STPointAlingType = AlignSerializationHelper.GetObjectFromPoints<PointAlignType>(p3, p1, p2);
                this.CTPointAlingType = AlignSerializationHelper.GetObjectFromPoints<PointAlignType>(p3, p1, p2);
                this.EdPointAlingType = AlignSerializationHelper.GetObjectFromPoints<PointAlignType>(p3, p1, p2);
            }

            // The base receives beams[1] min, beams[0] min, beams[1] max, beams[0] max when called
            // through CreatePurlin(beams).
            CreateFrameGroupBase(p3, p1, p2, p4);
        }
        protected override void CreateFrameGroupBase(Vector3d p1, Vector3d p2, Vector3d p3, Vector3d p4)
        {
            base.CreateFrameGroupBase(p1, p2, p3, p4);
            // Runs after the base so the changes see the main frames just laid.
            CreateChanges();
        }
        protected override void UpdateStructureGroupsInner()
        {
            base.UpdateStructureGroupsInner();
            // Only members are made here; CreateRod and the sheeting calls are not reached from
            // this update.
            CreateElements();
        }

        private void SetCreateSheeting(bool value)
        {
        }


        public bool IsCreateSheeting
        {
            get
            {
                // Always true; assignments are dropped.
                return true;
            }

            set
            {
              
            }
          
        }

        public bool AutoSnapTrussPoints
        {
            get
            {
                return true;
            }

            set
            {

            }
       
        }


        private void CreateTopFrames()
        {
        }

        private void CreateBottomFrames()
        {
        }

        private void CreateDiagonalFrames()
        {
        }

        protected void CreateElements()
        {
            // Appends on every call, with no check for an existing FrameKey list. The lambda
            // reorders arguments: the generator hands index before total, while
            // CreateTrussElements takes count before index.
            ElementList.AddElements(CreateElements((a, b, index, total, d1, d2) => CreateTrussElements(a, b, total, index, d1, d2)), FrameKey);
        }
        /// <summary>
        /// The space truss of one purlin line: two top chords TopMainFrameWidth apart in the roof
        /// plane (the purlin's and the first main frame's), the line's InnerSplitInfo panels
        /// (InnerArrayStartEndOfset in from its ends) with a strut across the top chords at each
        /// panel point and a top diagonal in each panel, a bottom node BottomDistance below each
        /// panel's middle joined to its four top corners, and the bottom chord joining the bottom
        /// nodes (none while BottomDistance is 0).
        /// </summary>
        private StructureElement[] CreateTrussElements(Vector3d start, Vector3d end, int count, int index, Vector3d topDirection,Vector3d bottomDirection)
        {
            // Unit axis of the line; start and end must differ for it to have a direction.
            var x = (end - start).Normalized;
            // Normal of the plane through the line and topDirection, which must not be parallel to
            // the line.
            var n = x.Cross(topDirection).Normalized;
            // Flipped so Z ≥ 0, so subtracting n times BottomDistance puts bottom nodes below the
            // top plane for a positive distance. Example: x (1,0,0) and topDirection (0,1,0) give
            // (0,0,1), kept as is.
            if (n.Z < 0) n = n.Negated();
            // Half-width offset across the line inside that plane. With n (0,0,1) and x (1,0,0), n
            // × x is (0,1,0), and TopMainFrameWidth 2 gives w (0,1,0), so the chords lie 2 apart.
            var w = n.Cross(x).Normalized * (topmainframewidth / 2);
            // N ≤ 0 falls back to a single panel; a null InnerSplitInfo throws on reading N.
            var ratios = (innersplitinfo.N > 0 ? innersplitinfo : new SplitInfo { N = 1 }).GetSummedDistanceratioNormalized();
            // Stations lie between points pulled in by InnerArrayStartEndOfset from each end. For
            // start (0,0,0), end (10,0,0) and offset 1, ratio 0.5 gives (5,0,0), while ratios 0
            // and 1 give (1,0,0) and (9,0,0).
            var stations = ratios.Select(r => Vector3d.Lerp(start + x * innerarraystartendofset, end - x * innerarraystartendofset, r)).ToArray();
            var elements = new List<StructureElement>();
            // Both orders are stored, so a member is laid once whichever end it is given from.
            var laid = new HashSet<(Vector3d, Vector3d)>();
            void Add(Vector3d a, Vector3d b, SectionSelector selector)
            {
                // Zero-length members and repeats by Vector3d equality are skipped; a null
                // selector lays the beam with a null section.
                if (a != b && laid.Add((a, b)) && laid.Add((b, a)))
                    elements.Add(new SteelBeam(a, b, selector?.Section, Material));
            }
            // Top chords run the full line from start to end, not just between stations, in the
            // group's SectionSelector. With width 0, w is zero and the second call repeats the
            // first, so only one chord is laid.
            Add(start + w, end + w, SectionSelector);
            Add(start - w, end - w, SectionSelector);
            for (int k = 0; k < stations.Length; k++)
            {
                // One strut across the chords at every station, including the first.
                if (topmainframewidth > 0)
                    Add(stations[k] + w, stations[k] - w, topdikmesectionselector);
                // The first station only gets a strut; each later one closes the panel back to the
                // station before it.
                if (k == 0) continue;
                // Every top diagonal runs the same way, from the previous station's +w corner to
                // this station's -w corner.
                if (topmainframewidth > 0)
                    Add(stations[k - 1] + w, stations[k] - w, topdiagonalsectionselector);
                if (bottomdistance == 0) continue;
                // Bottom node: the panel's midpoint moved BottomDistance along -n.
                var bottom = 0.5 * (stations[k - 1] + stations[k]) - n * bottomdistance;
                // The bottom chord joins this node to the previous panel's node, so it starts at
                // the third station; 3 stations give 2 panels and 1 bottom chord.
                if (k > 1)
                    Add(0.5 * (stations[k - 2] + stations[k - 1]) - n * bottomdistance, bottom, bottomframesectionselector);
                // Four bottom diagonals per panel; with width 0 the +w and -w corners coincide and
                // two are skipped as repeats.
                foreach (var corner in new[] { stations[k - 1] + w, stations[k - 1] - w, stations[k] + w, stations[k] - w })
                    Add(bottom, corner, bottomdiagonalsectionselector);
            }
            // With width and depth set and S ≥ 2 stations: 2 chords, S struts, S−1 top diagonals,
            // S−2 bottom chords and 4(S−1) bottom diagonals; 3 stations give 2+3+2+1+8 = 16
            // elements.
            return elements.ToArray();
        }


        /// <summary>
        /// The sections of the bottom chord, the bottom and top diagonals and the top struts.
        /// </summary>
        public SectionSelector BottomFrameSectionSelector
        {
            get
            {
                return bottomframesectionselector;
            }

            set
            {
                // Only the reference is stored, so the next CreateTrussElements reads whatever
                // Section the object holds then.
                bottomframesectionselector = value;
            }
        }
        public SectionSelector BottomDiagonalSectionSelector
        {
            get
            {

                return bottomdiagonalsectionselector;
            }

            set
            {
                bottomdiagonalsectionselector = value;
            }
        }
        public SectionSelector TopDiagonalSectionSelector
        {
            get

            {

                return topdiagonalsectionselector;
            }

            set
            {
                topdiagonalsectionselector = value;
            }
        }
        public SectionSelector TopDikmeSectionSelector
        {
            get
            {
                return topdikmesectionselector;
            }

            set
            {
                topdikmesectionselector = value;
            }
        }
        /// <summary>
        /// The bottom chord's depth below the top and the panels' offsets from the line's ends.
        /// </summary>
        public float BottomDistance
        {
            get
            {
                return bottomdistance;
            }

            set
            {
                // Any sign is kept; a negative value puts bottom nodes above the top plane,
                // because n points up.
                bottomdistance = value;
            }
        }
        public float BottomFrameOfset
        {
            get
            {
                return bottomframeofset;
            }

            set
            {
                bottomframeofset = value;
            }
        }
        public float InnerArrayStartEndOfset
        {
            get

            {

                return innerarraystartendofset;
            }

            set
            {
                // Applied at both ends; a value over half the line length crosses the Lerp
                // endpoints, so the stations run backward.
                innerarraystartendofset = value;
            }
        }
        public float InnerArrayMıdOfset
        {
            get
            {
                return innerarraymidofset;
            }

            set
            {
                innerarraymidofset = value;
            }
        }
        public float TopMainFrameWidth
        {
            get
            {
                return topmainframewidth;
            }

            set
            {
                // Full distance between the top chords; CreateTrussElements lays half of it on
                // each side of the line.
                topmainframewidth = value;
            }
        }
        public float TopDiagonalMidDistance
        {
            get
            {

                return topdiagonalmiddistance;
            }

            set
            {
                topdiagonalmiddistance = value;
            }
        }
        public float BottomDiagonalMidDistance
        {
            get

            {

                return bottomdiagonalmiddistance;
            }

            set
            {
                bottomdiagonalmiddistance = value;
            }
        }
        /// <summary>
        /// The panels of each purlin line's truss.
        /// </summary>
        public SplitInfo InnerSplitInfo
        {
            get
            {

                return innersplitinfo;
            }

            set
            {
                // Assigning null makes CreateTrussElements throw when it reads N.
                innersplitinfo = value;
            }
        }

        /// <summary>
        /// Returns null rather than the inner truss frames.
        /// </summary>
        public Frame[][] GetInnerSpacePurlinTruss()
        {
            return null;
        }


        /// <summary>
        /// Returns without applying a section to any of the frames.
        /// </summary>
        private void ApplySection(SectionSelector selector, bool isFrozen,  params Frame [] frames)
        {
        }
        private void CreateAlignedFrame(SectionSelector selector, bool isFrozen,  FrameAlinger alinger ,params Vector3d[] points)
        {
          
        }
    }
  

  
}
