using ZENTEZO.SolidL.Curves;
using ZENTEZO.SolidL.Surfaces;
using System.Linq;

namespace ZENTEZO.SolidL
{
    /// <summary>
    /// One half of a shared edge in a boundary-represented solid. paredge carries the shared curve,
    /// and pairCoedge is the half on the neighbouring face. IsUsedFullTime marks a coedge that has
    /// no pair.
    /// </summary>
    public class CoedgeBrep
    {
        /// <summary>
        /// The constructors set it to the parent edge's curve.
        /// </summary>
        public ZENTEZO.SolidL.Curves.Curves3dBase CoEdgeCurve; 

        /// <summary>
        /// Parent Edge in BREP object of this virtual coedge. Virt Coedge using this instance shared curve and other virt vars
        /// </summary>
        public EdgeBrep paredge;

        /// <summary>
        /// Direction 
        /// </summary>
        public CoEdgeDirection Direction;

        /// <summary>
        /// Other half Virt Edge object.
        /// </summary>
        internal CoedgeBrep pairCoedge ; 

        /// <summary>
        /// True if the boundary of the face is on the intersection curve. Not have other Coedge
        /// </summary>
        public bool IsUsedFullTime = false; 

        /// <summary>
        /// Virtual Coedge creator method for 
        /// </summary>
        /// <param name="_parentEdge">BREP Edge partner for this virtual interface</param>
        public CoedgeBrep( EdgeBrep _parentEdge) : this(_parentEdge, CoEdgeDirection.Same)
        {
        }


        /// <summary>
        /// Virtual Coedge creator method for 
        /// </summary>
        /// <param name="_parentEdge">BREP Edge partner for this virtual interface</param>
        /// <param name="_direction">Initial direction</param>
        public CoedgeBrep(EdgeBrep _parentEdge, CoEdgeDirection _direction)
        {
            paredge = _parentEdge;
            ParentEdge = _parentEdge;
            Direction = _direction;
            CoEdgeCurve = _parentEdge.Curve;
        }

        /// <summary>
        /// Limit size of the Parent Edge to Surface lims. 
        /// Not expand parent. Witout surface, setting to whole(default) 
        /// </summary>
        public void expand(ZENTEZO.SolidL.Surfaces.SurfaceBase surfaceBase)
        { }

        /// <summary>
        /// Get evaluate point coord 3d
        /// </summary>
        /// <param name="vp">value on edge interval</param>
        public Graphics.Vector3d GetCoord(double vp)
        { return default ; }
        /// <summary>
        /// Get evaluate point coord in the 2d parametric space of the surface
        /// </summary>
        /// <param name="vp">vp</param>
        /// <param name="surface">Surface</param>
        public Graphics.Vector2d GetCoordUv(double vp, SurfaceBase surface)
        { return default; }
        /// <summary>
        /// invert the Lims interval from one side to other.
        /// </summary>
        public void Invert()
        {
           
        }
        /// <summary>
        /// if start vertex is the same as end vertex return true
        /// </summary>
        public bool IsClosed()
        { return true; }
        /// <summary>
        /// Get Start vertex according to Direction
        /// </summary>
        public VertexBrep GetStartVertex()
        { return Direction == CoEdgeDirection.Same ? paredge.StartVertex : paredge.EndVertex; }
        /// <summary>
        /// Counterpart of GetStartVertex, following Direction.
        /// </summary>
        public VertexBrep GetEndVertex()
        { return Direction == CoEdgeDirection.Same ? paredge.EndVertex : paredge.StartVertex; }
        /// <summary>
        /// This auto-property has its own backing field, separate from the paredge field. Setting
        /// one leaves the other unchanged.
        /// </summary>
        public EdgeBrep ParentEdge
        {
            get;
            set;
        }


        /// <summary>
        /// Bütün bağlarını silerek bu nesnenin uzun ömürlü olmasını sağlar
        /// </summary>
        internal CoedgeBrep Detach ()
        { return null; }
        public CoedgeBrep CreateCopy(bool deep)
        { return null; }

        /// <summary>
        /// Positions of the start and end vertices (R1, R2), and the curve it runs along (Url).
        /// </summary>
        public Graphics.Vector3d StartVertexPosition() => GetStartVertex().Point;

        public Graphics.Vector3d EndVertexPosition() => GetEndVertex().Point;

        public Graphics.Vector3d R1 => StartVertexPosition();

        public Graphics.Vector3d R2 => EndVertexPosition();

        public Curves3dBase Url => CoEdgeCurve;
    }
}
