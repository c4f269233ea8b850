/*
 * Builds a shear plate on a frame's web, at one end of the frame, against the face of the element
 * the frame is bound to. CreateInner picks the frame end from StartNode and measures along the
 * frame from that end to the bound member's face. It lays a B by H0 plate that far in, plus
 * LengthOfset. For a frame sloping onto a member, it then slides and shears the outline so one
 * side bears on that member's face. UpdateInner reruns the same build. FindCenter and
 * FindCenterGeneral each derive a centre point from a frame end point, half the bound section's Hb
 * and half the main plate's height, choosing one of three cases by which of BTopOfset and
 * BBottomOfset is non-zero.
 */
using System;
using ZENTEZO.Geometries;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase;
using ZENTEZO.Graphics;
using Plane = ZENTEZO.Geometries.Plane;


namespace ZENTEZO.Structures.Connections.ConnectionParts.ShearPlates
{
    public partial class PartShearPlate : PartPlate
    {

        /// <summary>
        /// Used by CreateCopy, which fills the fresh instance through CopyFrom instead of the
        /// public constructor's arguments.
        /// </summary>
        internal PartShearPlate() : base() { }


        /// <summary>
        /// Create New PartShearPlate Object. 
        /// </summary>
        /// <param name="frame">connected frame</param>
        /// <param name="IsStartNode">Structure Start-End Position</param>
        /// <param name="dock">Shear Plate Position</param>
        /// <param name="boundobject">connect object</param>
        /// <param name="sizemode">Web or Flange</param>
        public PartShearPlate(Frame frame, bool IsStartNode,
            ShearPlatePosition dock,StructureElement boundobject, EndPartOfsetMode sizemode = EndPartOfsetMode.Web) : base()
        {
            // The part is named from the frame, with the web1_H1 reference side, before the frame
            // and bound element are stored. Both offset modes start from the single sizemode and
            // can be changed apart afterwards.
            SetNamed(null, frame, Utility.ReferanceSide.web1_H1);
            Frame = frame;
            StartNode = IsStartNode;
            Dock = dock;
            BoundObject = boundobject;
            TopOfsetMode = sizemode;
            BottomOfsetMode = sizemode;
        }


        public PlatesBase.CornersChamfer.ChamferBase C1 { get; set; }





        /// <summary>
        /// When BTopOfset is non-zero, the centre search takes 80 in Web mode, or the base plate's
        /// H plus 10 in any other mode. Only whether that value is zero then decides the case.
        /// </summary>
        public EndPartOfsetMode TopOfsetMode { get; set; }

        public EndPartOfsetMode BottomOfsetMode { get; set; }

        /// <summary>
        /// When this is a Frame, it also serves as MainFrame, and CreateInner measures to its face.
        /// For any other element, the face distance stays zero.
        /// </summary>
        public StructureElement BoundObject { get; set; }

