/*
 * Lays a beam on each side of a column with a haunch and a bolted end plate, without the bottom
 * plate and its bolts of the bottom plate variant. SetPartsInner needs the column and both beams
 * and first wires the two end plate bolt groups. It then places two bottom gusset blocks, one on
 * the base's Path and one on Beam2's centerline projected onto Beam1's, and lays both haunches at
 * the column face. Last, it sizes and lays the end plates and adds the bolts. BottomPlate is a
 * fixed internal block used only for sizes.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.Connections.ConnectionsExplorer;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Connections.BeamSplices
{
    /// <summary>
    /// Haunched column connection whose SetDefaults creates only the top and bottom end plate bolt
    /// groups; SetPartsInner builds stiffeners first, then end plates: a beam on each side of the
    /// column, each with a haunch under its end and an end plate bolted to the column.
    /// </summary>
    public class BeamHaunchColumn : DoubleBeamColumnHaunchBase
    {
        /// <summary>
        /// The connection's parts are its own members; SetPartsInner reaches them as Part.X.
        /// </summary>
        private BeamHaunchColumn Part => this;

        /// <summary>
        /// Creates no parts; SetDefaults does, and SetPartsInner calls it when EndPlate1 is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BeamHaunchColumn()
        {
        }

        /// <summary>
        /// Type key ColumnHaunch, distinct from the base's HaunchBeamBottomPlate.
        /// </summary>
        public override string ConnectionType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ConnectionTypeList.ColumnHaunch;
        }


        /// <summary>
        /// Same part set as the bottom plate variant, minus the two BoltPlatePlate groups. A part
        /// replaced later needs its Consistency entry reassigned.
        /// The parts' sizes come from the beams when they are first laid (SetPartsInner), and the
        /// user's changes to them stay when the connection is laid again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDefaults()
        {
            // Base defaults run first; the new parts below then replace any made by earlier calls.
            base.SetDefaults();
            Part.EndPlate1 = new PartPlateFrameEndRectangle();
            Part.EndPlate2 = new PartPlateFrameEndRectangle();
            Part.PlateTop = new PartPlateHSectionPointInterSectionElement();
            Part.PlateBottom = new PartPlateHSectionPointInterSectionElement();
            Part.PlateRight = new PartPlateHSectionPointInterSectionElement();
            Part.PlateLeft = new PartPlateHSectionPointInterSectionElement();

            Part.GussetTriangle1 = new PartGussetTriangle();
            Part.GussetTriangle2 = new PartGussetTriangle();

            Part.GussetTriangleBottomPlate1 = new PartGussetTriangleBottom();
            Part.GussetTriangleBottomPlate2 = new PartGussetTriangleBottom();


            Consistency.GussetTriangle1.Ref = Part.GussetTriangle1.Ref;
            Consistency.GussetTriangle2.Ref = Part.GussetTriangle2.Ref;
            Consistency.GussetTriangleBottomPlate1.Ref = Part.GussetTriangleBottomPlate1.Ref;
            Consistency.GussetTriangleBottomPlate2.Ref = Part.GussetTriangleBottomPlate2.Ref;
            Consistency.EndPlate1.Ref = Part.EndPlate1.Ref;
            Consistency.EndPlate2.Ref = Part.EndPlate2.Ref;

            Part.EndPlate1.Id = 1;
            Part.EndPlate2.Id = 2;



            // The end plate bolt groups keep ids 3 and 4, as in the other haunch joints.
            Part.BoltTop = new BoltFrameEndPlate();
            Part.BoltBottom = new BoltFrameEndPlate();
            Part.BoltTop.Id = 3;
            Part.BoltBottom.Id = 4;

            Consistency.BoltBottom.Ref = Part.BoltBottom;
            Consistency.BoltTop.Ref = Part.BoltTop;
        }


        /// <summary>
        /// The column comes first in the element list, then the beams; the feedback is added to
        /// each member that is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            SetConnectionStructureElements(Part.Column, Part.Beam1, Part.Beam2);
            if (Part.Beam1 != null)
                Part.Beam1.SetFeedBack.AddBeforeSecondaryOperationAct(feedback);
            if (Part.Beam2 != null)
                Part.Beam2.SetFeedBack.AddBeforeSecondaryOperationAct(feedback);

            if (Part.Column != null)
                Part.Column.SetFeedBack.AddBeforeSecondaryOperationAct(feedback);
        }


        /// <summary>
        /// With egimli true, the base's sample routine sets EndPlate1 to 150 by 400 by 25 with
        /// tighten thickness 100, BottomPlate's block YDim to 500 and GussetTriangle1's block XDim
        /// to 70 before laying.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateSampleConnection()
        {
            CreateSampleConnectionInner(true);
        }


        /// <summary>
        /// Beam1's gusset; CreateStiffners places no block for it, so it is only laid by LayHaunch
        /// and welded to EndPlate1.
        /// </summary>
        public PartGussetTriangle GussetTriangle1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// Its block is placed at the point from Beam2's centerline projected onto Beam1's, with
        /// Beam1's web negated as its first size.
        /// </summary>
        public PartGussetTriangleBottom GussetTriangleBottomPlate1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public PartGussetTriangle GussetTriangle2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// Its block is placed at the start of Path.ToLine, with Beam1's web as its first size.
        /// </summary>
        public PartGussetTriangleBottom GussetTriangleBottomPlate2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public PartPlateFrameEndRectangle EndPlate1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public PartPlateFrameEndRectangle EndPlate2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }


        /// <summary>
        /// Joins Beam1 to EndPlate1 and is added to the connection only after the end plates are
        /// laid.
        /// </summary>
        public BoltFrameEndPlate BoltTop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public BoltFrameEndPlate BoltBottom
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }


        /// <summary>
        /// Lists are cleared before filling, so repeated calls leave exactly two parts in each. The
        /// stiffeners are placed before the end plates.
        /// The parts are made once (SetDefaults).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetPartsInner()
        {
            // Returns quietly, without creating parts, unless the column and both beams are set.
            if (Part.Column == null || Part.Beam1 == null || Part.Beam2 == null)
                return;
            if (Part.EndPlate1 == null)
                SetDefaults();

            // Wired before any geometry is placed, to the part objects themselves, which stay the
            // same as long as SetDefaults is not rerun.
            Part.BoltBottom.IntersectionParts.Clear();
            Part.BoltBottom.IntersectionParts.Add(Part.Beam2);
            Part.BoltBottom.IntersectionParts.Add(Part.EndPlate2);


            Part.BoltTop.IntersectionParts.Clear();
            Part.BoltTop.IntersectionParts.Add(Part.Beam1);
            Part.BoltTop.IntersectionParts.Add(Part.EndPlate1);

            CreateStiffners();
            CreateHaunchs();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateStiffners()
        {
            // Path.ToLine's From anchors this block directly; no height offset is added, unlike in
            // the bottom plate variants.
            var axisL = Path.ToLine;
            var wl = Part.Beam1.WebThickness;
            Part.GussetTriangleBottomPlate2.Ref.SetXLocalDirToYAxis();
            // Both bottom gusset blocks use Beam1's web: a web 10 thick gives 10 here and -10 for
            // the other block.
            Part.GussetTriangleBottomPlate2.Ref.SetSizeParameters(wl, Part.BottomPlate.YDim, Part.BottomPlate.ZDim);
            Part.GussetTriangleBottomPlate2.Ref.SetLocalLocationParameters(axisL.From);
            Part.GussetTriangleBottomPlate2.Ref.LocalLocation.SetRotationDegreeXYZ(0, 0, 0);

            Part.GussetTriangleBottomPlate2.Ref.ApplyGeometry();
            Part.GussetTriangleBottomPlate2.Ref.Location.SetValue(Part.GussetTriangleBottomPlate2.Ref.LocalLocation.Origin);
            Part.GussetTriangleBottomPlate2.Ref.UpdateConcreteLocation();

            var axisR = Part.Beam2.Centerline.GetProjectionOfSkewLine(Part.Beam1.Centerline);
            Part.GussetTriangleBottomPlate1.Ref.SetXLocalDirToYAxis();
            Part.GussetTriangleBottomPlate1.Ref.SetSizeParameters(-wl, Part.BottomPlate.YDim, Part.BottomPlate.ZDim);
            Part.GussetTriangleBottomPlate1.Ref.SetLocalLocationParameters(axisR.From);
            // Turned 180 about X and Y against the other block's zero rotation, mirroring it.
            Part.GussetTriangleBottomPlate1.Ref.LocalLocation.SetRotationDegreeXYZ(180, 180, 0);

            Part.GussetTriangleBottomPlate1.Ref.ApplyGeometry();
            Part.GussetTriangleBottomPlate1.Ref.Location.SetValue(Part.GussetTriangleBottomPlate1.Ref.LocalLocation.Origin);
            Part.GussetTriangleBottomPlate1.Ref.UpdateConcreteLocation();




            // The haunches themselves.
            LayHaunch(this, Part.GussetTriangle1, Part.GussetTriangleBottomPlate1, Part.Beam1, Part.Column, true);
            LayHaunch(this, Part.GussetTriangle2, Part.GussetTriangleBottomPlate2, Part.Beam2, Part.Column, true);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateHaunchs()
        {

            ////////////////////////////Endplate right
            Part.EndPlate2.Ref.SetXLocalDirToYAxis();
            Part.EndPlate2.Ref.YDim.SetValue(Part.Beam2.YDim);
            // Tighten thickness is set to 50 on every lay and the block width to the beam's YDim,
            // overriding earlier values on the block.
            Part.EndPlate2.Ref.TightenThickness.SetValue(50);
            // Third size is Path.Radius, which is 20 unless pathradius is changed.
            Part.EndPlate2.Ref.SetSizeParameters(Part.EndPlate2.XDim, Part.EndPlate2.YDim, Path.Radius.Value);
            // Path.To, plus Beam2's web outward and the radius downward: web 9 and radius 20 add
            // (9, 0, -20).
            Part.EndPlate2.Ref.SetLocalLocationParameters(Path.To + new UI.UIVector(Part.Beam2.WebThickness, 0, -Path.Radius.Value));
            Part.EndPlate2.Ref.LocalLocation.SetRotationDegreeXYZ(180, 0, 90);

            Part.EndPlate2.Ref.ApplyGeometry();
            Part.EndPlate2.Ref.Location.SetValue(Part.EndPlate2.Ref.LocalLocation.Origin);
            Part.EndPlate2.Ref.UpdateConcreteLocation();
            ///////////////////////Endplate left



            Part.EndPlate1.Ref.SetXLocalDirToYAxis();
            Part.EndPlate1.Ref.YDim.SetValue(Part.Beam1.YDim);
            Part.EndPlate1.Ref.TightenThickness.SetValue(50);
            Part.EndPlate1.Ref.SetSizeParameters(Part.EndPlate1.XDim, Part.EndPlate1.YDim, Path.Radius.Value);
            // Path.From, less Beam1's web and the radius: web 10 and radius 20 subtract (10, 0,
            // 20).
            Part.EndPlate1.Ref.SetLocalLocationParameters(Path.From - new UI.UIVector(Part.Beam1.WebThickness, 0, Path.Radius.Value));
            Part.EndPlate1.Ref.LocalLocation.SetRotationDegreeXYZ(180, 0, -90);

            Part.EndPlate1.Ref.ApplyGeometry();
            Part.EndPlate1.Ref.Location.SetValue(Part.EndPlate1.Ref.LocalLocation.Origin);
            Part.EndPlate1.Ref.UpdateConcreteLocation();

            // The plates themselves.
            LayEndPlate(this, Part.EndPlate1, "HC.EndPlate1", Part.Beam1, Part.GussetTriangle1, Part.GussetTriangleBottomPlate1);
            LayEndPlate(this, Part.EndPlate2, "HC.EndPlate2", Part.Beam2, Part.GussetTriangle2, Part.GussetTriangleBottomPlate2);
            // Bolts are added last, after both end plates exist as connection elements.
            AddConnectionElementsInner(Part.BoltTop, Part.BoltBottom);
        }


        /// <summary>
        /// The bottom plate block the haunches' blocks are sized from; the column haunch lays no
        /// bottom plate, so it is no part of the joint.
        /// </summary>
        internal TwoGussetBottomPlatePlate BottomPlate { get; } = new TwoGussetBottomPlatePlate();

        /// <summary>
        /// BottomPlate is created with the object and is get-only, so the sample's resizing never
        /// meets a null here, unlike the other two parts before SetDefaults.
        /// </summary>
        protected override (PartPlateFrameEndRectangle EndPlate1, TwoGussetBottomPlatePlate BottomPlate, PartGussetTriangle GussetTriangle1) SampleParts() => (EndPlate1, BottomPlate, GussetTriangle1);

    }
}
