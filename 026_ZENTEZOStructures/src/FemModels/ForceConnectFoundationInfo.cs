#region

using System.Collections.Generic;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.ElementConnectors;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.FiniteElements;

#endregion

namespace ZENTEZO.Structures.FemModels
{
    /// <summary>
    /// Links a column frame to an anchorable foundation object. maindetail and feplate are accepted
    /// but not stored.
    /// </summary>
    public class ForceConnectFoundationInfo : ForceConnectElementInfoBase
    {
        #region data
        private IAncharableObject otherElement;
        private LinkRelease release;
        #endregion

        #region  ctors

        public ForceConnectFoundationInfo(DetailBase maindetail, Frame main, IAncharableObject others,
            PartPlate feplate)
        {
            MainElement = main;
            OtherElement = others;
        }

        #endregion

        #region

        public Frame MainElement { get; set; }
        public IAncharableObject OtherElement { get => otherElement; set => otherElement = value; }
        public LinkRelease Release { get => release; set => release = value; }

        /// <summary>
        /// Always reports connected and always accepts a release replacement, whatever the input.
        /// </summary>
        public override bool Connected()
        {
            return true;
        }

        public override bool ReplaceEndRelease(Frame frame, RelaseInfo[] infos)
        {
            return true;
        }


        /// <summary>
        /// Throws if OtherElement is null; the main frame always comes first in the result.
        /// </summary>
        public override StructureElement[] GetConstraintsElements()
        {
            var elements = new List<StructureElement>();
            elements.Add(MainElement);
            elements.Add(OtherElement.StructureElement);
            return elements.ToArray();
        }

        /// <summary>
        /// Returns a single default NodeLinker; SameNodeTolerance is not used.
        /// </summary>
        public override NodeLinker[] CreateLinkers(double SameNodeTolerance)
        {


            return new[] { new NodeLinker() };
        }

        #endregion
    }
}