        /// <summary>
        /// When false, FindCenter hands all of its work to FindCenterGeneral.
        /// </summary>
        public bool IsAlingFrame { get; set; }
        /// <summary>
        /// On the aligned path, the search starts from the frame's end point. That is curve point 0
        /// when IsBottomOfsetFix is set, otherwise point 1, and the bound member's point instead
        /// when the two frames are radial. From there it steps half the bound section's Hb and
        /// corrects by a distance measured to Line.
        /// </summary>
        private Vector3d FindCenter()
        {
            if (IsAlingFrame ==false)
            {
                return FindCenterGeneral();
            }

            Vector3d vec;

            Angle a;
            Angle.FromDegrees(0, out a);
            // A zero-angle plane through the bound member's chosen end, built on the frame's Z
            // direction. The Frame branch below moves it through the frame end's projection onto
            // it.
            Plane rotationPlane = new Plane(MainFrame.GetCurvePointCurrent(IsBottomOfsetFix? 0 : 1 ), Frame.DirectionZ, a);

            var d = 0.0;
            // flmax is half the main plate's height and htempalate is half the bound section's Hb.
            // Every case below steps by these two amounts.
            var flmax = MainPlate.H * 0.5;

            var htop = 0.0;
            var hbottom = 0.0;
            var htempalate = MainXSection.Hb * 0.5;
     
            bool top, bottom;
            // Top is tested before bottom in the branches below, so when both offsets are non-zero
            // the top case runs.
            GetXYofsetPositionCondition(out top, out bottom);
            if (top)
            {
                // Web mode here takes a fixed 80, as in the general centre search.
                htop = (TopOfsetMode == EndPartOfsetMode.Web ? 80 : base.H + 10); //Technical hole spacing
            }
            if (bottom)
            {
                hbottom = (BottomOfsetMode == EndPartOfsetMode.Web ? 80 : base.H + 10);//Technical hole spacing
            }

            // Read before the branch split. Only the non-Frame branch uses it, to decide whether
            // the frame's Z direction is first projected onto a turned plane.
            var fls = this.MainFrame.IsEndCut;

            if (BoundObject is Frame)
            {
                Vector3d vframe, viprojection;
                var framecuhoriz = this.Frame.GetCurve(0) as ZENTEZO.Geometries.ICurveAligmentHorizontal;


                vframe = this.Frame.GetCurvePointCurrent(IsBottomOfsetFix ? 0 : 1);
                viprojection = Vector3d.ProjectionPointPlane(vframe, rotationPlane);
                rotationPlane = new Plane(viprojection, Frame.DirectionZ, a);

                // For radial frames, the start point moves from this frame's end to the bound
                // member's end, picked by the same IsBottomOfsetFix rule.
                if (IsFramesRadial(this.MainFrame, this.Frame))
                {
                    if (IsBottomOfsetFix)
                    {
                        vframe = this.MainFrame.GetCurvePointCurrent(0);
                    }
                    else
                    {
                        vframe = this.MainFrame.GetCurvePointCurrent(1);
                    }
                }

                

                if (htop != 0)
                {

                    // Starts half the section depth from vframe, along the unit projection of the
                    // horizontal curve's last tangent, taken against the work X direction lying in
                    // the rotation plane.
                    vec = vframe + Vector3d.ProjectionPoint(framecuhoriz.LastTangent, Vector3d.ProjectionPointPlane(WorkPlane.XVec, rotationPlane)).Unit * (htempalate);

                    var pl = new Plane(PlateCentre, WorkPlane.XVec);
                    Angle.FromDegrees(180, out a);
                    // The plane through PlateCentre normal to the work X direction is turned 180 degrees
                    // before it is intersected with Line.
                    pl = ZENTEZO.Geometries.Plane.Rotate(pl, a);
                    Vector3d vrc = Vector3d.Intersection(pl, Line);
                    // Step back by half the plate height plus the distance from PlateCentre to that
                    // intersection. For example, with flmax 100 and a distance of 30, the point
                    // moves 130 against the projected tangent.
                    return vec - Vector3d.ProjectionPoint(framecuhoriz.LastTangent.Unit, WorkPlane.XVec)  * (flmax+ vrc .Distance(PlateCentre));

                }
                else if (hbottom != 0)
                {
                    // Bottom case: the start first drops flmax against the tangent's projection on
                    // the rotation plane, then steps half the depth.
                    vec = vframe + (-(Vector3d.ProjectionPointPlane(framecuhoriz.LastTangent, rotationPlane) * flmax)) + Vector3d.ProjectionPoint(framecuhoriz.LastTangent, WorkPlane.XVec).Unit * (htempalate);
                    d = Vector3d.ProjectionPointLine(Vector3d.ProjectionPointPlane(PlateCentre, rotationPlane), Line).Distance(vec);
                    // Bottom case: flmax - d shifts the point so it sits half a plate height from
                    // the line through the projected PlateCentre.
                    return vec + Vector3d.ProjectionPoint(framecuhoriz.LastTangent, WorkPlane.XVec).Unit * (flmax - d);
                }
                else
                {
                    // No offset on either side: step half the depth, then move back by d, the
                    // distance from the stepped point to Line at the projected PlateCentre. For
                    // example, d of 25 moves the point 25 back.
                    vec = vframe + Vector3d.ProjectionPoint(framecuhoriz.LastTangent, WorkPlane.XVec).Unit * (htempalate);
                    d = Vector3d.ProjectionPointLine(Vector3d.ProjectionPointPlane(PlateCentre, rotationPlane), Line).Distance(vec);
                    return vec + Vector3d.ProjectionPoint(framecuhoriz.LastTangent, WorkPlane.XVec).Unit * (-d);

                }
            }
            else
            {
                // With a bound element that is not a Frame, the frame's own Z direction takes the
                // place of the curve tangent in every case.
                var framezvector = Frame.DirectionZ;
                // When the main member is not end cut, the Z direction is projected onto a plane
                // turned by the frame's horizontal angle.
                if (fls == false)
                {
                    rotationPlane = new Plane(Frame.GetCurvePointCurrent(IsBottomOfsetFix ? 0 : 1), Frame.DirectionZ, Frame.AngleHorizontal);
                    framezvector = Vector3d.ProjectionPointPlane(this.Frame.DirectionZ, rotationPlane);
                }
                

                Vector3d vframe;
                vframe = this.Frame.GetCurvePointCurrent(IsBottomOfsetFix ? 0 : 1);
                // The plane is rebuilt here from the Z direction alone, so the one made above only
                // serves to project framezvector.
                rotationPlane = new Plane(Frame.DirectionZ, Frame.DirectionZ, a);

                if (htop != 0)
                {

                    // The same three cases as the Frame branch follow, with framezvector in place
                    // of the tangent.
                    vec = vframe + Vector3d.ProjectionPoint(framezvector, Vector3d.ProjectionPointPlane(WorkPlane.XVec, rotationPlane)).Unit * (htempalate);

                    var pl = new Plane(PlateCentre, WorkPlane.XVec);
                    Angle.FromDegrees(180, out a);
                    pl = ZENTEZO.Geometries.Plane.Rotate(pl, a);
                    Vector3d vrc = Vector3d.Intersection(pl, Line);
                    return vec - Vector3d.ProjectionPoint(framezvector.Unit, WorkPlane.XVec) * (flmax + vrc.Distance(PlateCentre));

                }
                else if (hbottom != 0)
                {
                    vec = vframe + (-(Vector3d.ProjectionPointPlane(framezvector, rotationPlane) * flmax)) + Vector3d.ProjectionPoint(framezvector, WorkPlane.XVec).Unit * (htempalate);
                    d = Vector3d.ProjectionPointLine(Vector3d.ProjectionPointPlane(PlateCentre, rotationPlane), Line).Distance(vec);
                    // Unlike the Frame branch, both the bottom case and the no-offset case move
                    // forward by d here. For example, d of 20 moves the point 20 along the
                    // projected Z direction.
                    return vec + Vector3d.ProjectionPoint(framezvector, WorkPlane.XVec).Unit * (d);
                }
                else
                {
                    vec = vframe + Vector3d.ProjectionPoint(framezvector, WorkPlane.XVec).Unit * (htempalate);
                    d = Vector3d.ProjectionPointLine(Vector3d.ProjectionPointPlane(PlateCentre, rotationPlane), Line).Distance(vec);
                    return vec + Vector3d.ProjectionPoint(framezvector, WorkPlane.XVec).Unit * (d);

                }
            }
        }

