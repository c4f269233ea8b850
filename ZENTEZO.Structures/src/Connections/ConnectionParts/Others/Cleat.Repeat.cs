/*
 * Models a cleat that holds a main frame, a sub frame, its sizes, a plate material and a part
 * frame. The part frame is what it shows to others: the frame element it exposes, its single
 * surface entity, and one of the solids it gives for drawings. GetTechDrawingSolidInner chooses
 * its solids by drawing option. For processing it uses the base part's solids, for adding to a
 * view it gives none, and for any other option it gives two.
 */
using SectionDesigner;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities.MeshEntities;
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
using ZENTEZO.Graphics.Drawing.Module;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.CalculationOptions;
using ZENTEZO.Structures.Connections.ConnectionParts.Bolts;
using ZENTEZO.Structures.Definition;
using ZENTEZO.Structures.Definition.Sections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Listeners;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Others
{
    /// <summary>
    /// Şapka
    /// </summary>
    public class Cleat : Part, IContainFrameElement, IContainModel
    {
        internal Cleat()
        {

        }
        public Cleat(Frame MainPart, Frame subframe1)
        {

        }

        protected override void CreateInner()
        {
            
        }

        protected override void UpdateInner()
        {

        }

        public Frame MainFrame { get; set; }
        public Frame SubFrame { get; set; }

        protected override Solid[] GetTechDrawingSolidInner(DrawingSolidOption drawoption, out bool assingautoparentobject)
        {
             
            // The out value has to be assigned before any return. For ProcessingSolid, the base
            // call below overwrites it.
            assingautoparentobject = true;
            if (drawoption==DrawingSolidOption.ProcessingSolid)
	        {
                // The base part decides both the solids and the flag for processing.
                return base.GetTechDrawingSolidInner(DrawingSolidOption.ProcessingSolid, out assingautoparentobject);
	        }
            // AddToView gets no solids, so nothing is added to the view from here.
            if (drawoption == DrawingSolidOption.AddToView)
	        {return null; }

            // Any other option gives two solids: the auxiliary data's and the part frame's, each
            // passed through Copy. A null PartFrame throws here.
            return new Solid[2] { AuxilaryData.Copy() as Solid,PartFrame.Solid.Copy() as Solid };



        }
        public float H { get; set; }
        public float Hara { get; set; }
        public float B { get; set; }
        public float Bara { get; set; }
        public float Thickness { get; set; }

        public FrameSteelMaterial PlateMaterial { get; set; }

        /// <summary>
        /// A new cleat starts with IsChangePosition true.
        /// </summary>
        public bool IsChangePosition { get; set; } = true;
        public float L { get;  set; }
        public Frame PartFrame { get;  set; }

        void setup()
        {
            
        }


        GeometricSection createsection()
        {
            return null;
        }
        protected override void SetAutoSizeMulti(BoltPartAutoSizerInfo[] infos)
        {
        }

        public override void CreateEntity()
        {

        }

        public override SurfaceEntity[] CreateIndivudualEntity()
        {
           
            // There is always exactly one entity, taken from the part frame, and it throws if
            // PartFrame is null.
            return new SurfaceEntity[] { PartFrame.getSurfaceEntity() };

        }

        /// <summary>
        /// Callers that see the cleat as a frame element get PartFrame, not MainFrame or SubFrame.
        /// </summary>
        Frame IContainFrameElement.Frame => PartFrame;

        public Model GetModel()
        {
            return Model;
        }

        public override bool IsShapeCongruent(ConnectionElement other, ShapeCongruentOption mode)
        {
            // Any two cleats count as congruent, whatever the other element or mode.
            return true;


        }


        public override bool IsSame(ConnectionElement other, CopyOperations.CopyData copydata)
        {
            // Equality is left entirely to the base part.
            var res=base.IsSame(other, copydata);

            return res;
        }

        public override double GetWeight()
        {
            // The cleat adds no weight.
            return 0;
        }



    }
}
