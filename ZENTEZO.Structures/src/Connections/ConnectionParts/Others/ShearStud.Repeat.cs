/*
 * Models a shear stud fixed to a parent frame at FramePosition, sized by the public fields h,
 * tvida, d and dvida. Its surface entity comes from a cylinder section drawing placed on the
 * mid-plane, mirrored when the parent frame is not a Beam. Its solid, used both for technical
 * drawings and for GetModel, is a single cylinder of diameter d and length h + tvida.
 */
using Drawing;
using Drawing.Entities.SurfaceEntities;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Drawing.SectionDrawing;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Utils.Files.Tekla;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Others
{
    public class ShearStud : Part, IContainModel
    {
        /// <summary>
        /// A working frame reused by GetStudPoints; each call overwrites its size and location.
        /// </summary>
        Frame studFrame = new Frame();

        public float h;
        public float tvida;
        public float d;
        public float dvida;

        internal float sideofset;

        public ShearStud()
            : base()
        {
        }

        public ShearStud(Frame frame, Vector3d frameposition)
            : base()
        {
            ParentFrame = frame;
            FramePosition= frameposition;
        }

        ///<summary>Parçanın montajının yapılacağı Referans Kiriş</summary>
        public Frame ParentFrame { get; set; }
        ///<summary>Parça aksının ReferansKenis üzerindeki konumu</summary>
        public Vector3d FramePosition { get; set; }

        public float SideOfset { get => sideofset; set => sideofset = value; }
        
        public override void CreateEntity()
        {

            base.CreateEntity();

            // Entities are built only when the base call left them null, so existing entities are
            // kept.
            if (Entities == null)
            {
                Entities = CreateEntities();
            }
        }

        public override SurfaceEntity[] CreateIndivudualEntity()
        {
            CylinderSectionDrawing dr = new CylinderSectionDrawing(h, tvida, d, dvida);
            // The drawing is laid out along -X_Direction, the same axis given to the solid's pose
            // in GetTechDrawingSolidInner.
            var e = dr.CreateCommonQDrawingEntity().PlaceToPlane(MidPlanePosition, -X_Direction, Y_Direction);
            if (ParentFrame is not Beam)
            {
                // For a parent that is not a Beam, the entity is mirrored about a plane through
                // the origin built from -Y_Direction.
                e = e.Mirror(new Vector3d(), new Vector3d(- Y_Direction,0), true);
            }

            return new SurfaceEntity[]{ e };
        }

        private void GetStudPoints(out Vector3d top, out Vector3d bottom, out Vector3d shankEnd, out Vector3d headEnd, out Vector3d auxStart, out Vector3d auxEnd)
        {
            studFrame.Width = d;
            studFrame.Height = d;
            // mp_kesit is the mid-plane position shifted by FramePosition, converted against the
            // parent's start axis on X. The stud frame's location is that point relative to the
            // parent's start point, moved back along the frame by FramePosition.X.
            Vector3d mp_kesit = MidPlanePosition + FramePosition.AxisPositionConvert(ParentFrame.StartAxis, AxisNames.X);
            studFrame.Location = mp_kesit - ParentFrame.StartPoint.ToVector3d() - ParentFrame.XVector * FramePosition.X;
            FrameSection section = new FrameSection(studFrame);
            section.RotationZ = 90.DegToRad();
            // Top and bottom are the points at plus and minus d/2 on the rotated section's local Z
            // axis. With d = 20 they lie 10 either side of the section origin.
            top = new Vector3d(0, 0, d / 2).GlobalConverter(section.FrameTransformMatrix);
            bottom = new Vector3d(0, 0, -d / 2).GlobalConverter(section.FrameTransformMatrix);
            // The shank ends h along X_Direction and the head ends tvida further on, so h = 100
            // and tvida = 10 put headEnd 110 from mp_kesit.
            shankEnd = mp_kesit + X_Direction.GetMultipliedBy(h);
            headEnd = shankEnd + X_Direction.GetMultipliedBy(tvida);
            auxStart = new Vector3d();
            auxEnd = new Vector3d();
        }

        protected override SolidL.Solid[] GetTechDrawingSolidInner(DrawingSolidOption drawoption, out bool assingautoparentobject)
        {
            assingautoparentobject = true;
            // The cylinder has radius d/2 and length h + tvida, with its centre (h + tvida)/2 along
            // X_Direction. For example, h = 100 and tvida = 10 give a length of 110 centred 55
            // from the mid-plane.
            Solid[] solids = new Solid[1] { Solid.GetCylinder(d / 2, h + tvida,  MidPlanePosition + X_Direction.GetMultipliedBy((h + tvida) * 0.5f), X_Direction.ToPoint3d())};
            // The pose is taken at the mid-plane with -X_Direction and Y_Direction, the same axes
            // used for the surface entity.
            solids[0].Poses = Matrix4x4d.GetTransformMatrix(MidPlanePosition.ToPoint3d(), - X_Direction.ToPoint3d(),Y_Direction.ToPoint3d());


            return solids;
        }

        private SurfaceEntity CreateHotDipEntity()
        {
            // Right placement passes a sign of -1 to the hot-dip model; every other placement
            // passes 1.
            var sign = PartPlacementType == PartPlacementTypeClass.Right ? -1 : 1;
            HotDipRenderModel hotdip = new HotDipRenderModel(h, tvida, d, dvida, sign);
            return hotdip.Axis(Alignment.Left);
        }

        public override ConnectionElement CreateCopy()
        {
            ShearStud s = new ShearStud();

            // FramePosition and ParentFrame are references, so the copy shares the same objects.
            // The dimensions and side offset are float values copied one by one.
            s.FramePosition = FramePosition;
            s.ParentFrame= ParentFrame;

            s.h= h;
            s.tvida= tvida;
            s.d= d;
            s.dvida= dvida;
            s.sideofset= sideofset;

            return s;
        }

        public override Model GetModel()
        {
            bool assingautoparentobject = true;
            // The model holds the drawing solid built with the WeldStandard option.
            var soliduygun = GetTechDrawingSolidInner(DrawingSolidOption.WeldStandard, out assingautoparentobject);
            Model m = new Model();
            m.AddSolidInner(soliduygun);
            return m;
        }
    }
}
