using System.Diagnostics;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Models;

// The plane CutElement.CalculateCut stops a cut frame at: the bound's face its axis meets.
namespace ZENTEZO.Structures.Connections.ConnectionCuts.CutElements
{
    public abstract partial class CutElement
    {
        /// <summary>
        /// The plane of the bound's face (extendofset off it) the cut frame's axis meets nearest,
        /// through the point the axis meets the face; with a positive extendofset, where the face
        /// lies beyond it, extendofset along the frame from its start. None where the axis meets
        /// no face.
        /// </summary>
        private static PlaneD? BoundSurfacePlane(CutFrame cutpart, CutElement boundpart, float extendofset, double minangle)
        {
            FindClosestSurface(boundpart, cutpart.Ray, extendofset, boundpart.GetModel(), out _, out var surface, out var nc, minangle);
            if (nc == null)
                return null;
            var norm = surface.Normal.Normalize();
            var start = cutpart.Frame.DrawStart;
            var newpoint = start - cutpart.Frame.DirectionX * ((start - surface.Point).Dot(norm) / cutpart.Frame.DirectionX.Dot(norm));
            if (extendofset > 0 && start.DistanceTo(surface.Point) > start.DistanceTo(newpoint))
                newpoint = start + cutpart.Frame.DirectionX * extendofset;
            return new PlaneD(newpoint, norm);
        }

        /// <summary>
        /// Scans every surface cluster of the model for the nearest non-parallel plane whose hit
        /// point lies on that plane within 1e-6. If none qualifies, the distance stays
        /// double.MaxValue and minv stays null.
        /// </summary>
        private static void FindClosestSurface(CutElement boundpart,RayD cutEdge,float extendofset, Model model, out double minDistance, out ConnectionSurface minSuface, out Vector3d? minv,double minangle)
        {
               
                minDistance = double.MaxValue;

                minSuface = new ConnectionSurface();

                ConnectionSurface[] surlist;

                minv = null;
                var Nodelist = model.GetModelSurface();

                foreach (var item in Nodelist.SelfSurfaces)
                {
                    surlist = item.GetSurfaceCluster();

                    foreach (var itemy in surlist)
                    {
                            // Each plane is shifted by extendofset before testing.
                            var boundplane = itemy.GetLocalPlaneWithChange(itemy.MainPlane, extendofset);

                        var computeV =cutEdge.Vector1.cross(boundplane.Vector1);
                        // A surface along the ray (square to its normal) is parallel to it.
                        var isparallel = System.Math.Abs(cutEdge.Vector1.Normalize().Dot(boundplane.Vector1)) < 1e-9;

                        
                            

                        if (!isparallel)
                        {
                            var min = Vector3d.FindDistanceClosestPoint(cutEdge.Point1,cutEdge.Vector1, boundplane.Point,boundplane.Vector1);
                            

                            // Distances under 1e-12 are only logged and are still considered as
                            // candidates.
                            if (min<1e-12)
                            {
                                Debug.WriteLine("Distance is too small.");
                            }

                            // The comparison is strict, so among equal distances the first surface
                            // found wins.
                            if (minDistance > min && boundplane.IsLocated(cutEdge.Point1 + cutEdge.Vector1 * min,1e-6))
                            {
                                
                                minDistance = min;
                                minv = computeV;
                                minSuface = itemy;

                            }
                        
                       
                        
                    }
                    

                    }


                    
                }
            }
    }

    public partial class CutFrame
    {
        /// <summary>
        /// The frame's axis from its other end towards its end nearest the cut (its start where
        /// none is given).
        /// </summary>
        public RayD Ray => ClosestInitialLineStartOrEnd.IsEquals(Frame.DrawStart) ? new RayD(Frame.DrawEnd, -Frame.DirectionX, Frame.Length) : new RayD(Frame.DrawStart, Frame.DirectionX, Frame.Length);
    }
}

namespace ZENTEZO.Structures.Models
{
    /// <summary>
    /// A model's surfaces in clusters (each bounding surface its own).
    /// </summary>
    public class ModelSurface
    {
        public ModelSurfaceCluster[] SelfSurfaces { get; }

        public ModelSurface(ConnectionSurface[] surfaces)
        {
            SelfSurfaces = surfaces.Select(x => new ModelSurfaceCluster(x)).ToArray();
        }
    }

    public class ModelSurfaceCluster
    {
        private readonly ConnectionSurface[] surfaces;

        public ModelSurfaceCluster(params ConnectionSurface[] surfaces)
        {
            this.surfaces = surfaces;
        }

        public ConnectionSurface[] GetSurfaceCluster() => surfaces;
    }

    public abstract partial class Model
    {
        /// <summary>
        /// The faces of the model's solid (a member framing into a column's web stops at the web,
        /// not at its section box); where it has none, its bounding surfaces.
        /// </summary>
        public ModelSurface GetModelSurface() => new ModelSurface(GetOuterSolid()?.Faces
            .Select(f => new ConnectionSurface { Points = f.Bound.Points, Normal = f.Normal }).ToArray() ?? GetBoundingPlanesAll() ?? new ConnectionSurface[0]);
    }

    public partial class ConnectionSurface
    {
        /// <summary>
        /// The surface's plane through its first point.
        /// </summary>
        public PlaneD MainPlane => new PlaneD(Points[0], Normal);

        public Vector3d Point => Points[0];

        public Vector3d Vector1 => Normal;

        /// <summary>
        /// The surface moved along the plane's normal by the change.
        /// </summary>
        public ConnectionSurface GetLocalPlaneWithChange(PlaneD plane, float change)
        {
            var move = plane.Normal.Normalize() * change;
            return new ConnectionSurface(Points.Select(x => x + move).ToArray()) { Normal = Normal };
        }

        /// <summary>
        /// True when the point lies on the surface's plane and within its outline (tolerance
        /// apart).
        /// </summary>
        public bool IsLocated(Vector3d point, double tolerance)
        {
            var n = Normal.Normalize();
            if (System.Math.Abs((point - Points[0]).Dot(n)) > tolerance)
                return false;
            var sides = Points.Select((p, i) => (Points[(i + 1) % Points.Length] - p).Cross(point - p).Dot(n)).ToArray();
            return sides.All(x => x >= -tolerance) || sides.All(x => x <= tolerance);
        }
    }
}
