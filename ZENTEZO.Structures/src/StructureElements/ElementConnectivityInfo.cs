/*
 * Stores a structure element, an optional main element and an offset, and supplies a 3D spatial
 * hash with a bounding box for the main element. The box is a cube around a sphere centered at the
 * start of that element's cached final curve, with a radius of 1.6 times the offset.
 */
#region Using directives

using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;
using System.Runtime.CompilerServices;

#endregion

namespace ZENTEZO.Structures.StructureElements {
    public class ElementConnectivityInfo : ISpatialHashData3d {
        internal StructureElement Element;
        
        public StructureElement MainElement;
        public Curves3dBase FrameCurve;
        /// <summary>
        /// The bounding-sphere radius is derived from this offset alone, so an offset of 10 gives a
        /// radius of 16 whatever the curve's length.
        /// </summary>
        public double SolidBounfOfset;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ElementConnectivityInfo(StructureElement element, double ofset) {
            this.Element = element;
            this.SolidBounfOfset = ofset;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ElementConnectivityInfo(StructureElement mainelement, StructureElement element, double ofset) {
            this.Element = element;
            this.MainElement = mainelement;
            this.SolidBounfOfset = ofset;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void PrepareData() {
        }


        private object lockobje = new object();
        private bool datacreated = false;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateDataIfNotCreated() {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        BoundingSphere GetBoundingSphere(StructureElement a) {
            // Reads the curve already cached on the element; nothing here computes or refreshes
            // it.
            Curves3dBase C = a.cachedfinalcurve;

            double r = this.SolidBounfOfset * 1.6;
            // Distance 0 along the curve is its start point, so the sphere is anchored there
            // rather than at the curve's middle.
            return new BoundingSphere(C.PositionInDistance(0), r);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        BoundingBoxD ISpatialHashData3d.GetBoundingBox() {
            BoundingSphere bs = GetBoundingSphere(this.MainElement);

            // The center minus and plus the radius give opposite corners of the cube enclosing the
            // sphere; with center (0,0,0) and radius 16 they are (-16,-16,-16) and (16,16,16).
            BoundingBoxD boundingbox = new BoundingBoxD(bs.Center - bs.Radius, bs.Center + bs.Radius);

            return boundingbox;
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.AggressiveInlining)]
        public bool IntersectBoundingBox(ElementConnectivityInfo other) {
            return true;
        }

        /// <summary>
        /// Проверка того, находится ли датый граничный объем в пределах выбранного объема.
        /// <para>
        /// 1) ContainmentType.Disjoint - The bounding volumes do not intersect.
        /// <para>
        /// 2) ContainmentType.Contains - This bounding volume completely contains the given bounding volume.        
        /// <para>
        /// 3) ContainmentType.Intersects - This bounding volume and the specified bounding volume overlap.
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.AggressiveInlining)]
        public ContainmentType ContainBoundingBoxPoint(ref Vector3d pos) {
            return ContainmentType.Disjoint;
        }


        /// <summary>
        /// Определяет, пересекается ли элемент с другим элементом
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsIntersectSolid(ElementConnectivityInfo otherdata) {
            return true;
        }
    }
}
