/*
 * Builds and maintains a group of steel beams defined by two edge lines. CreateFrameGroupBase
 * places a left and right edge beam from four points. UpdateStructureGroupsInner repeats the beams
 * with GroupFrameRepeat, writes the edge lines back, aligns the beams and rebuilds corrugated
 * sheeting. Frames filters _frames to SteelBeam on each read, and most methods treat its first and
 * last entries as the edge beams, so they need at least one beam.
 */
using ZENTEZO.Structures.Alings.PositionConstarints;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Sheetings;
using ZENTEZO.Structures.StructureGroups.BraceGroups;
using System.Linq;
using System.Windows.Markup;
using ZENTEZO.Graphics;
using static ZENTEZO.Structures.Variables.DefaultNames;

namespace ZENTEZO.Structures.StructureGroups.BeamGroup
{
    public partial class BeamGroup : FrameGroupBase
    {

        public BeamGroup() : base()
        {
        }
        public BeamGroup(params Frame[] beams)
        {
            // Each incoming frame is wrapped in a new SteelBeam, and the wrapped beams are
            // registered under FrameKey.
            _frames = beams
                .Select(f => new SteelBeam(f))
                .ToList();
            ElementList.AddElements(Frames, FrameKey);

        }

        public void CreateBeamGroup(params Frame[] beams)
        {
            IsInitialized = true;
            AddFrame<SteelBeam>(beams);
        }

        /// <summary>
        /// GetType() gives the runtime type, so a derived type reports its own name.
        /// </summary>
        public override string MenuGroupType => GetType().Name;

        internal override void CreateSampleElement()
        {
            // 4300 / 2 is integer division, giving 2150.
            GroupFrameRepeat = new FrameRepeat(3, 1, 4300 / 2, 0);
            GroupFrameRepeat.IsEnabled = true;

            // A zero vector times 300 stays at the origin. The beams run from (0,0,0) to
            // (21.5,0,0) and from (0,43,0) to (21.5,43,0).
            Vector3d p1 = new Vector3d(0, 0, 0) * 300;
            Vector3d p2 = p1 + new Vector3d(5, 0, 0) * 4.30;
            Vector3d p3 = p1 + new Vector3d(0, 5, 0) * 8.60;
            Vector3d p4 = p3 + new Vector3d(5, 0, 0) * 4.30;
            CreateBeamGroup(p1, p2, p3, p4);
        }

        /// <summary>
        /// A new array is built on every read. Any frame that is not a SteelBeam is skipped.
        /// </summary>
        public SteelBeam[] Frames =>
            _frames.OfType<SteelBeam>().ToArray();

        public void CreateBeamGroup(Vector3d p1, Vector3d p2, Vector3d p3, Vector3d p4)
        {
            IsInitialized = true;
            CreateFrameGroupBase(p1, p2, p3, p4);
        }

        /// <summary>
        /// Unlike Frames, this does not filter by SteelBeam.
        /// </summary>
        public override Frame[] GetGroupFrames()
        {
            return _frames.Select(f => f as Frame).ToArray();
        }
        protected override void CreateFrameGroupBase(Vector3d p1, Vector3d p2, Vector3d p3, Vector3d p4)
        {
            // The clone keeps the Direction change out of FrameDefaults. Both edge beams share
            // this one clone.
            var p = FrameDefaults.Default1D.Profile.Clone() as Profile1D;
            p.Direction = ZENTEZO.Geometry.PLane.Vector3dTransform.OneD.W;
            var beamdirc = p2 - p1;
            // The cross directions come from Directions[0] and the beam line through ^. They are
            // recomputed for the second beam because p3 to p4 may run differently.
            Vector3d d2 = Directions[0] ^ beamdirc;
            Vector3d d1 = beamdirc ^ d2;
            SteelBeam startbeam =
                    this.AddFrame<SteelBeam>(p1, p2, d1, d2, p as IProfile)
                                    as SteelBeam;
            beamdirc = p4 - p3;
            d2 = Directions[0] ^ beamdirc;
            d1 = beamdirc ^ d2;
            SteelBeam endbeam =
                this.AddFrame<SteelBeam>(p3, p4, d1, d2, p as Profile1D)
                                as SteelBeam;
            startbeam.Name = "Left Edge Beam";
            endbeam.Name = "Right Edge Beam";
            IsCreateSheeting = true;
            // With false, this only removes sheetings from an earlier build. New sheeting waits
            // for UpdateStructureGroupsInner, which passes true.
            Createparts(false);
        }


