/*
 * Lays two haunched beams against a column, with a bottom plate between the haunches' bottom
 * plates and a bolted end plate on each beam. SetDefaults creates the parts and registers them in
 * Consistency, and SetConstraint ties the column and both beams to the joint. SetPartsInner, which
 * needs all three members, places the stiffener blocks and lays the haunches, rebuilds the bolt
 * and bottom plate lists, then places and lays the end plates on the base's Path. Parts are shared
 * through properties reached as Part, and Consistency is refreshed around the laying of the
 * plates.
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
    public partial class BeamHaunchBottomPlateColumn : DoubleBeamColumnHaunchBase
    {
        /// <summary>
        /// Creates no parts; SetDefaults does, and SetPartsInner calls it when EndPlate1 is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BeamHaunchBottomPlateColumn()
        {
        }

        /// <summary>
        /// Overrides the base's HaunchBeamBottomPlate key.
        /// </summary>
        public override string ConnectionType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ConnectionTypeList.ColumnHaunchBottomPlate;
        }


        /// <summary>
        /// Replaces every part with a new object after the base defaults, discarding earlier sizes;
        /// each replaced part gets its Consistency entry reassigned below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDefaults()
        {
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
            Part.BottomPlate = new TwoGussetBottomPlatePlate();

            // Plate entries hold each part's Ref block; the bolt entries further down hold the
            // groups themselves.
            Consistency.GussetTriangle1.Ref = Part.GussetTriangle1.Ref;
            Consistency.GussetTriangle2.Ref = Part.GussetTriangle2.Ref;
            Consistency.GussetTriangleBottomPlate1.Ref = Part.GussetTriangleBottomPlate1.Ref;
            Consistency.GussetTriangleBottomPlate2.Ref = Part.GussetTriangleBottomPlate2.Ref;
            Consistency.EndPlate1.Ref = Part.EndPlate1.Ref;
            Consistency.EndPlate2.Ref = Part.EndPlate2.Ref;


            Part.EndPlate1.Id = 1;
            Part.EndPlate2.Id = 2;

            Part.BoltBottomPlate1 = new BoltPlatePlate();


            Part.BoltBottomPlate2 = new BoltPlatePlate();

            // Bolt ids cross the names: BoltBottomPlate2 is 1 and BoltBottomPlate1 is 2; the end
            // plate bolts take 3 and 4.
            Part.BoltBottomPlate2.Id = 1;
            Part.BoltBottomPlate1.Id = 2;
            Part.BoltTop = new BoltFrameEndPlate();
            Part.BoltBottom = new BoltFrameEndPlate();

            Part.BoltTop.Id = 3;
            Part.BoltBottom.Id = 4;
            Consistency.BoltBottomPlate1.Ref = Part.BoltBottomPlate1;
            Consistency.BoltBottomPlate2.Ref = Part.BoltBottomPlate2;
            Consistency.BoltBottom.Ref = Part.BoltBottom;
            Consistency.BoltTop.Ref = Part.BoltTop;
        }


        /// <summary>
        /// The column comes first in the element list, then the beams; each member present gets the
        /// feedback, and a missing one is skipped.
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


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetPartsInner()
        {
            // Without the column and both beams nothing is laid and the parts are not even
            // created; the call returns quietly.
            if (Part.Column == null || Part.Beam1 == null || Part.Beam2 == null)
                return;
            // EndPlate1 stands for the whole set: when it exists, no part is recreated.
            if (Part.EndPlate1 == null)
                SetDefaults();
            // Stiffeners and haunches come before the lists and end plates; LayEndPlate later
            // welds each end plate to these gussets and reads their Height when a plate has no
            // thickness.
            CreateStiffners();



            // Cleared, then filled; the bolt plates pair crosswise, BoltBottomPlate1 with
            // GussetTriangleBottomPlate2 and BoltBottomPlate2 with GussetTriangleBottomPlate1.
            Part.BoltBottomPlate1.IntersectionParts.Clear();
            Part.BoltBottomPlate1.IntersectionParts.Add(Part.BottomPlate);
            Part.BoltBottomPlate1.IntersectionParts.Add(Part.GussetTriangleBottomPlate2);

            Part.BoltBottomPlate2.IntersectionParts.Clear();
            Part.BoltBottomPlate2.IntersectionParts.Add(Part.BottomPlate);
            Part.BoltBottomPlate2.IntersectionParts.Add(Part.GussetTriangleBottomPlate1);


            Part.BottomPlate.Gussets.Clear();
            Part.BottomPlate.Gussets.Add(Part.GussetTriangleBottomPlate1);
            Part.BottomPlate.Gussets.Add(Part.GussetTriangleBottomPlate2);

            Part.BoltBottom.IntersectionParts.Clear();
            Part.BoltBottom.IntersectionParts.Add(Part.Beam2);
            Part.BoltBottom.IntersectionParts.Add(Part.EndPlate2);


            Part.BoltTop.IntersectionParts.Clear();
            Part.BoltTop.IntersectionParts.Add(Part.Beam1);
            Part.BoltTop.IntersectionParts.Add(Part.EndPlate1);


            CreateHaunchs();
        }


        /// <summary>
        /// Places the four gusset blocks from each beam's centerline projected onto the column's,
        /// each through the same steps (sizes, anchor, rotation, ApplyGeometry, Location from
        /// LocalLocation.Origin, UpdateConcreteLocation), then lays both haunches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateStiffners()
        {

            var axisL = Part.Beam1.Centerline.GetProjectionOfSkewLine(Part.Column.Centerline);
            var wl = Part.Beam1.WebThickness;
            // Half of Beam1's web, negated: 10 gives -5. Beam2's gussets below take its full web
            // negated, so 9 gives -9.
            var xl = -wl / 2;
            Part.GussetTriangleBottomPlate1.Ref.SetXLocalDirToYAxis();
            Part.GussetTriangleBottomPlate1.Ref.SetSizeParameters(xl, Part.BottomPlate.YDim, Part.BottomPlate.ZDim);
            // Lowered by Beam1.Start.Z less the bottom plate and gusset depths: the sample's
            // Start.Z of -50 with depths 20 and 10 adds (0, 0, -80).
            Part.GussetTriangleBottomPlate1.Ref.SetLocalLocationParameters(axisL.From.Add(new UI.UIVector(0, 0, Part.Beam1.Start.Z - (Part.BottomPlate.ZDim + (Part.GussetTriangleBottomPlate1.ZDim)))));
            Part.GussetTriangleBottomPlate1.Ref.LocalLocation.SetRotationDegreeXYZ(180, 180, 0);

            Part.GussetTriangleBottomPlate1.Ref.ApplyGeometry();
            Part.GussetTriangleBottomPlate1.Ref.Location.SetValue(Part.GussetTriangleBottomPlate1.Ref.LocalLocation.Origin);
            Part.GussetTriangleBottomPlate1.Ref.UpdateConcreteLocation();
            var axisR = Part.Beam2.Centerline.GetProjectionOfSkewLine(Part.Column.Centerline);
            var wr = Part.Beam2.WebThickness;

            Part.GussetTriangleBottomPlate2.Ref.SetXLocalDirToYAxis();
            Part.GussetTriangleBottomPlate2.Ref.XDim.SetValue(-wr);
            Part.GussetTriangleBottomPlate2.Ref.SetSizeParameters(-wr, Part.BottomPlate.YDim, Part.BottomPlate.ZDim);
            Part.GussetTriangleBottomPlate2.Ref.SetLocalLocationParameters(axisR.From.Add(new UI.UIVector(0, 0, Part.Beam2.End.Z - (Part.BottomPlate.ZDim + (Part.GussetTriangleBottomPlate1.ZDim)))));
            Part.GussetTriangleBottomPlate2.Ref.LocalLocation.SetRotationDegreeXYZ(0, 0, 0);

            Part.GussetTriangleBottomPlate2.Ref.ApplyGeometry();
            Part.GussetTriangleBottomPlate2.Ref.Location.SetValue(Part.GussetTriangleBottomPlate2.Ref.LocalLocation.Origin);
            Part.GussetTriangleBottomPlate2.Ref.UpdateConcreteLocation();

            axisL = Part.Beam1.Centerline.GetProjectionOfSkewLine(Part.Column.Centerline);
            wl = Part.Beam1.WebThickness;
            xl = -wl / 2;
            Part.GussetTriangle1.Ref.SetXLocalDirToYAxis();
            Part.GussetTriangle1.Ref.SetSizeParameters(xl, Part.BottomPlate.YDim, Part.BottomPlate.ZDim);
            // The Z term reduces to minus GussetTriangle1.ZDim: a gusset 10 deep sits 10 below the
            // projected point.
            Part.GussetTriangle1.Ref.SetLocalLocationParameters(axisL.From.Add(new UI.UIVector(0, 0, Part.BottomPlate.ZDim - (Part.BottomPlate.ZDim + Part.GussetTriangle1.ZDim))));
            Part.GussetTriangle1.Ref.LocalLocation.SetRotationDegreeXYZ(0, 0, 0);

            Part.GussetTriangle1.Ref.ApplyGeometry();
            Part.GussetTriangle1.Ref.Location.SetValue(Part.GussetTriangle1.Ref.LocalLocation.Origin);
            Part.GussetTriangle1.Ref.UpdateConcreteLocation();
            axisR = Part.Beam2.Centerline.GetProjectionOfSkewLine(Part.Column.Centerline);
            wr = Part.Beam2.WebThickness;

            Part.GussetTriangle2.Ref.SetXLocalDirToYAxis();
            Part.GussetTriangle2.Ref.XDim.SetValue(-wr);
            Part.GussetTriangle2.Ref.SetSizeParameters(-wr, Part.BottomPlate.YDim, Part.BottomPlate.ZDim);
            Part.GussetTriangle2.Ref.SetLocalLocationParameters(axisR.From.Add(new UI.UIVector(0, 0, Part.BottomPlate.ZDim - (Part.BottomPlate.ZDim + Part.GussetTriangle1.ZDim))));
            // The right gussets mirror the left: the bottom ones take (0,0,0) against (180,180,0)
            // on the left, and the upper ones take (180,180,0) against (0,0,0).
            Part.GussetTriangle2.Ref.LocalLocation.SetRotationDegreeXYZ(180, 180, 0);

            Part.GussetTriangle2.Ref.ApplyGeometry();
            Part.GussetTriangle2.Ref.Location.SetValue(Part.GussetTriangle2.Ref.LocalLocation.Origin);
            Part.GussetTriangle2.Ref.UpdateConcreteLocation();

            // The haunches themselves.
            LayHaunch(this, Part.GussetTriangle1, Part.GussetTriangleBottomPlate1, Part.Beam1, Part.Column, true);
            LayHaunch(this, Part.GussetTriangle2, Part.GussetTriangleBottomPlate2, Part.Beam2, Part.Column, true);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateHaunchs()
        {

            ////////////////////////////Endplate right
            Part.EndPlate2.Ref.SetXLocalDirToYAxis();
            // The block's width follows the beam's YDim and its tighten thickness is reset to 50
            // on every lay, so changes made to either on the block do not survive.
            Part.EndPlate2.Ref.YDim.SetValue(Part.Beam2.YDim);
            Part.EndPlate2.Ref.TightenThickness.SetValue(50);
            // Third size is Path.Radius, which is 20 unless pathradius is changed.
            Part.EndPlate2.Ref.SetSizeParameters(Part.EndPlate2.XDim, Part.EndPlate2.YDim, Path.Radius.Value);
            // Anchored at Path.To, moved out by Beam2's web and down by the radius: web 9 and
            // radius 20 add (9, 0, -20).
            Part.EndPlate2.Ref.SetLocalLocationParameters(Path.To + new UI.UIVector(Part.Beam2.WebThickness, 0, -Path.Radius.Value));
            // Turned 180 about X and 90 about Z; the left plate turns -90 about Z instead,
            // mirroring this one.
            Part.EndPlate2.Ref.LocalLocation.SetRotationDegreeXYZ(180, 0, 90);

            Part.EndPlate2.Ref.ApplyGeometry();
            Part.EndPlate2.Ref.Location.SetValue(Part.EndPlate2.Ref.LocalLocation.Origin);
            Part.EndPlate2.Ref.UpdateConcreteLocation();
            ///////////////////////Endplate left



            Part.EndPlate1.Ref.SetXLocalDirToYAxis();

            Part.EndPlate1.Ref.YDim.SetValue(Part.Beam1.YDim);
            Part.EndPlate1.Ref.TightenThickness.SetValue(50);
            Part.EndPlate1.Ref.SetSizeParameters(Part.EndPlate1.XDim, Part.EndPlate1.YDim, Path.Radius.Value);
            // Path.From, moved back by Beam1's web and down by the radius: web 10 and radius 20
            // subtract (10, 0, 20).
            Part.EndPlate1.Ref.SetLocalLocationParameters(Path.From - new UI.UIVector(Part.Beam1.WebThickness, 0, Path.Radius.Value));
            Part.EndPlate1.Ref.LocalLocation.SetRotationDegreeXYZ(180, 0, -90);

            Part.EndPlate1.Ref.ApplyGeometry();
            Part.EndPlate1.Ref.Location.SetValue(Part.EndPlate1.Ref.LocalLocation.Origin);
            Part.EndPlate1.Ref.UpdateConcreteLocation();

            // Entries are set before laying and again after LayEndPlate, so they end up holding
            // the parts' blocks as they stand once the plates are laid.
            Consistency.GussetTriangle1.Ref = Part.GussetTriangle1.Ref;
            Consistency.GussetTriangle2.Ref = Part.GussetTriangle2.Ref;
            Consistency.GussetTriangleBottomPlate1.Ref = Part.GussetTriangleBottomPlate1.Ref;
            Consistency.GussetTriangleBottomPlate2.Ref = Part.GussetTriangleBottomPlate2.Ref;
            Consistency.EndPlate1.Ref = Part.EndPlate1.Ref;
            Consistency.EndPlate2.Ref = Part.EndPlate2.Ref;

            // The plates themselves.
            LayEndPlate(this, Part.EndPlate1, "HBC.EndPlate1", Part.Beam1, Part.GussetTriangle1, Part.GussetTriangleBottomPlate1);
            LayEndPlate(this, Part.EndPlate2, "HBC.EndPlate2", Part.Beam2, Part.GussetTriangle2, Part.GussetTriangleBottomPlate2);

            Consistency.GussetTriangle1.Ref = Part.GussetTriangle1.Ref;
            Consistency.GussetTriangle2.Ref = Part.GussetTriangle2.Ref;
            Consistency.GussetTriangleBottomPlate1.Ref = Part.GussetTriangleBottomPlate1.Ref;
            Consistency.GussetTriangleBottomPlate2.Ref = Part.GussetTriangleBottomPlate2.Ref;
            Consistency.EndPlate1.Ref = Part.EndPlate1.Ref;
            Consistency.EndPlate2.Ref = Part.EndPlate2.Ref;
        }

    }
}
