/*
 * ConcreteColumn is a Column made of concrete material. Like ConcreteBeam, it answers true for
 * bolt anchor hole cutting and steel assembly, implements Foundation.IAncharableObject over its
 * FrameMaterial and drawn length, and holds a rebar info object for ConcreteRebar.IRebarParent.
 * Both constructors run the base constructor first and then SetDefault, and CreateFrame defers
 * entirely to the base.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    public partial class ConcreteColumn : Column, Foundation.IAncharableObject, ConcreteRebar.IRebarParent
    {


        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public ConcreteColumn(Vector3d p1, Vector3d p2, SectionDesigner.GeometricSection section, Materials.FrameConcreteMaterial FrameMaterial)
            : base(p1, p2, section, FrameMaterial)
        {
            SetDefault();
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override bool IsAvaibleForSteelAssembly()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public ConcreteColumn()
            : base()
        {
            SetDefault();

        }


        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal override bool IsBoltAnchorHoleCutable() =>
            true;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SetDefault()
        {

        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override void CreateFrame(Vector3d firspoint, Vector3d secontpoint)
        {
            base.CreateFrame(firspoint, secontpoint);
        }


        #region INZ Stuff

        FrameConcreteMaterial Foundation.IAncharableObject.Material
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                // Direct cast: any FrameMaterial that isn't a FrameConcreteMaterial throws
                // InvalidCastException, and the setter discards any assigned value.
                return (FrameConcreteMaterial)this.FrameMaterial;
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        float Foundation.IAncharableObject.GetH()
        {
            // Length of the drawn axis; for example, a column from (0,0,0) to (0,0,3.2) gives 3.2.
            return (float)(this.DrawStart - this.DrawEnd).Length;
        }

        StructureElements.StructureElement Foundation.IAncharableObject.StructureElement => this;
        #endregion

        #region rebar stuff
        /// <summary>
        /// Only stored here; no code in this class reads it.
        /// </summary>
        public ConcreteRebar.ConcreteInfos.ConcreteInfoBase ConcreRebarInfo
        {
            get;
            set;
        }

        #endregion

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override StructureElement CreateCopyProperties()
        {
            // The copy gets the same endpoints, a null section and the same Profile. Because the
            // section-taking constructor runs, Column's TryCreate is called with that null section
            // and SetDefault runs as well.
            var st = new Structures.StructureElements.Frames.ConcreteColumn(DrawStart, DrawEnd, null, this.FrameMaterial as Materials.FrameConcreteMaterial);
            st.Profile = this.Profile;
            return st;
        }
    }
}
