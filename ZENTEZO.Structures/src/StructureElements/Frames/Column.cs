/*
 * Column is an abstract frame built on ColumnShapeFrameBase. Its section-taking constructor also
 * tries to wrap the given section as a tapered section container, and its node-constraint override
 * takes the place of the base method for every mode.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.FrameSections;
using CoreApi.AutoSaving;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    public abstract partial class Column : ColumnShapeFrameBase
    {

        #region Constructor
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public Column()
            : base()
        {
        }


        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public Column(Vector3d node1, Vector3d node2, SectionDesigner.GeometricSection section, Materials.FrameMaterial material)
            : base(node1, node2, section, material)
        {
            // When TryCreate succeeds, the converted tapered container replaces
            // SectionProfileModel; when it fails, SectionProfileModel is left as the base
            // constructor left it.
            if (FrameSections.TapperedFrameSectionContainer.TryCreate(section, out FrameSections.TapperedFrameSectionContainer converted))
                SectionProfileModel = converted;
        }
        #endregion

        /// <summary>
        /// Because this override replaces the base method, Column and any subclass that doesn't
        /// override it again leave node constraints as they are for every mode passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override void SetNodeConstraints(NodeConstraintsMode constraints)
        {

        }

    }


}
