/*
 * Holds a full-depth shear plate's settings between MainFrame and Frame: sizes, offsets, offset
 * modes and two chamfers. FindCenter and FindCenterGeneral derive a plate centre from a frame end
 * point, half the main section's Hb and half the main plate's height. Each picks one of three
 * cases by which of BTopOfset and BBottomOfset is non-zero, and a non-zero top offset wins over
 * the bottom one. Copies go through the internal parameterless constructor and CopyFrom.
 */
using ZENTEZO.Geometries;
using ZENTEZO.Graphics;
using Plane = ZENTEZO.Geometries.Plane;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.ShearPlates
{
    public partial class PartShearPlateFullDepth : PartPlate
    {
        /// <summary>
        /// Used by CreateCopy, and CopyFrom then fills the instance.
        /// </summary>
        internal PartShearPlateFullDepth() : base() { }

        public PartShearPlateFullDepth(Frame mainframe, Frame frame,
            bool IsStartNode, ShearPlatePosition dock, EndPartOfsetMode sizemode = EndPartOfsetMode.Web) : base()
        {
     
        }

        /// <summary>
        /// In the centre search, Web mode gives 80 and any other mode gives the base plate's H plus
        /// 10. Only whether that value is zero decides the case.
        /// </summary>
        public EndPartOfsetMode TopOfsetMode { get; set; }

        public EndPartOfsetMode BottomOfsetMode { get; set; }

        /// <summary>
        /// The search starts from the frame's end point. That is curve point 0 when
        /// IsBottomOfsetFix is set, otherwise point 1, and the main frame's point when the two are
        /// radial. It steps half the main section's Hb along the projected last tangent, then
        /// corrects by d, the distance from that point to LocalLine at the projected PlateCentre.
        /// </summary>
        private Vector3d FindCenter()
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

            Vector3d vframe, viprojection;
            var framecuhoriz = this.Frame.GetCurve(0) as ZENTEZO.Geometries.ICurveAligmentHorizontal;


            vframe = this.Frame.GetCurvePointCurrent(IsBottomOfsetFix ? 0 : 1);
            viprojection = Vector3d.ProjectionPointPlane(vframe, rotationPlane);
            // The plane is moved through the frame end's projection, so from here its point
            // follows this frame rather than the main frame.
            rotationPlane = new Plane(viprojection, Frame.DirectionZ, a);

            // Radial frames take the main frame's end point, picked by the same IsBottomOfsetFix
            // rule.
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

                // Top case: the start goes flmax along the tangent's projection on the rotation
                // plane, mirroring the bottom case, which goes flmax against it.
                vec = vframe + (Vector3d.ProjectionPointPlane(framecuhoriz.LastTangent, rotationPlane) * flmax) + Vector3d.ProjectionPoint(framecuhoriz.LastTangent, WorkPlane.XVec).Unit * (htempalate);
                d = Vector3d.ProjectionPointLine(Vector3d.ProjectionPointPlane(PlateCentre, rotationPlane), this.LocalLine).Distance(vec);
                // Move by flmax - d so the centre lands half a plate height from the line through
                // the projected PlateCentre; when d equals flmax the point is unchanged.
                return vec + Vector3d.ProjectionPoint(framecuhoriz.LastTangent, WorkPlane.XVec).Unit * (flmax - d);

            }
            else if (hbottom != 0)
            {
                vec = vframe + (-(Vector3d.ProjectionPointPlane(framecuhoriz.LastTangent, rotationPlane) * flmax)) + Vector3d.ProjectionPoint(framecuhoriz.LastTangent, WorkPlane.XVec).Unit * (htempalate);
                d = Vector3d.ProjectionPointLine(Vector3d.ProjectionPointPlane(PlateCentre, rotationPlane), this.LocalLine).Distance(vec);
                return vec + Vector3d.ProjectionPoint(framecuhoriz.LastTangent, WorkPlane.XVec).Unit * (flmax - d);
            }
            else
            {
                vec = vframe + Vector3d.ProjectionPoint(framecuhoriz.LastTangent, WorkPlane.XVec).Unit * (htempalate);
                d = Vector3d.ProjectionPointLine(Vector3d.ProjectionPointPlane(PlateCentre, rotationPlane), this.LocalLine).Distance(vec);
                // No offset on either side: move back by d. For example, d 30 moves the point 30
                // back along the projected tangent.
                return vec + Vector3d.ProjectionPoint(framecuhoriz.LastTangent, WorkPlane.XVec).Unit * (-d);
            }
        }

        public bool StartNode { get; set; }

        /// <summary>
        /// True makes the centre search use curve point 0 of each frame; false uses point 1.
        /// </summary>
        public bool IsBottomOfsetFix { get; set; } = true;
        public bool IsTopOfsetFix { get; set; } = true;

        public float B { get; set; }

        public float BBottom { get; }
        public float BTop { get; }

        /// <summary>
        /// The centre search reads only whether these are zero, to choose its top, bottom or
        /// no-offset case.
        /// </summary>
        public float BTopOfset { get; set; }
        public float BBottomOfset { get; set; }


        public float H0 { get; set; }

        public float H { get; set; }



        public Frame Frame { get; set; }
        /// <summary>
        /// Set separately from Frame. The centre search reads its end points, and MainXSection
        /// reads its section.
        /// </summary>
        public Frame MainFrame { get; set; }

        public ShearPlatePosition Dock { get; set; }

        /// <summary>
        /// The same as FindCenter, except that the rotation plane is rebuilt from the frame's Z
        /// direction instead of passing through the projected frame end. The three offset cases are
        /// identical.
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

            Vector3d vframe;
            var framecuhoriz = this.Frame.GetCurve(0) as ZENTEZO.Geometries.ICurveAligmentHorizontal;


            vframe = this.Frame.GetCurvePointCurrent(IsBottomOfsetFix ? 0 : 1);
            rotationPlane = new Plane(Frame.DirectionZ, Frame.DirectionZ, a);

            // When the frames are radial, the main frame's end point replaces this frame's.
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

                vec = vframe + (Vector3d.ProjectionPointPlane(framecuhoriz.LastTangent, rotationPlane) * flmax) + Vector3d.ProjectionPoint(framecuhoriz.LastTangent, WorkPlane.XVec).Unit * (htempalate);
                d = Vector3d.ProjectionPointLine(Vector3d.ProjectionPointPlane(PlateCentre, rotationPlane), this.LocalLine).Distance(vec);
                return vec + Vector3d.ProjectionPoint(framecuhoriz.LastTangent, WorkPlane.XVec).Unit * (flmax - d);

            }
            else if (hbottom != 0)
            {
                vec = vframe + (-(Vector3d.ProjectionPointPlane(framecuhoriz.LastTangent, rotationPlane) * flmax)) + Vector3d.ProjectionPoint(framecuhoriz.LastTangent, WorkPlane.XVec).Unit * (htempalate);
                d = Vector3d.ProjectionPointLine(Vector3d.ProjectionPointPlane(PlateCentre, rotationPlane), this.LocalLine).Distance(vec);
                return vec + Vector3d.ProjectionPoint(framecuhoriz.LastTangent, WorkPlane.XVec).Unit * (flmax - d);
            }
            else
            {
                vec = vframe + Vector3d.ProjectionPoint(framecuhoriz.LastTangent, WorkPlane.XVec).Unit * (htempalate);
                d = Vector3d.ProjectionPointLine(Vector3d.ProjectionPointPlane(PlateCentre, rotationPlane), this.LocalLine).Distance(vec);
                // Like FindCenter's no-offset case, this moves back by d.
                return vec + Vector3d.ProjectionPoint(framecuhoriz.LastTangent, WorkPlane.XVec).Unit * (-d);
            }
        }


        public bool IsAlingFrame { get; set; }

        private void setup()
        {
        }

        private void controlcut()
        {
        }

        private Vector2d[] getberkitmelocations(Vector2d[] poslar, RayD ray)
        {
            return null;
        }

        private void createdatapoint()
        {
        }

        private Vector2d[] convertcoordinate(Vector3d v1, Vector3d v2, Vector3d v1calculate, Vector3d v2calculate, Vector2d[] pos)
        {
            return null;
        }

        protected override Vector3d BaseMidPlanePosition => Vector3d.Zero;

        public PlatesBase.CornersChamfer.ChamferBase C1 { get; set; }

        public PlatesBase.CornersChamfer.ChamferBase C2 { get; set; }


        protected override void SetAutoSize(BoltPartAutoSizerInfo info)
        {
            this.InteractiveAutoSizeSectionByE(info, true);
        }

        public override ConnectionElement CreateCopy()
        {
            // Building the same type lets CopyFrom fill a PartShearPlateFullDepth.
            PartShearPlateFullDepth newsec = new PartShearPlateFullDepth();
            newsec.CopyFrom(this);
            return newsec;
        }


        /// <summary>
        /// The plate's frame axis, and the section of the main member.
        /// </summary>
        private RayD LocalLine => new RayD(Frame.DrawStart, Frame.DirectionX);

        /// <summary>
        /// When MainFrame is null, the null-conditional passes a null section.
        /// </summary>
        private FrameProfileDetails MainXSection => new FrameProfileDetails(MainFrame?.Section);

        /// <summary>
        /// Whether the plate is set off at its top and at its bottom.
        /// </summary>
        private void GetXYofsetPositionCondition(out bool top, out bool bottom)
        {
            // A zero offset means that side has none; the centre search tests top first, so when
            // both are non-zero the top case runs.
            top = BTopOfset != 0;
            bottom = BBottomOfset != 0;
        }
    }
}