        /// <summary>
        /// The same centre search as FindCenter's aligned path, with two differences. For a Frame
        /// bound element, the rotation plane is rebuilt from the frame's Z direction instead of
        /// through the projected frame end. Its no-offset case also moves forward by d instead of
        /// back.
        /// </summary>
        private Vector3d FindCenterGeneral()
        {
            Vector3d vec;

            Angle a;
            Angle.FromDegrees(0, out a);
            Plane rotationPlane = new Plane(MainFrame.GetCurvePointCurrent(IsBottomOfsetFix ? 0 : 1), Frame.DirectionZ, a);

            var d = 0.0;
            var flmax = MainPlate.H * 0.5;

            var htop = 0.0;
            var hbottom = 0.0;
            var htempalate = MainXSection.Hb * 0.5;
            bool top, bottom;
            GetXYofsetPositionCondition(out top, out bottom);
            if (top)
            {
                htop = (TopOfsetMode == EndPartOfsetMode.Web ? 80 : base.H + 10); //Technical hole spacing
            }
            if (bottom)
            {
                hbottom = (BottomOfsetMode == EndPartOfsetMode.Web ? 80 : base.H + 10);//Technical hole spacing
            }

            var fls = this.MainFrame.IsEndCut;

            if (BoundObject is Frame)
            {
                Vector3d vframe;
                var framecuhoriz = this.Frame.GetCurve(0) as ZENTEZO.Geometries.ICurveAligmentHorizontal;


                vframe = this.Frame.GetCurvePointCurrent(IsBottomOfsetFix ? 0 : 1);
                rotationPlane = new Plane(Frame.DirectionZ, Frame.DirectionZ, a);

                
                // Radial frames again take the bound member's end point, picked by
                // IsBottomOfsetFix.
                if (IsFramesRadial(this.MainFrame, this.Frame))
                {
                    if (IsBottomOfsetFix)
                    {
                        vframe = this.MainFrame.GetCurvePointCurrent(0);
                    }
                    else
                    {
                        vframe = this.MainFrame.GetCurvePointCurrent(1);
                    }
                }



                // Top case: it subtracts flmax plus the distance from PlateCentre to the point
                // where the 180-degree-turned plane meets Line.
                if (htop != 0)
                {

                    vec = vframe + Vector3d.ProjectionPoint(framecuhoriz.LastTangent, Vector3d.ProjectionPointPlane(WorkPlane.XVec, rotationPlane)).Unit * htempalate;

                    var pl = new Plane(PlateCentre, WorkPlane.XVec);
                    Angle.FromDegrees(180, out a);
                    pl = ZENTEZO.Geometries.Plane.Rotate(pl, a);
                    Vector3d vrc = Vector3d.Intersection(pl, Line);
                    return vec - Vector3d.ProjectionPoint(framecuhoriz.LastTangent.Unit, WorkPlane.XVec) * (flmax + vrc.Distance(PlateCentre));

                }
                else if (hbottom != 0)
                {
                    vec = vframe + (-(Vector3d.ProjectionPointPlane(framecuhoriz.LastTangent, rotationPlane) * flmax)) + Vector3d.ProjectionPoint(framecuhoriz.LastTangent, WorkPlane.XVec).Unit * (htempalate);
                    d = Vector3d.ProjectionPointLine(Vector3d.ProjectionPointPlane(PlateCentre, rotationPlane), Line).Distance(vec);
                    // Moving by flmax - d: with flmax 100 and d 30 the point moves 70 forward, and
                    // with d above flmax it moves back.
                    return vec + Vector3d.ProjectionPoint(framecuhoriz.LastTangent, WorkPlane.XVec).Unit * (flmax - d);
                }
                else
                {
                    vec = vframe + Vector3d.ProjectionPoint(framecuhoriz.LastTangent, WorkPlane.XVec).Unit * htempalate;
                    d = Vector3d.ProjectionPointLine(Vector3d.ProjectionPointPlane(PlateCentre, rotationPlane), Line).Distance(vec);
                    return vec + Vector3d.ProjectionPoint(framecuhoriz.LastTangent, WorkPlane.XVec).Unit * (d);

                }
            }
            else
            {
                var framezvector = Frame.DirectionZ;
              
                if (fls == false)
                {
                    rotationPlane = new Plane(Frame.GetCurvePointCurrent(IsBottomOfsetFix ? 0 : 1), Frame.DirectionZ, Frame.AngleHorizontal);
                    framezvector = Vector3d.ProjectionPointPlane(this.Frame.DirectionZ, rotationPlane);
                }


                Vector3d vframe;
                vframe = this.Frame.GetCurvePointCurrent(IsBottomOfsetFix ? 0 : 1);
                rotationPlane = new Plane(Frame.DirectionZ, Frame.DirectionZ, a);

                if (htop != 0)
                {

                    vec = vframe + Vector3d.ProjectionPoint(framezvector, Vector3d.ProjectionPointPlane(WorkPlane.XVec, rotationPlane)).Unit * (htempalate);

                    var pl = new Plane(PlateCentre, WorkPlane.XVec);
                    Angle.FromDegrees(180, out a);
                    pl = ZENTEZO.Geometries.Plane.Rotate(pl, a);
                    Vector3d vrc = Vector3d.Intersection(pl, Line);
                   
                    return vec - Vector3d.ProjectionPoint(framezvector.Unit, WorkPlane.XVec) * (flmax + vrc.Distance(PlateCentre));

                }
                else if (hbottom != 0)
                {
                    vec = vframe + (-(Vector3d.ProjectionPointPlane(framezvector, rotationPlane) * flmax)) + Vector3d.ProjectionPoint(framezvector, WorkPlane.XVec).Unit * (htempalate);
                    d = Vector3d.ProjectionPointLine(Vector3d.ProjectionPointPlane(PlateCentre, rotationPlane), Line).Distance(vec);
                    return vec + Vector3d.ProjectionPoint(framezvector, WorkPlane.XVec).Unit * d;
                }
                else
                {
                    vec = vframe + Vector3d.ProjectionPoint(framezvector, WorkPlane.XVec).Unit * (htempalate);
                    d = Vector3d.ProjectionPointLine(Vector3d.ProjectionPointPlane(PlateCentre, rotationPlane), Line).Distance(vec);
                    return vec + Vector3d.ProjectionPoint(framezvector, WorkPlane.XVec).Unit * d;

                }
            }
        }


