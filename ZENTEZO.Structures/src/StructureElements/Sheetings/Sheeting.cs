/*
 * Represents a sheeting surface defined by an outline of nodes and an optional SheetingSection,
 * whose shown work is mainly supplying loads and copies. CreateLoadShape turns the first wire into
 * the outline and the other wires into holes. It adds the snow and wind flags and the section's
 * unit area weight. CreateCopy first takes CreateCopyProperties for the settings, then rebuilds
 * the wires and the normal through the copy data.
 */
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Structures.CopyOperations;
using CoreApi.AutoSaving;
using Drawing;
using Drawing.Entities;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Structures.StructureElements.Walls;
using System;
using System.Linq;
using UnitConversionLib;

namespace ZENTEZO.Structures.StructureElements.Sheetings
{
    public partial class Sheeting : ShapeElementBase, FeSurfaceElement
    {
        internal bool useimpactload = false;
        protected SheetingSection section;
        private bool createfeamesh = false;
        
        public Sheeting()
        {
        }
        public Sheeting(Vector3d[] floornodes) : base(floornodes)
        {
        }
        internal override void CreateSampleElement()
        {
        }
        public Sheeting(Vector3d[] floornodes, SheetingSection sec) : this(floornodes)
        {
            // The section is kept as given (not copied).
            section = sec;
        }

        public bool UseImpactLoad
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        protected override void DisconnectElementInner()
        {
        }


        public override SolidL.Solid CreateConnectivityBoundSolidInner(double solidofset)
        {
            return null;
        }


        /// <summary>
        /// The setter stores the given instance itself; CreateCopyProperties is where a separate
        /// section object is made.
        /// </summary>
        public SheetingSection Section
        {
            get
            { return section; }
            set
            {
                section = value;
            }
        }

        public override void CreateEntity()
        {
        }


        public override double GetThickness()
        {
            return 0;
        }

        public override Vector3d CalculateNormal()
        {
            return default;
        }

        protected Entity CreateSheetingentitiy()
        {
            var np = this.Nodes;
            // The entity is the single face through the nodes.
            var polynoedls = SolidFace.CreatePolygonFace(np.Select(x => x.Position).ToArray());
            var krl = new ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities.SurfaceEntity(polynoedls);
            // Building the entity also creates the FE element, so every call to Createsolid
            // repeats that step.
            this.CreateFiniteElement();


            return krl;
        }

        public Solid Createsolid()
        {
            var entity = CreateSheetingentitiy() as Entity;
            return new SolidL.Solid(SolidFace.CreatePolygonFace(this.Nodes.Select(x => x.Position).ToArray()));
        }
        internal override SolidL.Solid[] GetTechDrawingSolidInner(DrawingSolidOption drawoption)
        {
            // The technical drawing uses the single RawSolid kept by the element, wrapped in a
            // one-item array.
            return new Solid[] { this.RawSolid };
        }


        internal override SolidBrep[] GetBrepSolidInner(DrawingSolidOption drawoption)
        {
            return null;
        }







        /// <summary>
        /// The copy takes the sheeting's properties and its outline and holes moved by the copy's
        /// transformation.
        /// </summary>
        public override ICopyObject CreateCopy(ZENTEZO.Structures.CopyOperations.CopyData data)
        {
            // Properties come first, which gives a copy with no outline; the wires are then mapped
            // through data.MoveWire.
            var copy = (Sheeting)this.CreateCopyProperties();
            var wires = this.Wires.Select(data.MoveWire).ToArray();
            // The first moved wire becomes the outline and the rest become holes, so Wires must
            // hold at least one wire or the index throws.
            copy.CreateWireShape(wires[0], wires.Skip(1).ToArray());
            // The normal is a direction, so it goes through TransformNormal rather than the point
            // mapping, and this replaces the value CreateCopyProperties copied.
            copy.RawNormal = data.TransformNormal(this.RawNormal);
            return copy;
        }
        /// <summary>
        /// A sheeting with this one's properties (name, material, its own copy of the section,
        /// thickness, load boxes), no outline.
        /// </summary>
        public override StructureElement CreateCopyProperties()
        {
            // A null section stays null through the ?. call; RawNormal, the mesh offset and the
            // load flags are passed on as they are.
            return new Sheeting { Name = this.Name, Material = this.Material, section = this.section?.CreateCopy(), _thicknes = this._thicknes, IsSnowLoad = this.IsSnowLoad, IsWindLoad = this.IsWindLoad, RawNormal = this.RawNormal, MeshOfsetFromSolid = this.MeshOfsetFromSolid };
        }
        public override string GetObjectStringInfo(bool issimple)
        {
            return null;
        }

        
        public override ElementType ElementType
        {
            get { return default; }
        }

        StructureElement FeSurfaceElement.StructureElement
        {
            get { return null; }
        }

        SolidFaceBrep FeSurfaceElement.TestFace
        {
            get
            {
                // Forwards to the class's own TestFace member; CenterFace below does the same with
                // CenterFace.
                return this.TestFace;
            }
        }
        SolidFaceBrep FeSurfaceElement.CenterFace
        {
            get
            {
                return this.CenterFace;
            }
        }

        float FeSurfaceElement.FeThickness
        {
            get
            {
                return 0;
            }
        }




        MaterialFE FeSurfaceElement.Material
        {
            get
            {
                return null;
            }
        }

        Materials.MaterialBase FeSurfaceElement.MaterialYapı
        {
            get
            {
                return null;
            }
        }
        NodeSt[] FeSurfaceElement.MeshNewNodes
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// The load shape is the sheeting's outline with its holes, taking snow (where its slope
        /// lets it lie) and wind as the sheeting's boxes say, and its section's weight (kN/m²).
        /// </summary>
        public override SurfaceShape CreateLoadShape()
        {
            // Holes are the point lists of every wire after the first. Snow detection and snow
            // load both follow IsSnowLoad, and a missing section gives a unit weight of 0.
            return new SurfaceShape(this.Vertices, Wires.Skip(1).Select(w => w.GetPoints()).ToArray()) { AutomaticDetectionSnow = IsSnowLoad, ContainSnowLoad = IsSnowLoad, ContainWindLoad = IsWindLoad, BirimAlanAgırlıgı = section?.UnitAreaWeight ?? 0 };
        }

        public override NodeSt[] Nodes
        {
            get
            {
                return null;
            }
        }

        public override void CreateFiniteElement()
        {
        }


        SurfaceAlignment FeSurfaceElement.GetSurfaceAligment()
        {
            return default;
        }
    }
}
