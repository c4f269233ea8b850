/*
 * ConcreteBeam is a concrete frame element that answers true for bolt anchor hole cutting and
 * steel assembly. Through Foundation.IAncharableObject it exposes its material, its drawn length
 * and itself to foundation anchoring. It gives stirrup code its section and an axes object built
 * from RotationAngle. Copies keep endpoints, material and Profile but start with no section. It
 * also carries a rebar info object, an offset and a Concretebeamtipi value, which this class only
 * stores.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ComTypes;
using SWS = System.Windows.Shapes;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    public class ConcreteBeam : ConcreteBeamBase, Foundation.IAncharableObject, ConcreteRebar.IStirrupParent
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public ConcreteBeam()
            : base()
        { }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public ConcreteBeam(Vector3d p1, Vector3d p2, SectionDesigner.GeometricSection section, Materials.FrameConcreteMaterial FrameMaterial)
            : base(p1, p2, section, FrameMaterial)
        { }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal override bool IsBoltAnchorHoleCutable() =>
            true;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override bool IsAvaibleForSteelAssembly()
        {
            return true;
        }

        #region INZ Stuff

        /// <summary>
        /// The getter casts FrameMaterial directly, so a material that is not a
        /// FrameConcreteMaterial throws InvalidCastException here; the setter ignores the value it
        /// is given.
        /// </summary>
        Materials.FrameConcreteMaterial Foundation.IAncharableObject.Material
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                return (Materials.FrameConcreteMaterial)this.FrameMaterial;
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        float Foundation.IAncharableObject.GetH()
        {
            // Returns the distance between DrawStart and DrawEnd as a float; for example, ends
            // (0,0,0) and (0,3,4) give 5.
            return (float)(this.DrawStart - this.DrawEnd).Length;
        }

        StructureElements.StructureElement Foundation.IAncharableObject.StructureElement => this;
        #endregion

        #region rebar stuff
        /// <summary>
        /// Plain storage for rebar data; nothing in this class reads or fills it.
        /// </summary>
        public ConcreteRebar.ConcreteInfos.ConcreteInfoBase ConcreRebarInfo
        {
            get;
            set;
        }

        /// <summary>
        /// Stirrup code reads the beam's own Section as its RC section.
        /// </summary>
        SectionDesigner.GeometricSection ConcreteRebar.IStirrupParent.RCBeam => Section;

        /// <summary>
        /// The section's axes turned by RotationAngle (degrees).
        /// </summary>
        ConcreteRebar.SectionAxes ConcreteRebar.IStirrupParent.AlfaAngle => new ConcreteRebar.SectionAxes(RotationAngle * System.Math.PI / 180);

        public System.Drawing.Color GetColor() => ColorMaterial;

        #endregion

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override StructureElement CreateCopyProperties()
        {
            // The copy uses the same drawn endpoints and a null section. The as cast passes null
            // as the material when FrameMaterial isn't concrete, and Profile is assigned after
            // construction. Offset, Concretebeamtipi and ConcreRebarInfo are not carried over.
            var st = new Structures.StructureElements.Frames.ConcreteBeam(DrawStart, DrawEnd, null, this.FrameMaterial as Materials.FrameConcreteMaterial);
            st.Profile = this.Profile;
            return st;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        protected override void UpdateStructureElementInner()
        {

        }

        /// <summary>
        /// The beam's depth (its section's height).
        /// </summary>
        public new float Height => (float)((Frame)this).Height;

        /// <summary>
        /// The beam's offset from its axis line.
        /// </summary>
        public Vector3d Offset { get; set; }

        public ConcreteBeamTipi Concretebeamtipi { get; set; }
    }

    /// <summary>
    /// The kinds of concrete beam.
    /// </summary>
    public enum ConcreteBeamTipi
    {
        Kiriş,
        Hatıl,
        Lento,
    }
}
