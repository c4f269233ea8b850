using SectionDesigner;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.ConcreteRebar.ConcreteInfos;

using System.Runtime.CompilerServices;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.ConcreteRebar;

namespace ZENTEZO.Structures.StructureElements.Foundation
{
    /// <summary>
    /// Represents a deep foundation element (pile).
    /// </summary>
    public class KazıkTemel : ColumnShapeFrameBase , IRebarParent
    {
        #region Constructors

        /// <summary>
        /// Creates a pile element with default values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public KazıkTemel() 
        {
        }

        /// <summary>
        /// Creates a pile element between the given points with the given section and material.
        /// </summary>
        /// <param name="p1">First end point of the pile</param>
        /// <param name="p2">Second end point of the pile</param>
        /// <param name="section">Cross-section of the pile</param>
        /// <param name="FrameMaterial">Concrete material of the pile</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public KazıkTemel(Vector3d p1, Vector3d p2, GeometricSection section, FrameConcreteMaterial FrameMaterial) : base(p1, p2, section, FrameMaterial)
        {
        }
        #endregion

        #region IRebar

        /// <summary>
        /// Rebar data for this pile, held through IRebarParent so rebar code can reach it without
        /// knowing the frame type.
        /// </summary>
        public ConcreteInfoBase ConcreRebarInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;

            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        #endregion

        #region Inner Methods

        /// <summary>
        /// Runs when the structure element is refreshed; the base class decides when it is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void UpdateStructureElementInner()
        {
        }
        #endregion

        #region Fetures
        /// <summary>
        /// Creates the finite element representation of this pile.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateFiniteElement()
        {
        }

        /// <summary>
        /// Determines whether this pile can be connected to another structural element in the analysis model.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool IsFeaConnectableInner(StructureElement other)
        {
            // Every other element is accepted, so the type or position of the other element never
            // prevents a pile from being connected in the analysis model.
            return true;
        }

        #endregion
    }
}
