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
        /// Adds the cut model at most once, so repeated calls leave the list unchanged; a cut
        /// member takes the cut among its cuts.
        /// </summary>
        internal override void AddCutToConnectedElements()
        {
            AddConnectedElement(CutedElement as StructureElements.StructureElement);
            (CutedElement as StructureElements.StructureElement)?.AddCut(this);
        }

        /// <summary>
        /// The cut is registered with the detail and the cut model is linked.
        /// </summary>
        protected override void CreateInner()
        {
            ParentDetail.AddConnectionElements(this);
            AddCutToConnectedElements();
        }

        #endregion

        #region Properties

        public IContainModel SolidModel { get; set; }
        public IContainModel CutedElement { get; set; }

        /// <summary>
        /// The cut has no shape of its own: its tool is the solid model (the shape of graphics
        /// bodies' polygon surfaces is of an API no part holds).
        /// </summary>
        public override SolidCutShape GetSolidCutShape()
        {
            return null;
        }

        /// <summary>
        /// The solid of the tool model.
        /// </summary>
        public override SolidL.Solid[] GetCutSolid(ModelSolidOption option)
        {
            return new[] { SolidModel.GetModel().getsolid(option) };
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
