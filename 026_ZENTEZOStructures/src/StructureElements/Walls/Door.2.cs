using System;
using StructuralLibrary;
using ZENTEZO.Graphics;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics.Lines;
using Drawing.Entities;
using Drawing.Entities.TextureEntities;
using System.Windows.Media.Media3D;
using Drawing.Entities.Attributes;
using CustomGrid;
using ZENTEZO.ElementWorkers;
using ZENTEZO.Graphics.Surfaces;
using Drawing;
using System.Windows;
using ZENTEZO.Graphics.Curves;
using StructureModule;
using Structure3DEntity.Creator;
using Structure3DEntity.EntitiyObject;
using System.ComponentModel;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.ElementConnectors.LineConnectors;
using ZENTEZO.Structures.Namings;
using ZENTEZO.SolidL.Curves;
using Container = StructureModule.Container;
namespace ZENTEZO.Structures.StructureElements.Walls
{
    public class Door : ShapeElementBase
    {
        public Vector3d P1 { get; set; }

        public Vector3d P2 { get; set; }

        /// <summary>
        /// Always reads 0, and assigning has no effect, so the protected field h is not reached
        /// through this property.
        /// </summary>
        public float H { get { return 0; } set { } }


        /// <summary>
        /// One texture shared by every Door, loaded once from the DoorTexture resource when the
        /// class is first used.
        /// </summary>
        [NonSerialized]
        public static EntitiyTexture2d EntityTexture=new EntitiyTexture2d(ZENTEZO.Structures.Properties.Resources.DoorTexture);

        protected float h;

        public Door() : base()
        {

        }

        /// <summary>
        /// Takes the two end points and a height but leaves P1 and P2 at their default values.
        /// </summary>
        public Door(Vector3d p1, Vector3d p2, float h)
        {

        }

        public void CreateDoor(Vector3d p1, Vector3d p2, float h)
        {

        }

        protected override void UpdateStructureElementInner()
        {

        }

        private void UpdateHoles() { }



        public override double GetThickness()
        {
            // A door always reports zero thickness.
            return 0;
        }
        public override ICopyObject CreateCopy(ZENTEZO.Structures.CopyOperations.CopyData data)
        {
            return default;
        }

        /// <summary>
        /// Always the default MoveInfo value.
        /// </summary>
        public override MoveInfo MoveInfo => default;


        public override void Move(ZENTEZO.Structures.CopyOperations.CopyData data)
        {

        }

        private void MoveInner(Door thisnd, MatrixDG trmatrix)
        {

        }

        public override void CreateEntity()
        {

        }

        internal override void CreateSampleElement()
        {

        }

        private TextureEntity  CreateEntityInner()
        {
            // Always returns null, so callers must allow for a missing texture entity.
            return null;
        }

        public override void CreateFiniteElement()
        {
           
        }


        public override Solid CreateConnectivityBoundSolidInner(double ofset)
        {
            // Always returns null for any offset.
            return null;
        }




        public override ElementType ElementType => default;
    }
}
