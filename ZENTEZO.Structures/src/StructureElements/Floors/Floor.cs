/*
 * Defines the abstract base that every floor surface element derives from, adding floor-level
 * members on top of SurfaceElement. It reports bolt anchor holes as cutable for all floors. It
 * declares hooks for extrusion direction, connected frames, the connectivity bound solid, the
 * surface normal and property copying. As written these hooks return null or do nothing, and
 * FloorConcrete and FloorKompozit each override only some of them.
 */
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.FiniteElements;
using ZENTEZO.SolidL.Surfaces;
using ZENTEZO.SolidL;
using ZENTEZO.FiniteElements.SectionCuts;
using ZENTEZO.Structures.ConcreteRebar;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.Reinforces;
using ZENTEZO.Structures.Breps.Conversions;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
namespace ZENTEZO.Structures.StructureElements.Floors
{
    public abstract class Floor : SurfaceElement
    {
        /// <summary>
        /// Returns true with no checks, so every floor accepts bolt anchor hole cuts whatever its
        /// shape or material.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override bool IsBoltAnchorHoleCutable()
        {
            return true;
        }

        //Floor
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3d GetExtrusionDir()
        {
            // Returns null, so any caller must handle a null direction before using it.
            return null;
        }


        #region dik frame ezk
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddDikFrame(Frames.Frame frame)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearDikFrame()
        {
        }
        /// <summary>
        /// Returns null rather than an empty array, so check for null before enumerating.
        /// </summary>
        public Frames.Frame[] ConnectedDikFrames
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }
        #endregion

        /// <summary>
        /// FloorConcrete overrides this again, while FloorKompozit inherits this null result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Solid CreateConnectivityBoundSolidInner(double solidofset)
        {
            return null;
        }
        /// <summary>
        /// Neither floor subclass shown overrides this, and FloorKompozit calls it from
        /// InvertEntityForRebarShow to get the direction for flipping entities.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Vector3d CalculateNormal()
        {
            return null;
        }

        /// <summary>
        /// FloorKompozit overrides this, while FloorConcrete inherits this null result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override StructureElement CreateCopyProperties()
        {
            return null;
        }
    }
}