        public bool StartNode { get; set; }

        /// <summary>
        /// True makes the centre search use curve point 0 of each frame; false uses point 1.
        /// </summary>
        public bool IsBottomOfsetFix { get; set; } = true;
        public bool IsTopOfsetFix { get; set; } = true;

        /// <summary>
        /// In CreateInner, B runs along the frame and H0 is the plate's height about the frame's
        /// axis.
        /// </summary>
        public float B { get; set; } //Plate width 

        public float BBottom { get; }
        public float BTop { get; }

        /// <summary>
        /// The centre search reads only whether this is zero, which selects its top, bottom or
        /// no-offset case.
        /// </summary>
        public float BTopOfset { get; set; } //Web Vertical Plate width
        public float BBottomOfset { get; set; } //Web Vertical Plate width


        public float H0 { get; set; } // Plate height

        /// <summary>
        /// Kept apart from base.H, which the non-Web offset modes use for their H plus 10 value.
        /// </summary>
        public float H { get; set; } // cut height



        public ShearPlateShape Shape { get; set; }

        /// <summary>
        /// Lays the plate on the frame's web, B along the frame from the face of the element it is
        /// bound to (the face of the member the frame meets, an I section's web on its weak axis
        /// (Frame.FaceDistance); along a sloping frame's slope) and LengthOfset beyond it, H0 high
        /// about the frame's axis.
        /// </summary>
        protected override void CreateInner()
        {
            if (Frame == null)
                return;
            // At the start node the plate runs into the frame along DirectionX. At the end node
            // the direction is reversed, so along always points from the chosen end into the
            // frame.
            var end = StartNode ? Frame.DrawStart : Frame.DrawEnd;
            var along = StartNode ? Frame.DirectionX : -Frame.DirectionX;
            double face = 0;
            if (BoundObject is Frame main)
            {
                var toaxis = main.DrawStart - end;
                // Removing the bound member's axial part leaves the perpendicular from the frame
                // end to that member's axis. Its share along the frame, plus the member's face
                // distance, gives how far in from the end the face lies. For example, an end on
                // the axis with a face distance of 150 and LengthOfset 10 lays the plate 160 in.
                face = (toaxis - main.DirectionX * toaxis.Dot(main.DirectionX)).Dot(along)
                    + main.FaceDistance(along);
            }
            // Runs before the slope correction below, which reads Position, MainDirection,
            // TopDirection and Normal after this call.
            LayOnMemberFace(B, H0, face + LengthOfset, 0);
            // A frame meeting the member at a slope in a plane along the member's axis (a sloping
            // beam on a column): the plate laid along its slope, its sides on and off the face
            // along the member, its side there on the face (LengthOfset off it) at its middle, on
            // the face of the plate nearer the member.
            var slope = BoundObject is Frame member ? System.Math.Abs(member.DirectionX.Dot(along)) : 0;
            // The slope must lie strictly between square and parallel, within a 1e-9 tolerance.
            // The member's axis must also be square to the frame's Y direction, or the plain
            // layout above stands.
            if (BoundObject is Frame column && slope > 1e-9 && slope < 1 - 1e-9 && System.Math.Abs(column.DirectionX.Dot(Frame.DirectionY)) < 1e-9)
            {
                // n is the part of along square to the member's axis, made unit; every distance to
                // the face below is measured along it.
                var n = (along - column.DirectionX * along.Dot(column.DirectionX)).Normalize();
                var side = Position - MainDirection * (B / 2);
                // A Column supplies its own face distance. Any other frame is treated as a box:
                // half its Height times the Z share of n, plus half its Width times the Y share.
                // For example, n along Z with Height 300 gives 150.
                var facedistance = column is Column ? column.FaceDistance(n) : System.Math.Abs(column.DirectionZ.Dot(n)) * column.Height / 2 + System.Math.Abs(column.DirectionY.Dot(n)) * column.Width / 2;
                // The gap along n is the face distance plus the plate's half thickness seen along
                // n, less the current distance of the side from the member's axis. Dividing it by
                // MainDirection·n turns it into a shift along the plate. For example, a gap of 40
                // with MainDirection·n of 0.8 moves the plate 50, and then LengthOfset further.
                Position += MainDirection * ((facedistance - (side - column.DrawStart).Dot(n) + System.Math.Abs(Normal.Dot(n)) * Thickness / 2) / MainDirection.Dot(n) + LengthOfset);
                // lean shears the top and bottom edges in opposite ways, so the side stays on the
                // face over the full height. For example, H0 200 with TopDirection·n -0.6 and
                // MainDirection·n 0.8 gives a lean of 75.
                var lean = -TopDirection.Dot(n) / MainDirection.Dot(n) * H0 / 2;
                // Corners run bottom-left, bottom-right, top-right, top-left; the bottom edge
                // moves by -lean and the top edge by +lean.
                SetPlatePoints(new Vector2d(-B / 2 - lean, -H0 / 2), new Vector2d(B / 2 - lean, -H0 / 2), new Vector2d(B / 2 + lean, H0 / 2), new Vector2d(-B / 2 + lean, H0 / 2));
            }
        }

