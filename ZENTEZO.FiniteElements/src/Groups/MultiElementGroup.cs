/*
 * A BaseFeObject group type whose members do no work as written: PhysicalElement reads as null and
 * ignores assignments, CreateCopy returns null, and ReplaceNodes and assingchildphsicalelement
 * have empty bodies, so no node map or element is kept.
 */
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;
using System.Collections.Generic;

namespace ZENTEZO.FiniteElements.Groups
{
    public class MultiElementGroup : BaseFeObject
    {
        public override IPhysicalElement PhysicalElement
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        private void assingchildphsicalelement()
        {
        }

        public override BaseFeObject CreateCopy()
        {
            return null;
        }

        public override void ReplaceNodes(System.Collections.Generic.Dictionary<NodeFE, NodeFE> nodesdata)
        {
        }
    }
}
