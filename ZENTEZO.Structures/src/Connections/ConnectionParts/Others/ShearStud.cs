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
        /// The stud stands on MainFrame's top face at FramePosition, moved along ParentFrame's
        /// direction by SideOfset (çivialt), along the frame's top direction (maindir): its shank h
        /// up to çiviüst, its head tvida more up to topuzüst. v1 is a millimetre along it in the
        /// model's unit (the frame's structure's, mm when it has none).
        /// </summary>
        private void calculatepoints(out Vector3d çivialt, out Vector3d çiviüst, out Vector3d topuzüst, out Vector3d maindir, out Vector3d otherdir,out Vector3d v1)
        {
            Vector3d yön = MainFrame.Direction;
            var orthDir = ParentFrame.Direction;
            maindir = MainFrame.DirectionZ;
            v1 = maindir * (0.001 / (MainFrame.Structure?.LengthScale ?? 0.001));
            çivialt = FramePosition + orthDir*SideOfset;
            çiviüst = çivialt + maindir * h;
            topuzüst = çiviüst + maindir * tvida;
            otherdir = yön;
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
            // The sizes are in mm, mm a millimetre in the model's unit. 20 / 2 is integer
            // division, which gives exactly 10. The other radii use float literals.
            var mm = (float)v1.Length;
            s.ReSet(çivialt, çiviüst, 20 / 2 * mm, 20 / 2 * mm);
            Solid s2 = s.Copy() as Solid;
            s2.ReSet(çiviüst, çiviüst+v1*5, 29f / 2 * mm, 29f / 2 * mm);
            Solid s3 = s.Copy() as Solid;
            s3.ReSet(çiviüst-v1*5, çiviüst-v1*15,18.25f / 2 * mm, 18.25f / 2 * mm);
            Solid s4 = s.Copy() as Solid;
            s4.ReSet(çiviüst - v1 * 15, topuzüst , 20 / 2 * mm, 20 / 2 * mm);
            return new Solid[4] { s,s2,s3,s4 };
        }

        /// <summary>
        /// The stud's mesh: one surface of the four cylinders its solid has, so that the two agree.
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
            ShearStud connectionPart = Activator.CreateInstance(GetType(), true) as ShearStud;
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