        /// <summary>
        /// Distance of the plate from the face of the element it is bound to, along the frame
        /// (the plate that element's end is closed with, ...).
        /// </summary>
        public float LengthOfset { get; set; }

        protected override void UpdateInner()
        {
            // Every update rebuilds the outline from scratch with the current property values.
            CreateInner();
        }

        public Frame Frame { get; set; }


        public ShearPlatePosition Dock { get; set; }

        private void setup()
        {
        }

        

        
        private Vector2d[] convertcoordinate(Vector3d v1, Vector3d v2, Vector3d v1calculate, Vector3d v2calculate, Vector2d[] pos)
        {
            return null;
        }

        protected override Vector3d BaseMidPlanePosition => Vector3d.Zero;


        protected override void SetAutoSize(BoltPartAutoSizerInfo info)
        {
           this.InteractiveAutoSizeSectionByE(info, true);
        }

        public override ConnectionElement CreateCopy()
        {
            // The internal constructor leaves every property at its default, and CopyFrom then
            // supplies them.
            PartShearPlate newsec = new PartShearPlate();
            newsec.CopyFrom(this);
            return newsec;
        }


        /// <summary>
        /// The member the plate's frame is bound to.
        /// </summary>
        public Frame MainFrame => BoundObject as Frame;

        /// <summary>
        /// The plate's frame axis, its section and that of the member it is bound to.
        /// </summary>
        private RayD Line => new RayD(Frame.DrawStart, Frame.DirectionX);

        /// <summary>
        /// When BoundObject is not a Frame, MainFrame is null and the null-conditional passes a
        /// null section.
        /// </summary>
        private FrameProfileDetails MainXSection => new FrameProfileDetails(MainFrame?.Section);

        /// <summary>
        /// Whether the plate is set off at its top and at its bottom.
        /// </summary>
        private void GetXYofsetPositionCondition(out bool top, out bool bottom)
        {
            // A zero offset means that side has none; the centre search tests top before bottom.
            top = BTopOfset != 0;
            bottom = BBottomOfset != 0;
        }

        /// <summary>
        /// The first bolt group through the plate.
        /// </summary>
        private Connectors.BoltConnectors.BoltLinear boltGroup => System.Linq.Enumerable.FirstOrDefault(AttachedBolts);
    }
}
