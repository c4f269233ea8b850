/*
 * Lets a solid's faces be handled as surfaces: faces from a PolySurface are added to the owner
 * solid, and the owner's faces are mapped into another coordinate system. Both methods read the
 * owner passed to the constructor.
 */
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Curves;

namespace ZENTEZO.SolidL
{
    public class SolidSurface
    {

        public Vector3d Bounds
        {
            get { return default; }
            set { }
        }

        public void IntersectSurface(SolidSurface BuySurf)
        {
           
        }

        public SolidSurface[] SplitSurfaces()
        {
            return null;
        }

        private readonly Solid owner;

        public SolidSurface()
        {
        }

        public SolidSurface(Solid owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// The faces added to the solid.
        /// </summary>
        public void AddPolygonSurface(PolySurface surface)
        {
            // Faces is set through its property, so the owner's face groups are rebuilt and the
            // faces take its parent; a null Faces counts as empty.
            owner.Faces = (owner.Faces ?? new SolidFace[0]).Concat(surface.Faces).ToArray();
        }

        /// <summary>
        /// The solid's faces in the coordinates of the system.
        /// </summary>
        public PolySurface ChangeSolidCoordinateSystem(SolidCoordinateSystem system)
        {
            // New wires are built, so the owner's faces stay unchanged; colour, tag and group are
            // not copied, and a face without holes gets an empty hole array.
            return new PolySurface(owner.Faces.Select(f => new SolidFace(new Wire(f.Bound.Points.Select(system.ToLocal).ToArray()),
                (f.Holes ?? new Wire[0]).Select(h => new Wire(h.Points.Select(system.ToLocal).ToArray())).ToArray())).ToArray());
        }
    }
}