        // Used to update frame groups in the model
        protected override void UpdateStructureGroupsInner()
        {
            // The edge lines are read before FullRepeat so they can be written back to the
            // matching beams afterwards.
            SteelBeam startsBeam = Frames.First();
            SteelBeam endBeam = Frames.Last();
            Vector3d p1 = startsBeam.LocationPoints.P1.ToVector3d();
            Vector3d p2 = startsBeam.LocationPoints.P2.ToVector3d();
            Vector3d p3 = endBeam.LocationPoints.P1.ToVector3d();
            Vector3d p4 = endBeam.LocationPoints.P2.ToVector3d();
            Frames.FullRepeat(GroupFrameRepeat);
            this.MoveFrameGroupPointInGroup((f) =>
            {
                // A beam whose start point matches the first beam's start gets the left-edge line,
                // one whose start matches the last beam's the right-edge line; the others keep theirs.
                if (f.LocationPoints.P1 == startsBeam.LocationPoints.P1)
                {
                    f.LocationPoints = new ZENTEZO.Geometry.LocationPointVecrtor(p1, p2);
                }
                else if (f.LocationPoints.P1 == endBeam.LocationPoints.P1)
                {
                    f.LocationPoints = new ZENTEZO.Geometry.LocationPointVecrtor(p3, p4);
                }
            });
            // Alignment runs after the edge lines are restored and before sheeting is rebuilt.
            AllignFrame();
            Aling();
            Createparts(true);
        }
        private void Createparts(bool iscreate)
        {
            if (IsCreateSheeting)
            {
                PlatingDefaults.Sheeting.SheetingType = ZENTEZO.Structures.StructureElements.Sheetings.SheetType.CorrugatedSheet;
                if (CreatedSheetings != null)
                {
                    // Old sheetings are removed even when iscreate is false, so a call never keeps
                    // an earlier set.
                    this.DeleteStructureGroups(CreatedSheetings.ToArray());
                    CreatedSheetings = null;
                }
                if (iscreate)
                    PlatingDefaults.Sheeting.Create(this);
                if (CreatedSheetings != null)
                    CreatedSheetings.ForEach(f => f.ParentGroup = this);
            }

        }
        protected void CreateElements()
        {
            // Needs at least two beams, and only the first two get edge beams inserted.
            Frames[0].InsertEdgeBeamsIfNone(Frames[0].Length * 0.05);
            // Each beam takes its edge offset from its own length. For the sample's
            // 21.5-long beam that is 1.075.
            Frames[1].InsertEdgeBeamsIfNone(Frames[1].Length * 0.05);
            foreach (var item in Frames)
            {
                // A group-level SheetingSection overrides each beam's own. Beams with neither get
                // no sheeting.
                var section = (this.SheetingSection == null) ? item.SheetingSection : this.SheetingSection;
                if (section != null)
                {
                    item.InsertSheetingsIfNot(section);

                }
            }
        }
        public bool IsCreateSheeting { get; set; } = true;
        public SheetingSection SheetingSection { get; set; }
        /// <summary>
        /// The PlaneOut settings and IsForceAlingment are used only when IsCreateSheeting is false.
        /// </summary>
        public BraceFrameAlingType PlaneOutMainAling { get; set; } = BraceFrameAlingType.Right;
        public PlaneAlingType PlaneOutAling { get; set; } = PlaneAlingType.Right;
        public float PlaneOutOfset { get; set; } = 0;

        public bool IsForceAlingment { get; set; } = true;
        private void Aling()
        {
            if (IsCreateSheeting)
            {

                // In sheeting mode the edge beams are forced to the left plane whatever
                // IsForceAlingment holds.
                Frames[0].LocationPoints.Aling(PlaneAlingType.Left, true);
                Frames[^1].LocationPoints.Aling(PlaneAlingType.Left, true);
                foreach (var item in Frames)
                {
                    var section = (SheetingSection == null) ? item.SheetingSection : SheetingSection;
                    if (section != null)
                    {
                        item.LocationPoints.SheetingMeashOfset(section.MaximumLength);
                    }
                    var left = item.LocationPoints.GetChildPointsInPlane(PlaneAlingType.Left);
                    var right = item.LocationPoints.GetChildPointsInPlane(PlaneAlingType.Right);
                    // The first child point found in the left plane, and likewise in the right
                    // plane, has its direction reversed. An empty side is left alone.
                    if (left.Count != 0)
                        left.First().Direction *= -1;
                    if (right.Count != 0)
                        right.First().Direction *= -1;
                }
            }
            else
            {
                // The edge beams are aligned by the main setting here and then again by
                // PlaneOutAling in the loop below.
                Frames[0].LocationPoints.Aling(PlaneOutMainAling.ToPlaneAlingType(), IsForceAlingment);
                Frames[^1].LocationPoints.Aling(PlaneOutMainAling.ToPlaneAlingType(), IsForceAlingment);
                foreach (var item in Frames)
                {
                    item.LocationPoints.Aling(PlaneOutAling, PlaneOutOfset, IsForceAlingment);
                }
            }
        }

        public override StructureGroup CreateCopyProperties()
        {
            var copy = new BeamGroup();
            // The cast throws if _frames holds anything other than a SteelBeam.
            foreach (SteelBeam item in _frames)
            {
                // Only the location points and both directions are passed here. SetCopyProperty
                // brings over the rest, and each copy has IsCreareted cleared.
                var newframe = copy.AddFrame<SteelBeam>(item.LocationPoints.Start,
                     item.LocationPoints.End, item.LocationPoints.Direction, item.LocationPoints.Direction2);
                newframe.SetCopyProperty(item);
                newframe.IsCreareted = false;
            }
            copy.CreateStructureGroupType = FrameGroupType.Beam;
            return copy;
        }

        /// <summary>
        /// Runs once before the first instance is built, so FrameKey is already set when the params
        /// constructor registers beams.
        /// </summary>
        static BeamGroup()
        {
            FrameKey = CreateStructureGroups;
            SheetingKey = PlatingDefaults;


        }

    }
}
