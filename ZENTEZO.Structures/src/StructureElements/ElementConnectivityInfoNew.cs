/*
 * Holds connectivity data for one structure element. Each constructor creates a fresh lock object
 * and records an element as StructureElement. The class also exposes a frame curve, a solid bound
 * offset and bounding-volume queries against other instances or a point.
 */
using FeMesher;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.SolidL.Surfaces;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureElements
{
    public partial class ElementConnectivityInfoNew
    {
        public Curves3dBase FrameCurve;


        /// <summary>
        /// A separate lock object is created for each instance, so locking on it only serializes
        /// work on that one instance.
        /// </summary>
        object lockobje;
        public ElementConnectivityInfoNew(StructureElement element, double ofset)
        {
            lockobje = new object();
            StructureElement = element;
        }

        public double SolidBounfOfset;
        /// <summary>
        /// In this overload the second argument, not mainelement, becomes StructureElement.
        /// </summary>
        public ElementConnectivityInfoNew(StructureElement mainelement, StructureElement element, double ofset)
        {
            lockobje = new object();
            StructureElement = element;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void createcurve_etc()
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateDataIfNotCreated()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.AggressiveInlining)]
        public bool IntersectBoundingBox(ElementConnectivityInfoNew other)
        {
            var res1 = true;


            return res1;
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.AggressiveInlining)]
        public ContainmentType ContainBoundingBoxPoint(ref Vector3f pos)
        {
            return default;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private BoundingSphere GetDrawingBound(StructureElement draw)
        {
            return default;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private BoundingBox GetDrawingBoundbox(StructureElement draw)
        {
            return default;
        }

    }


}
