/*
 * A concrete cut model built on CutSolid that hands the solid model and the element to be cut to
 * the base constructor. Its overrides return fixed results: every frame is enabled for graphic
 * points; the cut shape, Brep solids, copy, depended elements and used structure elements come
 * back null; and the cut solids come back as an empty array. Creating, updating and adding the cut
 * to connected elements do nothing here. SolidModel and CutedElement are plain auto-properties
 * that the constructor leaves unassigned.
 */
using ZENTEZO.FiniteElements.Elements;
using ZENTEZO.FiniteElements.ElementBase;
using ZENTEZO.FiniteElements;
using ZENTEZO.Analysis;
using ZENTEZO.Mathematic.Simplification;
using ZENTEZO.Mathematic.Expression;
using ZENTEZO.Model.Connections.Connectors;
using ZENTEZO.Model.Materials;
using ZENTEZO.Model.Mathematics;
using ZENTEZO.Model;
using ZENTEZO.Model.StructureElements.Sections;
using ZENTEZO.FiniteElements.Dof;
using ZENTEZO.Analysis.Exceptions;
using static ZENTEZO.Structures.AnchorBolt;
using ZENTEZO.Structures.Load;
using ZENTEZO.Model.Results;
using ZENTEZO.Structures.MaterialSection;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Sections;
using ZENTEZO.Model.StructureElements.Sections.SectionEditors;
using ZENTEZO.Structures.StructureElements.Frames.FrameEdites;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Materials.Sections;
using ZENTEZO.Request;
using ZENTEZO.Structures.StructureElements.Graphics;
using ZENTEZO.SectionDesigner.Library;
using ZENTEZO.Structures.Models;
using ZENTEZO.FiniteElements.ElementBase.Local_Coordinate;
using ZENTEZO.FiniteElements.ElementBase.FaceInterfaces;
using ZENTEZO.FiniteElements.ElementBase.Cutting;
using System.Diagnostics.Eventing.Reader;
using System.Windows;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.SolidL;

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    public class ConcreteCutModel:CutSolid
    {
        /// <summary>
        /// Both models go only to the CutSolid base constructor, so on a new instance SolidModel
        /// and CutedElement read null until a caller sets them.
        /// </summary>
        public ConcreteCutModel(IContainModel solidmodel,IContainModel kesilecekeleman)
            :base(solidmodel,kesilecekeleman)
        {
        }

        public override bool IsEnableForFrameGraphicPoints(Frame frame)
        {
            return true;

        }
        internal override void AddCutToConnectedElements()
        {
            
        }

        protected override void CreateInner()
        {
           
        }

        protected override void UpdateInner()
        {
        }

        public IContainModel SolidModel
        {
            get; set;
        }
        public IContainModel CutedElement
        {
            get; set;
        }

        public override SolidCutShape GetSolidCutShape()
        {
            return null;
        }
        public override SolidBrep[] GetCutBrepSolid(ModelSolidOption option)
        {
            return null;
        }
        /// <summary>
        /// Unlike the shape and Brep getters, which return null, this returns a zero-length array
        /// that a caller can loop over without a null check.
        /// </summary>
        public override SolidL.Solid[] GetCutSolid(ModelSolidOption option)
        {
            return new SolidL.Solid[0];
        }

        /// <summary>
        /// Copying yields null, so a caller has to check the result before using it as a copy.
        /// </summary>
        public override ConnectionElement CreateCopy()
        {
                return null;
        }

       
        internal override ConnectionElement[] GetDependedElements()
        {
            return null;
        }

        internal override  StructureElement[] GetUsedStructureElements()
        {
            return null;
        }
    }
}
