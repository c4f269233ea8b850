using SectionDesigner;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Curves;
using ZENTEZO.Structures.ConcreteRebar.ConcreteInfos;
using ZENTEZO.Structures.StructureElements.Frames;

using System.Runtime.CompilerServices;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.ConcreteRebar;

namespace ZENTEZO.Structures.StructureElements.Foundation
{
    /// <summary>
    /// Represents a foundation tie beam.
    /// </summary>
    public class TieBeam : ConcreteBeamBase, IRebarParent
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the TieBeam class with default values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TieBeam() 
        {
        }

        /// <summary>
        /// Initializes a new instance of the TieBeam class with specified endpoints.
        /// </summary>
        /// <param name="p1">Start point of the tie beam</param>
        /// <param name="p2">End point of the tie beam</param>

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TieBeam(Vector3d p1, Vector3d p2)
        {
        }

        #region Features
        /// <summary>
        /// Builds the drawing entity of the tie beam from its current geometry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateEntity()
        {
        }

        /// <summary>
        /// Sets up the tie beam between the two given points.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreatebagKiris(Vector3d p1, Vector3d p2)
        {
        }
        #endregion

        #region IRebarParent
        /// <summary>
        /// Rebar data for this tie beam, held through IRebarParent so rebar code can reach it
        /// without knowing the beam type.
        /// </summary>
        public ConcreteInfoBase ConcreRebarInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;

            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        #endregion
        #endregion

        #region Methods

        /// <summary>
        /// Updates the design type
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void UpdateDesignType()
        {
        }

        /// <summary>
        /// Runs when the structure element is refreshed; the base class decides when it is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void UpdateStructureElementInner()
        {
        }

        /// <summary>
        /// Creates a GeometricSection for this tie beam.
        /// </summary>
        /// <returns>A new GeometricSection representing the tie beam</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GeometricSection createsection()
        {
            return default(GeometricSection);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the Z position.
        /// </summary>
        public double Z
        {
            // Elevation of the tie beam, kept as a double while the section sizes B and H are
            // floats.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;

            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Gets or sets the width of the tie beam cross-section.
        /// </summary>
        public float B
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;

            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Gets or sets the height of the tie beam cross-section.
        /// </summary>
        public float H
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;

            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        #endregion

        #region Fetures

        /// <summary>
        /// Builds the analysis element of the tie beam; the base class decides when it is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateFiniteElement()
        {
        }

        /// <summary>
        /// Applies the given constraint mode to the nodes of this tie beam in the analysis model.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetNodeConstraints(NodeConstraintsMode constraints)
        {
        }
        #endregion
    }
}
