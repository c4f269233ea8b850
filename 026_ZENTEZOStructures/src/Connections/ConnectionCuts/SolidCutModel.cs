using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Numerics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    /// <summary>
    /// Cut whose tool is the solid of another model. CutedElement is the model being cut.
    /// </summary>
    public class SolidCutModel : CutSolid
    {

        #region Constructors

        public SolidCutModel()
        {

        }

        /// <summary>
        /// Only stores both models. Entities are built when CreateInner runs.
        /// </summary>
        public SolidCutModel(IContainModel solidmodel, IContainModel kesilecekeleman)
        {
            SolidModel = solidmodel;
            CutedElement = kesilecekeleman;

        }
        #endregion

        #region Virtual Methods

        public override bool IsEnableForFrameGraphicPoints(Frame frame)
        {
            return true;
        }      

        public override bool AvaibleForUserConnection()
        {
            return true;
        }
        
        public override string MenuGroupString()
        {
           return null;
        }
        
        public override DetailBase CreateSampleConnection(out bool showelement, out bool showpart)
        {
            showelement = false;
            showpart    = false;

            return null;
        }
        #endregion

        #region OverridesMethods

        /// <summary>
        /// Adds the cut model at most once, so repeated calls leave the list unchanged.
        /// </summary>
        internal override void AddCutToConnectedElements()
        {
            if (ConnectedElements.Contains(CutedElement) == false)
            {
                ConnectedElements.Add(CutedElement);
            }
        }

        /// <summary>
        /// The part is registered with the detail and the cut model is linked before the cut
        /// entities are built.
        /// </summary>
        protected override void CreateInner()
        {
            ParentDetail.AddPart(this);
            AddCutToConnectedElements();
            ConnectionCuts = CreateCutEntities();           
        }

        /// <summary>
        /// Entities are rebuilt on every update, and each one is then updated.
        /// </summary>
        protected override void UpdateInner()
        {

            ConnectionCuts = CreateCutEntities();
            ConnectionCuts.forEach((entity) => entity.Update());                 
        }

        #endregion

        #region Properties

        public IContainModel SolidModel { get; set; }
        public IContainModel CutedElement { get; set; }

        /// <summary>
        /// Builds the shape from newly created entities, not from ConnectionCuts. Only graphics
        /// bodies contribute, and other entities are dropped.
        /// </summary>
        public override SolidCutShape GetSolidCutShape()
        {

            var plane1 = CreateCutEntities();

            var shape = new SolidCutShape(SolidL.CutType.IntersectionConsider);

            foreach (var item1 in plane1)
            {
                if (item1 is IGraphicsBody)
                {
                    shape.AddPolygonSurface((item1 as IGraphicsBody).SolidPolySurface);
                }

            }

            return shape;
        }

        /// <summary>
        /// This cut yields no solid of its own, only the cut shape.
        /// </summary>
        public override SolidL.Solid[] GetCutSolid(ModelSolidOption option)
        {
            return new SolidL.Solid[0];
        }

        public override SolidBrep[] GetCutBrepSolid(ModelSolidOption option)
        {
            return new SolidBrep[0];
        }

        /// <summary>
        /// The copy refers to the same SolidModel and CutedElement objects. Only the base values
        /// are copied.
        /// </summary>
        public override ConnectionElement CreateCopy()
        {


            SolidCutModel copy = new SolidCutModel();
            CopyBaseValuesToCopyParts(copy);

            copy.SolidModel = SolidModel;
            copy.CutedElement = CutedElement;
            return copy;
        }


        /// <summary>
        /// Each model is listed only when it is a connection element. GetUsedStructureElements
        /// returns the structure elements.
        /// </summary>
        internal override ConnectionElement[] GetDependedElements()
        {
            List<ConnectionElement> elements = new List<ConnectionElement>();
            if (SolidModel is ConnectionElement par1) elements.Add(par1);
            if (CutedElement is ConnectionElement par2) elements.Add(par2);
            return elements.ToArray();
        }

        internal override StructureElements.StructureElement[] GetUsedStructureElements()
        {
            List<StructureElements.StructureElement> elements = new List<StructureElements.StructureElement>();
            if (SolidModel is StructureElements.StructureElement par1) elements.Add(par1);
            if (CutedElement is StructureElements.StructureElement par2) elements.Add(par2);
            return elements.ToArray();
        }

        #endregion
    }
}
