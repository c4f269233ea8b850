/*
 * Defines connection parts that size and place themselves from one or two frames: a plate on one
 * frame, a batten spanning two frames, two plates tied to a main frame and a sub frame, a frame
 * part, and a plate standing on a brace. Each plate class keeps its own size properties and
 * rebuilds Length, Dimension2, Offset0, Position and the normal in a private setup that
 * UpdateInner calls. Frame setters reset the Frames list and the section-driven sizes, and setup
 * reads those frames, so the frames must be assigned before setup runs. CreateCopy clones the
 * element frame and builds a new part around it, carrying over only some of the size properties.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.CopyOperations;
using SectionDesigner;
using ZENTEZO.Structures.FrameSections.SingleSections;
using System;
using System.Drawing;
using System.Linq;
using System.Numerics;
using Plane = ZENTEZO.Graphics.Plane;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Others
{
    public partial class BeslemePlate : PartPlate
    {
        /// <summary>
        /// Backing field for ParentFrame.
        /// </summary>
        private Frame _frame;

        internal BeslemePlate() : base()
        {
        }

        /// <summary>
        /// ParentFrame first sets sizes from the section, and then setup overwrites Length,
        /// Dimension2 and Offset0 from H, B and Bofset. Those are still zero at this point, so real
        /// sizes only appear once they are set and UpdateInner runs.
        /// </summary>
        public BeslemePlate(Frame frame, float startofset, float endofset) : base()
        {
            ParentFrame = frame;
            StartOfset = startofset;
            EndOfset = endofset;
            setup();
        }

        public Frame ParentFrame

        {
            get { return _frame; }
            set
            {
                // Outside the create process the element frame is checked before the swap. During
                // creation checkifcross runs after it instead.
                if (!Create_Process_Started) CheckIfCanAdd(ElementFrame);
                _frame = value;
                // Frames always ends up holding exactly this frame, even when value is null.
                Frames.Clear();
                Frames.Add(value);
                IsOnEnd = false;
                IsOnStart = false;
                // A null frame leaves the previous sizes in place. Only Frames and the end flags
                // change.
                if (value != null)
                {
                    Dimension2 = value.Section.Dimensions.B;
                    Plane.Offset0 = value.Section.Dimensions.B / 2;
                    Length = value.Section.Dimensions.H;
                    // The offset sign follows the section type. For B = 200 a rectangular hollow
                    // section gives Offset0 = -100 and any other section gives +100.
                    if (value.Section.Type == SectionTypes.RectangleHollow)
                        Offset0 = -((value.Section.Dimensions.B / 2));
                    else
                        Offset0 = ((value.Section.Dimensions.B / 2));
                }
                if (Create_Process_Started) checkifcross();
            }
        }


        public float StartOfset { get; set; }
        public float EndOfset { get; set; }

        protected override void CreateInner()
        {

        }

        protected override void UpdateInner()
        {
            setup();
        }

        public float H { get; set; }
        public float B { get; set; }
        public float Bofset { get; set; }

        /// <summary>
        /// Sizes the plate from H, B and Bofset and sets its position and normal. It then places
        /// the three shear points along the element frame and widens the closed/open bounds to
        /// contain them.
        /// </summary>
        private void setup()
        {
            float len = (float)(ElementFrame.Length);
            Length = H;

            Dimension2 = (float)B;
            // For a rectangular hollow parent the offset is measured from the wall. Bofset 10 with
            // width 200 gives Offset0 110, while other sections use Bofset alone.
            if (ParentFrame.Section.Type == SectionTypes.RectangleHollow)
            {
                Offset0 = (float)(Bofset + ParentFrame.Section.Dimensions.B / 2);
            }
            else
            {
                Offset0 = Bofset;
            }



            var projection = ElementFrame.GetProjectedPointTo(Center, Geometry3d.CoordinateAxis.X);
            // The plate thickness is set to the parent section's flange width.
            Thickness = ParentFrame.Section.Dimensions.B;

            // Keeps Center's X and takes Y and Z from getOpenPoint(true).
            var V = new Vector3d(Center.X, getOpenPoint(true)[1], getOpenPoint(true)[2]);

            // projection + (V - projection) is numerically V, so the plate lands at V.
            Position = projection + (V - projection);
            // The plate normal points against the parent frame's direction.
            Vector3d n1 = -ParentFrame.Direction;

            NormalDirection = n1;

            IsCrossLast = false;

            projection = otherFrame.GetProjectedPointTo(Center, Geometry3d.CoordinateAxis.X);
            double angle = otherFrame.Direction.AngleFrom(MainFrame.Direction, out Vector3d normal);
            double angle2 = ParentFrame.Direction.AngleFrom(otherFrame.Direction, out Vector3d normal2);
            // angleto is the deviation from a right angle, in degrees. At 90° it is 0, so C =
            // Length, D = 0 and e = 0. With StartOfset 20, Length 100 and Bofset -5 the first
            // point then sits at 20 + 50 - 5 = 65.
            double angleto = angle.ToDeg() - 90;
            double C, D, e;
            // C is Length stretched over the slope, D is the run over H, and e corrects for the
            // gap between B and the thickness on that slope.
            C = Length / Math.Cos(angleto.ToRad());
            D = Math.Tan(angleto.ToRad()) * H;
            e = ((B - Thickness) / 2.0 - H) * Math.Tan(angleto.ToRad());
            // Math.Min(Bofset, 0) lets only a negative Bofset shift the point. A positive one adds
            // nothing.
            double h_nazik = StartOfset + ((C - D) / 2.0) + Math.Min(Bofset, 0) + e;

            // Only X is rewritten, in both the public and the private shear point. Y and Z are
            // kept.
            ShearPoints[0].Position = new Vector3d(h_nazik, ShearPoints[0].Position.Y, ShearPoints[0].Position.Z);
            ShearPointPrivates[0].Position = new Vector3d(h_nazik, ShearPointPrivates[0].Position.Y, ShearPointPrivates[0].Position.Z);


            // The second point uses angle2 and the element frame length len in place of C.
            angleto = angle2.ToDeg() - 90;
            D = Math.Tan(angleto.ToRad()) * H;
            e = ((B - Thickness) / 2.0 - H) * Math.Tan(angleto.ToRad());
            h_nazik = StartOfset + ((len - D) / 2.0) + Math.Min(Bofset, 0) + e;

            ShearPoints[1].Position = new Vector3d(h_nazik, ShearPoints[1].Position.Y, ShearPoints[1].Position.Z);
            ShearPointPrivates[1].Position = new Vector3d(h_nazik, ShearPointPrivates[1].Position.Y, ShearPointPrivates[1].Position.Z);

            // The last point is at the far end plus the end offset, for example 20 + 1000 + 30 =
            // 1050.
            ShearPoints[2].Position = new Vector3d(StartOfset + len + EndOfset, ShearPoints[2].Position.Y, ShearPoints[2].Position.Z);
            ShearPointPrivates[2].Position = new Vector3d(StartOfset + len + EndOfset, ShearPointPrivates[2].Position.Y, ShearPointPrivates[2].Position.Z);


            // Grows closed as a per-axis minimum and open as a per-axis maximum. Each axis is
            // compared on its own, so a corner can mix coordinates from different points.
            void setoffewithpoint(PartPlateShearPoint point)
            {
                if (point.Position.X < closed.X)
                {
                    closed = new Vector3d(point.Position.X, closed.Y, closed.Z);
                }

                if (point.Position.Y < closed.Y)
                {
                    closed = new Vector3d(closed.X, point.Position.Y, closed.Z);
                }

                if (point.Position.Z < closed.Z)
                {
                    closed = new Vector3d(closed.X, closed.Y, point.Position.Z);
                }

                if (point.Position.X > open.X)
                {
                    open = new Vector3d(point.Position.X, open.Y, open.Z);
                }

                if (point.Position.Y > open.Y)
                {
                    open = new Vector3d(open.X, point.Position.Y, open.Z);
                }

                if (point.Position.Z > open.Z)
                {
                    open = new Vector3d(open.X, open.Y, point.Position.Z);
                }
            }


            // closed and open are not reset here, so the bounds only grow across repeated setup
            // calls.
            setoffewithpoint(ShearPoints[0]);
            setoffewithpoint(ShearPoints[1]);
            setoffewithpoint(ShearPoints[2]);

        }

        /// <summary>
        /// Returns the default (zero) vector.
        /// </summary>
        protected override Vector3d BaseMidPlanePosition
        {
            get
            {
                return default;
            }
        }

        public override ConnectionElement CreateCopy()
        {
            // The assignment also replaces this plate's ElementFrame with the clone, and the clone
            // becomes the copy's ParentFrame.
            var other = (ElementFrame = ElementFrame.CreateCopy(new CopyData()) as Frame);
            // The initializer runs after the constructor's setup, so the carried H, B and Bofset
            // take effect on the copy's next UpdateInner.
            return new BeslemePlate(other, StartOfset, EndOfset) { H = this.H, B = this.B, Bofset = this.Bofset };
        }
    }

    public partial class Battens : PartPlate
    {




        /// <summary>
        /// Defaults to true, which survives only through the parameterless constructor. The public
        /// constructor's parameter defaults to false.
        /// </summary>
        private bool _otherSurface = true;


        internal Battens() : base()
        {
        }

        /// <summary>
        /// ParentFrame is set while ParentFrame2 is still null, so its setup guard skips. Assigning
        /// ParentFrame2 then replaces Frames with frame2 alone and may run setup, and setup runs
        /// once more after the position is set.
        /// </summary>
        public Battens(Frame frame, Frame frame2, Vector3d frameposition, bool othersurface = false) : base()
        {
            ParentFrame = frame;
            ParentFrame2 = frame2;
            OtherSurface = othersurface;
            FramePosition = frameposition;
            ElementFrame.Position = frameposition;
            setup();
        }

        public bool OtherSurface
        {
            get
            {
                return _otherSurface;
            }

            set
            {
                _otherSurface = value;

            }
        }
        private Frame _frame;
        public Frame ParentFrame
        {
            get => _frame; set
            {
                if (!Create_Process_Started) CheckIfCanAdd(ElementFrame);
                _frame = value;
                Frames.Clear();
                Frames.Add(value);
                IsOnEnd = false;
                IsOnStart = false;
                if (value != null)
                {
                    Dimension2 = value.Section.Dimensions.B;
                    Plane.Offset0 = value.Section.Dimensions.B / 2;
                    Length = value.Section.Dimensions.H;
                    if (value.Section.Type == SectionTypes.RectangleHollow)
                        Offset0 = -((value.Section.Dimensions.B / 2));
                    else
                        Offset0 = ((value.Section.Dimensions.B / 2));
                    // setup dereferences both frames, so it only runs once both exist and creation
                    // has not started.
                    if (!Create_Process_Started && (ParentFrame2 != null && ParentFrame != null)) setup();
                    if (Create_Process_Started) checkifcross();
                }
            }
        }



        private Frame _frame2;
        public Frame ParentFrame2
        {
            get => _frame2; set
            {
                if (!Create_Process_Started) CheckIfCanAdd(ElementFrame);
                _frame2 = value;
                // Clears the list, so after the constructor Frames holds only the second frame.
                // This setter checks nothing for null and changes no sizes.
                Frames.Clear();
                Frames.Add(value);
                if (!Create_Process_Started && (ParentFrame2 != null && ParentFrame != null)) setup();
                if (Create_Process_Started) checkifcross();
            }
        }
        protected override void CreateInner()
        {

        }

        protected override void UpdateInner()
        {
            setup();
        }

        public Vector3d FramePosition { get; set; }
        public float HTop { get; set; }
        public float HBottom { get; set; }
        public float Hofset { get; set; }
        public float B { get; set; }
        public float BOfset { get; set; }

        /// <summary>
        /// Sizes the batten across both frames and snaps it onto the first frame next to the
        /// second.
        /// </summary>
        private void setup()
        {
            // Height is the sum of its three parts, for example 10 + 100 + 80 = 190.
            Length = Hofset + HTop + HBottom;
            // Width covers both flange widths plus B on each side. Widths 150 and 120 with B 20
            // give 310.
            Dimension2 = (float)(ParentFrame.Section.Dimensions.B + B + ParentFrame2.Section.Dimensions.B + B);
            if (ParentFrame.Section.Type == SectionTypes.RectangleHollow)
            {
                Offset0 = (float)(BOfset + ParentFrame.Section.Dimensions.B / 2);
            }
            else
            {
                Offset0 = BOfset;
            }

            var point = ParentFrame2.Position;
            var pointonit = ParentFrame.GetClosestPointTo(point, Geometry3d.CoordinateAxis.X);
            // Finds the first frame's face that is nearest the second frame and returns that
            // face's normal through normalplane.
            var normalrel = findmindistanceplanes(pointonit, ParentFrame.GetNetModel(), ParentFrame2.GetNetModel(), out Vector3d normalplane);

            // Steps from the second frame's position against that normal by half its width plus B.
            // Width 120 with B 20 gives a step of 80.
            var OPosition = point + -Geometry3d.VectorAlgebra.Unit(normalplane) * ((ParentFrame2.Section.Dimensions.B / 2.0) + B);
            var ClosePoint = ParentFrame.GetClosestPointTo(OPosition, Geometry3d.CoordinateAxis.X);
            // OPosition + (ClosePoint - OPosition) equals ClosePoint, so the batten sits on the
            // first frame's axis.
            Position = OPosition + ((ClosePoint - OPosition));
            IsCrossLast = false;

        }

        /// <summary>
        /// For each face of model1, shifts the point along the face's unit normal by the face's
        /// fourth plane coefficient. It then measures the distance to the closest point on each
        /// face of model2, counting only points that lie on that face.
        /// </summary>
        private Vector3d findmindistanceplanes(Vector3d point, FrameNetModel model1, FrameNetModel model2, out Vector3d planenormal)
        {
            double mindist = double.MaxValue;
            Vector3d result = default;
            planenormal = default;
            foreach (var i in model1.Planes)
            {
                Vector3d pline = point - (i.Plane[3] * Geometry3d.VectorAlgebra.Unit(i.GetNormal));
                double mindist2 = double.MaxValue;
                foreach (var j in model2.Planes)
                {
                    var pointonplane2 = j.GetClosestPointTo(pline, Geometry3d.CoordinateAxis.X);
                    // Closest points that fall off a face of model2 are ignored.
                    if (j.PositionOnPlane(pointonplane2) == PositionStatus.On)
                        if (mindist2 > (pointonplane2 - pline).Length)
                        {
                            mindist2 = (pointonplane2 - pline).Length;
                        }

                }
                // The comparison is strict, so on ties the earlier face wins. If no face of model2
                // ever yields an on-face point, result and planenormal stay default.
                if (mindist > mindist2)
                {
                    planenormal = i.GetNormal;
                    mindist = mindist2;
                    result = pline;
                }

            }

            return result;
        }

        protected override Vector3d BaseMidPlanePosition
        {
            get
            {
                return default;
            }
        }

        public override ConnectionElement CreateCopy()
        {
            var other = (ElementFrame = ElementFrame.CreateCopy(new CopyData()) as Frame);
            // The copy gets the cloned element frame as its first frame and shares this batten's
            // second frame. Only B and BOfset carry over, so HTop, HBottom and Hofset start at
            // zero.
            return new Battens(other, ParentFrame2, FramePosition, OtherSurface) { B = this.B, BOfset = this.BOfset };
        }
    }

    public partial class PurlinAngleBasePlate : PartPlate
    {


        private Frame mainframe;
        private Frame _framepr;


        internal PurlinAngleBasePlate() : base()
        {
        }

        /// <summary>
        /// MainFrame sets Dimension1 and SubFrame sets Length, Dimension2 and Frames, all before
        /// setup runs.
        /// </summary>
        public PurlinAngleBasePlate(Frame MainPart, Frame subframe1) : base()
        {


            MainFrame = MainPart;
            SubFrame = subframe1;
            setup();
        }

        public Frame MainFrame
        {
            get
            {
                return mainframe;
            }

            set
            {
                // Dereferences value, so a null main frame throws NullReferenceException.
                mainframe = value; Dimension1 = mainframe.Section.Dimensions.H;
            }
        }

        public Frame SubFrame
        {
            get
            {
                return _framepr;
            }

            set
            {
                // Length and Dimension2 come from the sub frame. Frames is reduced to that one
                // frame.
                _framepr = value;
                Length = (float)_framepr.Length;
                Dimension2 = _framepr.Section.Dimensions.H;
                Frames.Clear();
                Frames.Add(SubFrame);
            }
        }

        protected override void CreateInner()
        {
        }

        protected override void UpdateInner()
        {
            setup();
        }

        public float L { get; set; }
        public float B { get; set; }
        public float Bara { get; set; }
        public bool IsChangePosition { get; set; } = true;

        protected override Vector3d BaseMidPlanePosition
        {
            get
            {
                return default;
            }
        }

        /// <summary>
        /// Does nothing until a main frame is set. Otherwise it places the plate on the main frame
        /// at the sub frame and sets its normal.
        /// </summary>
        private void setup()
        {
            if (mainframe != null)
            {


                // B overrides the Dimension2 that the SubFrame setter set.
                Dimension2 = B;
                Vector3d direction;
                direction = mainframe.Direction;

                var pointonframe = mainframe.GetClosestPointTo(SubFrame.Position, Geometry3d.CoordinateAxis.X);
                Vector3d n1 = Vector3dVXVY.CrossArbitraryWithXY(direction, L / 2);
                var xva3 = n1 * mainframe.Section.Dimensions.H / 2;
                // The SubFrame.Position terms cancel, so Position is the closest main-frame point
                // moved by xva3.
                Position = ((xva3 + pointonframe) - SubFrame.Position) + SubFrame.Position;
                Vector3d n2 = direction;
                // Bara shifts the plate's own plane along X.
                Plane.Position = new Vector3d(Bara, 0, 0);
                n1 = GetDefaultL(mainframe.Direction);
                // The normal is perpendicular to both the default L vector and the main frame's
                // direction.
                NormalDirection = Geometry3d.VectorAlgebra.Vector3dCross(n1, n2);
                // The outline is rebuilt only when Angle is set.
                if (Angle != null)
                    SetOutline();

                // Cleared after the first placement.
                IsChangePosition = false;

            }

        }

        public override ConnectionElement CreateCopy()
        {
            var other = (ElementFrame = ElementFrame.CreateCopy(new CopyData()) as Frame);
            // The cloned element frame becomes the copy's main frame and this plate's main frame
            // its sub frame. Only B and Bara carry over.
            return new PurlinAngleBasePlate(other, mainframe) { B = this.B, Bara = this.Bara };
        }
    }

    public partial class GirtFramePart : FramePartBase, IContainSTElement
    {

        /// <summary>
        /// Exposes BasePartFrame as this part's structure element.
        /// </summary>
        StructureElement IContainSTElement.StElement => BasePartFrame;

        internal GirtFramePart() : base()
        {
        }
        /// <summary>
        /// Only stores the two frames; no geometry is computed here.
        /// </summary>
        public GirtFramePart(Frame MainPart, Frame subframe1) : base()
        {
            MainFrame = MainPart; SubFrame = subframe1;
        }
        public Frame MainFrame { get; set; }

        public Frame SubFrame { get; set; }

        public float L { get; set; }

        public bool IsAutoSetLength { get; set; } = true;
        /// <summary>
        /// Adds both layer offsets, L and the start section offset. While IsChangePosition is set
        /// it also adds the chamfer twice, for example 10 + 5 + 500 + 0 + 2·15 = 545, or 515
        /// otherwise.
        /// </summary>
        public double GetFullL() => startlayer.Offset + mainframelayer.Offset + L +
            _startSectionoffset + (IsChangePosition ? largestechchamfer * 2 : 0);
        public bool IsChangePosition { get; set; } = true;

        protected override Color GetColor()
        {
            // DarkOrange at alpha 125, so drawn about half transparent.
            return Color.FromArgb(125, Color.DarkOrange.R, Color.DarkOrange.G, Color.DarkOrange.B);
        }

        /// <summary>
        /// Builds nothing from the given frame.
        /// </summary>
        protected override void Setup(Frame partframe)
        {

        }



        public override ConnectionElement CreateCopy()
        {
            // Both the base part frame and the sub frame are cloned, and the clone of the base
            // frame becomes the copy's MainFrame. L and the flags are not carried over.
            var baseframe = BasePartFrame.CreateCopy(new CopyData());
            var subframe = SubFrame.CreateCopy(new CopyData());
            var framepart = new GirtFramePart(baseframe as Frame, subframe as Frame);
            return framepart;
        }
    }

    public partial class PipeBracePlate : PartPlate
    {
        private Frame _framepr;
        /// <summary>
        /// Filled by getwidthinfo and read by SetAutoSize.
        /// </summary>
        private float height;

        internal PipeBracePlate() : base()
        {
        }

        /// <summary>
        /// setup needs both the brace frame and the main plate, so both are set first.
        /// </summary>
        public PipeBracePlate(Frame frame, PartPlate mainplate) : base()
        {
            Frame = frame;
            MainPlate = mainplate;
            setup();
        }

        public Frame Frame
        {
            get
            {
                return _framepr;
            }

            set
            {
                _framepr = value;
            }
        }

        public PartPlate MainPlate { get; set; }
        public float B { get; }
        public float FrameWidthB { get; }
        public float BOfset { get; set; }
        public float H { get; }
        public float HInner { get; set; }
        public float HOut { get; set; }

        protected override void CreateInner()
        {
            // Unlike the other parts here, creation also runs setup.
            setup();
        }

        protected override void UpdateInner()
        {
            setup();
        }

        /// <summary>
        /// On the brace's end over the main plate, against its face (the other face when
        /// ischangedir): from a weld past where it clears the main frames' faces (the gusset's
        /// brace position) up the brace HOut long, as wide as the brace.
        /// </summary>
        private void setup()
        {
            // Leaves the plate unplaced until both references exist.
            if (Frame == null || MainPlate == null)
                return;
            var w = Frame.Width / 2;
            // The brace position interval is used in millimetres. It falls back to 0 when the main
            // plate is not a BraceGusset or has no interval.
            var (start, up) = Brace.ConnectionBraceBase.BraceStartOver(MainPlate, Frame, (MainPlate as BraceGussets.BraceGusset)?.BracePositionInterval?.ToMilliMeter() ?? 0);
            MainDirection = up;
            Normal = MainPlate.Normal;
            TopDirection = Normal.Cross(up);
            // Moves off the main plate's mid-plane by half of both thicknesses. Main plate 10 and
            // own plate 8 give +9 along Normal, or -9 when ischangedir.
            Position = start + Normal * ((ischangedir ? -1 : 1) * (MainPlate.Thickness + Thickness) / 2.0);
            // Corners in plate coordinates, from 0 to HOut along the brace and -w to w across. A
            // width of 100 with HOut 150 gives (0,-50), (150,-50), (150,50), (0,50).
            SetPlatePoints(new[] { new Vector2d(0, -w), new Vector2d(HOut, -w), new Vector2d(HOut, w), new Vector2d(0, w) });
        }

        internal override ConnectionElement[] GetDependedElements()
        {
            // Returns null rather than an empty array, so callers must allow for null.
            return null;
        }

        /// <summary>
        /// Sets height as the distance from the brace to a point one Dimension1 out along the main
        /// plate's normal. Width is derived from the brace's section when it runs parallel to the
        /// main plate, or from the main plate's offset otherwise.
        /// </summary>
        private void getwidthinfo(out Vector3d v2, out float width)
        {
            Vector3d v1 = Frame.Position;
            v2 = default;
            // Only these two main plate types move v1 onto their frame and set v2. Any other type
            // leaves v1 at the brace position and v2 at its default.
            if (MainPlate is PurlinAngleBasePlate)
            {
                PurlinAngleBasePlate p = MainPlate as PurlinAngleBasePlate;
                v1 = p.MainFrame.GetClosestPointTo(v1, Geometry3d.CoordinateAxis.X);
                v2 = v1 + p.NormalDirection * MainPlate.Dimension1;
                v1 = Frame.GetClosestPointTo(v1, Geometry3d.CoordinateAxis.X);
            }
            else if (MainPlate is Battens)
            {
                Battens p = MainPlate as Battens;
                v1 = p.ParentFrame.GetClosestPointTo(v1, Geometry3d.CoordinateAxis.X);
                v2 = v1 + p.NormalDirection * MainPlate.Dimension1;
                v1 = Frame.GetClosestPointTo(v1, Geometry3d.CoordinateAxis.X);
            }
            if (v2 == null)
            {
                height = (float)Frame.LengthTo(v1).Length;
                width = 0;
            }
            else
            {
                // When the main plate direction and the brace direction are parallel, the width is
                // twice the distance from the brace axis to the brace position shifted to v1's X.
                if (Geometry3d.VectorAlgebra.Vector3dCross(MainPlate.Direction, Frame.Direction).astezero())
                {
                    height = (float)((v1 - v2).Length);
                    var p = Frame.Position;
                    p = p - ((p - v1).X * Vector3d.VX);
                    width = (float)(2.0 * (Frame.GetClosestPointTo(p, Geometry3d.CoordinateAxis.X)).LengthTo(p).Length);
                }
                else
                {
                    height = (float)((v1 - v2).Length);
                    // Otherwise the width is twice Bara or twice BOfset. Any main plate that is
                    // neither type throws InvalidCastException here.
                    width = 2 * (float)(MainPlate is PurlinAngleBasePlate ? ((PurlinAngleBasePlate)MainPlate).Bara : ((Battens)MainPlate).BOfset);
                }
            }
        }

        protected override Vector3d BaseMidPlanePosition
        {
            get
            {
                return default;
            }
        }

        protected override void SetAutoSize(BoltPartAutoSizerInfo info)
        {
            Frame = info.Frame;
            MainPlate = info.MainPlate;
            // Both heights take the measured height, and setup then lays out the plate HOut long.
            getwidthinfo(out var v2, out var width);
            HInner = height;
            HOut = height;
            setup();
        }

        public override ConnectionElement CreateCopy()
        {
            var other = (ElementFrame = ElementFrame.CreateCopy(new CopyData()) as Frame);
            // The cloned element frame becomes the copy's brace frame, and the copy shares this
            // main plate. ischangedir is not carried over.
            return new PipeBracePlate(other, MainPlate) { BOfset = this.BOfset, HInner = this.HInner, HOut = this.HOut };
        }

        /// <summary>
        /// The plate stands on the main plate's other face.
        /// </summary>
        public bool ischangedir { get; set; }


    }
    public partial class ShearPlateAsık : PartPlate
    {


        private Frame mainframe;
        private Frame _framepr;


        internal ShearPlateAsık() : base()
        {
        }

        public ShearPlateAsık(Frame MainPart, Frame subframe1) : base()
        {


            MainFrame = MainPart;
            SubFrame = subframe1;
            setup();
        }

        public Frame MainFrame
        {
            get
            {
                return mainframe;
            }

            set
            {
                // Dereferences value, so a null main frame throws NullReferenceException.
                mainframe = value; Dimension1 = mainframe.Section.Dimensions.H;
            }
        }

        public Frame SubFrame
        {
            get
            {
                return _framepr;
            }

            set
            {
                _framepr = value;
                Length = (float)_framepr.Length;
                Dimension2 = _framepr.Section.Dimensions.H;
                Frames.Clear();
                Frames.Add(SubFrame);
            }
        }
        public float LBottomOfset { get; set; }
        public float H { get; set; }
        public float L { get; set; }

        /// <summary>
        /// Adds f, both layer offsets and L, plus twice the chamfer and 60 while creating with
        /// crshLast set. Offsets 10 and 5, L 200 and f 0 give 215, or 305 with a chamfer of 15.
        /// </summary>
        public double GetFullL() => f + (startlayer.Offset + mainframelayer.Offset + L + (Create_Process_Started && crshLast ? largestechchamfer * 2 + 60 : 0));


        public bool IsChangePosition { get; set; } = true;

        protected override void CreateInner()
        {
            // The element frame gets a wide-flange section built from Dimension1, Thickness twice,
            // and H. It is then rotated by Rotationz about an axis derived from the normal.
            ElementFrame.Section = new WideFlangeSection(Dimension1, Thickness, Thickness, H);
            ElementFrame.ApplyGlobalRotation(Rotationz, Vector3dVXVY.AlongY(NormalDirection));
        }

        protected override void UpdateInner()
        {
            setup();
        }


        /// <summary>
        /// Same placement as PurlinAngleBasePlate, except that Dimension2 is kept, the plane sits
        /// at the origin and the outline is always rebuilt.
        /// </summary>
        private void setup()
        {
            if (mainframe != null)
            {


                Vector3d direction;
                direction = mainframe.Direction;

                var pointonframe = mainframe.GetClosestPointTo(SubFrame.Position, Geometry3d.CoordinateAxis.X);
                Vector3d n1 = Vector3dVXVY.CrossArbitraryWithXY(direction, L / 2);
                var xva3 = n1 * mainframe.Section.Dimensions.H / 2;
                Position = ((xva3 + pointonframe) - SubFrame.Position) + SubFrame.Position;
                Vector3d n2 = direction;
                Plane.Position = new Vector3d(0, 0, 0);
                n1 = GetDefaultL(mainframe.Direction);
                NormalDirection = Geometry3d.VectorAlgebra.Vector3dCross(n1, n2);
                SetOutline();
            }

        }

        protected override Vector3d BaseMidPlanePosition
        {
            get
            {
                return default;
            }
        }

        public override ConnectionElement CreateCopy()
        {
            var other = (ElementFrame = ElementFrame.CreateCopy(new CopyData()) as Frame);
            // Passes the cloned element frame as main part and this plate's main frame as sub
            // frame. Only LBottomOfset and L carry over, not H.
            return new ShearPlateAsık(other, mainframe) { LBottomOfset = this.LBottomOfset, L = this.L };
        }

        protected override void SetAutoSize(BoltPartAutoSizerInfo info)
        {
            // L comes from the X of DimensionIder and H from its Y.
            L = (float)info.DimensionIder.X;
            H = (float)info.DimensionIder.Y;
            setup();
        }
        protected override void SetAutoSizeMulti(BoltPartAutoSizerInfo[] infos)
        {
            // Each maximum is taken on its own: (100,50) and (80,70) give L 100 and H 70. An empty
            // array makes Max throw InvalidOperationException.
            H = (float)(infos.Max(i => i.DimensionIder.Y));
            L = (float)(infos.Max(i => i.DimensionIder.X));
            setup();
        }
    }

}
