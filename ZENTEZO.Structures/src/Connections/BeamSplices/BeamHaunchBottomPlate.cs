/*
 * Lays a haunched apex where two beams meet, optionally over a column. SetDefaults creates every
 * part and points the Consistency entries at them, and SetConstraint hooks the feedback onto each
 * member present. SetPartsInner lays the haunches first and places the bottom stiffener blocks
 * only when a Column is set. It then rebuilds the bolt and bottom plate lists and ends with
 * CreateHaunchs, which places and lays both end plates. All methods share the parts held as
 * properties on this object, reached through Part.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections.ConnectionsExplorer;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.Connections.Connectors.Welds;

namespace ZENTEZO.Structures.Connections.BeamSplices
{
    public partial class BeamHaunchBottomPlate : BeamSpliceBase
    {
        /// <summary>
        /// Creates no parts; they stay null until SetDefaults, which SetPartsInner calls itself
        /// when EndPlate1 is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BeamHaunchBottomPlate()
        {
        }

        /// <summary>
        /// Returns the same type key as DoubleBeamColumnHaunchBase's default ConnectionType.
        /// </summary>
        public override string ConnectionType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ConnectionTypeList.HaunchBeamBottomPlate;
        }


        /// <summary>
        /// Each call replaces all parts with new objects after the base defaults, so sizes set on
        /// earlier parts are lost and the Consistency entries must be pointed at the new ones, as
        /// the lines below do.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDefaults()
        {
            base.SetDefaults();
            {
                // Parts are created before any Consistency entry reads their Ref; reading Ref on a
                // null part would throw.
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

                // For the plates the entries take each part's Ref block, while the bolt groups
                // further down are registered as the objects themselves.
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

                // Bolt ids run 1 to 4 across the four groups and cross the names: BoltBottomPlate2
                // is 1 and BoltBottomPlate1 is 2, then BoltTop 3 and BoltBottom 4.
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
        }


        /// <summary>
        /// Registers only the two beams as the joint's structure elements, yet still hooks the
        /// feedback onto a Column when one is set; each member is skipped when null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            SetConnectionStructureElements(Part.Beam1, Part.Beam2);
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
            // EndPlate1 alone stands for the whole part set: if it exists, no other part is
            // recreated, even one that is null.
            if (Part.EndPlate1 == null)
                SetDefaults();
            // Haunches are laid before the end plates, which LayEndPlate welds to these gussets
            // and sizes from gusset.Height when a plate has no thickness yet. Both beams must be
            // set, since they are dereferenced here without a check.
            LayHaunches();
            // CreateStiffners projects onto Column.Centerline, so it runs only with a column;
            // without one this code places no stiffener blocks.
            if (Part.Column != null)
                CreateStiffners();


            // The bolt plates pair crosswise with the bottom gussets: BoltBottomPlate1 with
            // GussetTriangleBottomPlate2 and BoltBottomPlate2 with GussetTriangleBottomPlate1,
            // each together with BottomPlate.
            Part.BoltBottomPlate1.IntersectionParts.Clear();
            Part.BoltBottomPlate1.IntersectionParts.Add(Part.BottomPlate);
            Part.BoltBottomPlate1.IntersectionParts.Add(Part.GussetTriangleBottomPlate2);

            Part.BoltBottomPlate2.IntersectionParts.Clear();
            Part.BoltBottomPlate2.IntersectionParts.Add(Part.BottomPlate);
            Part.BoltBottomPlate2.IntersectionParts.Add(Part.GussetTriangleBottomPlate1);


            Part.BottomPlate.Gussets.Clear();
            Part.BottomPlate.Gussets.Add(Part.GussetTriangleBottomPlate1);
            Part.BottomPlate.Gussets.Add(Part.GussetTriangleBottomPlate2);

            // BoltTop joins Beam1 to EndPlate1 and BoltBottom joins Beam2 to EndPlate2, the same
            // pairs the end plates are laid on in CreateHaunchs.
            Part.BoltBottom.IntersectionParts.Clear();
            Part.BoltBottom.IntersectionParts.Add(Part.Beam2);
            Part.BoltBottom.IntersectionParts.Add(Part.EndPlate2);


            Part.BoltTop.IntersectionParts.Clear();
            Part.BoltTop.IntersectionParts.Add(Part.Beam1);
            Part.BoltTop.IntersectionParts.Add(Part.EndPlate1);


            // End plates come last, once the haunch gussets and bottom plates they weld to have
            // been laid.
            CreateHaunchs();
        }


        /// <summary>
        /// Places the four gusset blocks around the column with one pattern per block: set the
        /// local X direction, the sizes, the anchor and the rotation, then ApplyGeometry, copy
        /// LocalLocation.Origin into Location and UpdateConcreteLocation, in that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateStiffners()
        {

            var axisL = Part.Beam1.Centerline.GetProjectionOfSkewLine(Part.Column.Centerline);
            var wl = Part.Beam1.WebThickness;
            // Half of Beam1's web, negated: a web 10 thick gives -5.
            var xl = -wl / 2;
            Part.GussetTriangleBottomPlate1.Ref.SetXLocalDirToYAxis();
            Part.GussetTriangleBottomPlate1.Ref.SetSizeParameters(xl, Part.BottomPlate.YDim, Part.BottomPlate.ZDim);
            // The anchor is the projected point lowered by the beam start's height less the bottom
            // plate and gusset depths: with Start.Z -50, BottomPlate.ZDim 20 and a gusset ZDim of
            // 10, the vector added is (0, 0, -80).
            Part.GussetTriangleBottomPlate1.Ref.SetLocalLocationParameters(axisL.From.Add(new UI.UIVector(0, 0, Part.Beam1.Start.Z - (Part.BottomPlate.ZDim + (Part.GussetTriangleBottomPlate1.ZDim)))));
            // The two bottom gussets mirror each other: this one turns 180 about X and Y while the
            // right one keeps no rotation; the upper gussets below swap these two rotations.
            Part.GussetTriangleBottomPlate1.Ref.LocalLocation.SetRotationDegreeXYZ(180, 180, 0);

            Part.GussetTriangleBottomPlate1.Ref.ApplyGeometry();
            Part.GussetTriangleBottomPlate1.Ref.Location.SetValue(Part.GussetTriangleBottomPlate1.Ref.LocalLocation.Origin);
            Part.GussetTriangleBottomPlate1.Ref.UpdateConcreteLocation();
            var axisR = Part.Beam2.Centerline.GetProjectionOfSkewLine(Part.Column.Centerline);
            var wr = Part.Beam2.WebThickness;

            Part.GussetTriangleBottomPlate2.Ref.SetXLocalDirToYAxis();
            // Beam2's full web, negated: a web 9 thick gives -9.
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
            // The Z term reduces to minus GussetTriangle1.ZDim, so an upper gusset 10 deep sits 10
            // below the projected point whatever the bottom plate's depth.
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
            Part.GussetTriangle2.Ref.LocalLocation.SetRotationDegreeXYZ(180, 180, 0);

            Part.GussetTriangle2.Ref.ApplyGeometry();
            Part.GussetTriangle2.Ref.Location.SetValue(Part.GussetTriangle2.Ref.LocalLocation.Origin);
            Part.GussetTriangle2.Ref.UpdateConcreteLocation();
        }


        /// <summary>
        /// Each beam's haunch under its end at the apex, the other beam standing where a column
        /// would, welded to its beam; each beam stiffened where its haunch ends.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LayHaunches()
        {
            DoubleBeamColumnHaunchBase.LayHaunch(this, Part.GussetTriangle1, Part.GussetTriangleBottomPlate1, Beam1, Beam2, false);
            DoubleBeamColumnHaunchBase.LayHaunch(this, Part.GussetTriangle2, Part.GussetTriangleBottomPlate2, Beam2, Beam1, false);
            AddConnectionElementsInner(stiffener(Beam1, Part.GussetTriangle1, Part.GussetTriangleBottomPlate1), stiffener(Beam2, Part.GussetTriangle2, Part.GussetTriangleBottomPlate2));
        }


        /// <summary>
        /// Places both end plates unrotated, turns each about its beam's centerline end by that
        /// beam's angle to the horizontal, then refreshes the Consistency entries. The placed ones
        /// are the plates' blocks (Ref); the plates themselves go over each beam's end and its
        /// haunch (the beam's section 20 over it and 20 under the haunch, 20 thick, as wide as the
        /// beam), welded to the beam and the haunch (BoltTop bolts Beam1's plate, BoltBottom
        /// Beam2's).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateHaunchs()
        {
            // Slope of each beam's centerline to the horizontal; its Degree later turns that
            // beam's end plate.
            var alpha1 = Beam1.Centerline.GetSizeAboutHorizontalLine();

            var alpha2 = Beam2.Centerline.GetSizeAboutHorizontalLine();
            var wl = Part.Beam1.WebThickness;
            var wr = Part.Beam2.WebThickness;

            // The projection's From anchors the left plate and its To anchors the right plate.
            var axisL = Part.Beam1.Centerline.GetProjectionOfSkewLine(Part.Beam2.Centerline);




            ////////////////////////////Endplate right
            Part.EndPlate2.Ref.SetXLocalDirToYAxis();

            // First size is XDim less Beam2's web, third is twice the bottom plate's ZDim: XDim
            // 150, web 9 and ZDim 20 give 141 and 40.
            Part.EndPlate2.Ref.SetSizeParameters(Part.EndPlate2.XDim - wr, Part.EndPlate2.YDim, 2 * Part.BottomPlate.ZDim);
            Part.EndPlate2.Ref.SetLocalLocationParameters(axisL.To.Add(new UI.UIVector(0, 0, Part.Beam1.End.Z - (Part.EndPlate2.ZDim + Part.BottomPlate.ZDim))));
            Part.EndPlate2.Ref.LocalLocation.SetRotationDegreeXYZ(0, 0, 0);
            // Rotation is zeroed first and the RotateAbout result replaces LocalLocation, so the
            // plate turns by alpha2 about the end of Beam2's centerline starting from the
            // unrotated pose.
            Part.EndPlate2.Ref.LocalLocation = Part.EndPlate2.Ref.LocalLocation.RotateAbout(alpha2.Degree, Part.Beam2.Centerline.To);

            Part.EndPlate2.Ref.ApplyGeometry();
            Part.EndPlate2.Ref.Location.SetValue(Part.EndPlate2.Ref.LocalLocation.Origin);
            Part.EndPlate2.Ref.UpdateConcreteLocation();

            ///////////////////////Endplate left



            Part.EndPlate1.Ref.SetXLocalDirToYAxis();

            // The left plate's first size is negated and widened by Beam1's web: XDim 150 and web
            // 10 give -160.
            Part.EndPlate1.Ref.SetSizeParameters(-Part.EndPlate1.XDim - wl, Part.EndPlate1.YDim, 2 * Part.BottomPlate.ZDim);
            Part.EndPlate1.Ref.SetLocalLocationParameters(axisL.From.Add(new UI.UIVector(0, 0, Part.Beam2.Start.Z - (Part.EndPlate1.ZDim + Part.BottomPlate.ZDim))));
            Part.EndPlate1.Ref.LocalLocation.SetRotationDegreeXYZ(0, 0, 0);
            Part.EndPlate1.Ref.LocalLocation = Part.EndPlate1.Ref.LocalLocation.RotateAbout(alpha1.Degree, Part.Beam1.Centerline.To);

            Part.EndPlate1.Ref.ApplyGeometry();
            Part.EndPlate1.Ref.Location.SetValue(Part.EndPlate1.Ref.LocalLocation.Origin);
            Part.EndPlate1.Ref.UpdateConcreteLocation();

            // The plates themselves, over each beam's end and its haunch.
            DoubleBeamColumnHaunchBase.LayEndPlate(this, Part.EndPlate1, "HB.EndPlate1", Beam1, Part.GussetTriangle1, Part.GussetTriangleBottomPlate1);
            // The names HB.EndPlate1 and HB.EndPlate2 set these plates apart from the HBC and HC
            // names the column joints give theirs.
            DoubleBeamColumnHaunchBase.LayEndPlate(this, Part.EndPlate2, "HB.EndPlate2", Beam2, Part.GussetTriangle2, Part.GussetTriangleBottomPlate2);

            Consistency.GussetTriangle1.Ref = Part.GussetTriangle1.Ref;
            Consistency.GussetTriangle2.Ref = Part.GussetTriangle2.Ref;
            Consistency.GussetTriangleBottomPlate1.Ref = Part.GussetTriangleBottomPlate1.Ref;
            Consistency.GussetTriangleBottomPlate2.Ref = Part.GussetTriangleBottomPlate2.Ref;
            Consistency.EndPlate1.Ref = Part.EndPlate1.Ref;
            Consistency.EndPlate2.Ref = Part.EndPlate2.Ref;

        }

    }
}
