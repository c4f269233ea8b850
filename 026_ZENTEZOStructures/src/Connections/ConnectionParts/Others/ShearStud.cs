using System;
using System.Collections.Generic;
using SectionDesigner;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Frames;


namespace ZENTEZO.Structures.Connections.ConnectionParts.Others
{
    /// <summary>
    /// Shear Stud
    /// </summary>
    public partial class ShearStud : Part, IContainModel
    {
        internal ShearStud()
        {
            
        }
        public ShearStud(Frame frame,Vector3d frameposition)
        {
            ParentFrame = frame;
            FramePosition = frameposition;
        }

        public Frame ParentFrame { get; set; }
        public Vector3d FramePosition { get; set; }

        public float SideOfset { get; set; }
        public override void CreateEntity()
        {

        }

        public override SurfaceEntity[] CreateIndivudualEntity()
        {
            var entities = new List<SurfaceEntity>();
            if (!HasEntity)
            {
                return entities.ToArray();
            }
            return new SurfaceEntity[1] { createanent() };


        }

        /// <summary>
        /// Derives the stud axis from ParentFrame's two ends, each moved along ParentFrame's
        /// direction by SideOfset and then along parametric(orthDir) by t. topuzüst is çivialt
        /// mirrored through çiviüst: çivialt (0,0,0) and çiviüst (0,0,100) give topuzüst (0,0,200).
        /// </summary>
        private void calculatepoints(out Vector3d çivialt, out Vector3d çiviüst, out Vector3d topuzüst, out Vector3d maindir, out Vector3d otherdir,out Vector3d v1)
        {
            Vector3d yön = MainFrame.Direction;
            var orthDir = ParentFrame.Direction;
            float t;
            // Math.Abs drops the sign, so the shift below always runs the same way along
            // parametric(orthDir), whichever side MainFrame's start lies on.
            t = Math.Abs((float)MainFrame.LengthTo(ParentFrame.PartLocation).Length);
            çivialt = ParentFrame.PartLocation + orthDir*SideOfset+ parametric(orthDir) * t;
            çiviüst = ParentFrame.ToLocation + orthDir * SideOfset + parametric(orthDir) * t;
            topuzüst = 2 * çiviüst - çivialt;
            v1 = çiviüst.getPerpendicularVectorWith(yön);
            Vector3d v2 = Vector3d.CrossProduct(yön, v1);
            // The stud stands on the main member's top: half its height from the axis.
            v1 *= MainFrame.Height / 2;
            v2 *= MainFrame.Height / 2;

            // Picks whichever of v1 and -v1 has a negative dot product with the çivialt-to-çiviüst
            // axis, so the shifts below do not depend on the sign that getPerpendicularVectorWith
            // returned.
            var tsoy1 = (çiviüst - çivialt).dotProduct(v1) < 0 ? v1 : -v1;
            var tsoy2 = (çiviüst - çivialt).dotProduct(v2) < 0 ? v2 : -v2;
            topuzüst += tsoy1 + tsoy2;
            // The three points move by different multiples of the same offsets: topuzüst by +1,
            // çiviüst by -4 and çivialt by -15.
            çiviüst -= 4 * tsoy1 + 4 * tsoy2;
            çivialt -= 15 * tsoy1 + 15 * tsoy2;


            // Computed after the shifts, so maindir follows the moved points rather than the frame
            // ends.
            maindir = (çiviüst - çivialt).Normalize();
            otherdir = maindir.getPerpendicularVectorWith(v2);
            return;


        }
        /// <summary>
        /// ProcessingSolid gives one copy of AuxilaryData as it stands. Every other option gives
        /// four cylinders, each built by ReSet on a copy.
        /// </summary>
        protected override Solid[] GetTechDrawingSolidInner(DrawingSolidOption drawoption, out bool assingautoparentobject)
        {
            assingautoparentobject = false;
            if (drawoption==DrawingSolidOption.ProcessingSolid)
            {
                return new Solid[1] { AuxilaryData.Copy() as Solid };
            }
            calculatepoints(out Vector3d çivialt, out Vector3d çiviüst,out Vector3d topuzüst,out Vector3d maindir,out Vector3d otherdir,out Vector3d v1);
            var s = AuxilaryData.Copy() as Solid;
            // 20 / 2 is integer division, which gives exactly 10. The other radii use float
            // literals.
            s.ReSet(çivialt, çiviüst, 20 / 2, 20 / 2);
            Solid s2 = s.Copy() as Solid;
            s2.ReSet(çiviüst, çiviüst+v1*5, 29f / 2, 29f / 2);
            Solid s3 = s.Copy() as Solid;
            s3.ReSet(çiviüst-v1*5, çiviüst-v1*15,18.25f / 2, 18.25f / 2);
            Solid s4 = s.Copy() as Solid;
            s4.ReSet(çiviüst - v1 * 15, topuzüst , 20 / 2, 20 / 2);
            return new Solid[4] { s,s2,s3,s4 };
        }

        /// <summary>
        /// Builds one mesh as the union of four sections that share the orientation rect. sec4
        /// spans distTop - 20, where distTop is the projection of topuzüst - çivialt on v1. For
        /// example, distTop 120 gives a length of 100, and the length is positive only when distTop
        /// exceeds 20.
        /// </summary>
        private SurfaceEntity createanent()
        {
            calculatepoints(out Vector3d çivialt, out Vector3d çiviüst, out Vector3d topuzüst, out Vector3d maindir, out Vector3d otherdir, out Vector3d v1);
            // The stud's four cylinders as one surface entity.
            return new SurfaceEntity(Solid.CombineAll(GetTechDrawingSolidInner(DrawingSolidOption.TechDrawing, out _)), this);
        }





        /// <summary>
        /// Activator.CreateInstance(GetType()) keeps the runtime type. The copy shares the
        /// ParentFrame reference and carries only FramePosition and SideOfset.
        /// </summary>
        public override Connections.ConnectionElement CreateCopy()
        {
            ShearStud connectionPart = Activator.CreateInstance(GetType()) as ShearStud;
            connectionPart.ParentFrame = ParentFrame;
            connectionPart.FramePosition = FramePosition;
            connectionPart.SideOfset = SideOfset;
            return connectionPart;
        }

        public Model GetModel()
        {
            return Model;
        }
    }
}
