/*
 * Abstract base for walls. It keeps a thickness that only accepts positive values, a unit weight
 * and a dead load, and builds solids from CreateInnerSoldid. CreateWall reads only the number of
 * hole wires, adding one SolidBrepControl for each, then sets the bound wire as the shape and
 * updates. The connectivity solid is cached in _wallSolid until that field is cleared. The
 * tech-drawing solid is built fresh on each call, with each opening's first drawing solid
 * subtracted. Copies are made as this wall's runtime type and placed through CopyMatrix.
 */
using System;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Elements;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Curves;
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Graphics.Drawing.Entities.TextureEntities;
using ZENTEZO.Numerics;
using ZENTEZO.SolidL;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.Properties;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using Wire = ZENTEZO.Structures.StructureElements.SurfaceElements.Wire;

namespace ZENTEZO.Structures.StructureElements.Walls
{
    public abstract partial class Wall : ShapeElementBase
    {
        #region properties
        /// <summary>
        /// Zero or negative values return early without an update, so only positive values reach
        /// _thicknes through this setter.
        /// </summary>
        public float Thickness
        {
            get { return _thicknes; }
            set
            {
                if (value <= 0)
                {
                    return;
                }

                _thicknes = value; UpdateStructureElement();
            }
        }
        public override double GetThickness()
        {
            return Thickness;
        }
        #endregion
        #region constructors
        public Wall() : base()
        {


        }
        public Wall(Wire bound, params Wire[] holes) : this()
        {
            CreateWall(bound, holes);
        }

        /// <summary>
        /// With no holes, nothing is added to _solidHoles; each further call appends more controls.
        /// </summary>
        public void CreateWall(Wire bound, params Wire[] holes)
        {

            int i;
            for (i = 0; i < holes.Length; i++)
            {
                _solidHoles.Add(new SolidBrepControl());
            }

            CreateWireShape(bound);
            UpdateStructureElement();
        }




        #endregion

        #region entitiy
        public override void CreateEntity()
        {

            CreateWallEntity();



        }
        /// <summary>
        /// Builds the wall entity, then also returns a brick-textured entity over
        /// CreateInnerSoldid(Thickness), tagged with this element.
        /// </summary>
        private TextureEntity CreateWallEntity_eski()
        {

            CreateWallEntity();

            TextureEntity entity = new TextureEntity(CreateInnerSoldid(Thickness), new global::Drawing.Entities.EntitiyTexture2d(Properties.Resources.Brick)
, 1, 1)
            {
                EntityTag = "Wall",
            };

            entity.Tag = new ElementTagInfo(this);


            return entity;
        }
        #endregion

        #region FiniteElement
        /// <summary>
        /// Default unit weight of 25; Wall2PH multiplies it by thickness and net area to get the
        /// wall's load.
        /// </summary>
        private double _wallUnitWeight = 25;

        public float WallUnitWeight
        {
            get { return (float)_wallUnitWeight; }
            // No update runs on set; the value is read when loads are assigned.
            set { _wallUnitWeight = value; }
        }
        private double _deadLoad = 1;

        /// <summary>
        /// An unchanged value returns early; a new one updates the element and then resets
        /// _icerikCollection.
        /// </summary>
        public override float DeadLoad
        {
            get { return (float)_deadLoad; }
            set
            {
                if (value == _deadLoad)
                {
                    return;
                }
                _deadLoad = value;
                UpdateStructureElement();


                _icerikCollection.Reset();

            }
        }
        public override void CreateFiniteElement()
        {
            base.CreateFiniteElement();
        }

        #endregion

        #region solid

        /// <summary>
        /// ofset is not read; the cached solid is reused until _wallSolid is set back to null.
        /// </summary>
        public override Solid CreateConnectivityBoundSolidInner(double ofset)
        {
            if (_wallSolid == null)
            {
                _wallSolid = CreateInnerSoldid(Thickness);
            }


            return _wallSolid;
        }
        internal override Solid[] GetTechDrawingSolidInner(DrawingSolidOption drawoption)
        {
            var solid = CreateInnerSoldid(Thickness);
            foreach (var item in _openings)
                solid -= item.CreateTechDrawingSolid()[0];



            return new[] { solid };
        }

        #endregion

        #region From UndoRedoElement
        public override ICopyObject CreateCopy(CopyOperations.CopyData data)
        {



            // The copy has this wall's runtime type.
            Wall wall = (Wall)Activator.CreateInstance(GetType());

            // Activator.CreateInstance needs the runtime type to have a public parameterless
            // constructor.
            wall.CopyFrom(this);

            wall.CopyMatrix(this,data.Matrix);
            

            // This update runs on the source wall, not on the copy.
            UpdateStructureElement();

            return wall;
        }


        #endregion



        public override ElementType ElementType
        {
            get { return ElementType.Rectangular; }
        }
    }
}
