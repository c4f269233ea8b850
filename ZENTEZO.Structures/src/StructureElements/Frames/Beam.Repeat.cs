/*
 * Defines a beam frame whose members, as shown, compute nothing: its naming position is the zero
 * vector, and the alignment step and both docking helpers report zero horizontal and vertical
 * offsets.
 */
using ZENTEZO.Structures.DesignCodes;
using SectionDesigner;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Structures.Materials;
using System.Security.Principal;
using ZENTEZO.Structures.StructureLoading;
using ZENTEZO.Structures.StructureElements.Nodes;
using System.Security.Policy;
using System.Windows;
using ZENTEZO.Structures.StructureElements.Helper;
using System.Xml.Schema;
using System.Numerics;
using BinarySaver;
using ZENTEZO.Graphics;
using ZENTEZO.FiniteElements;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    public class Beam : Frame
    {
        public Beam()
        {
        }

        public Beam(Vector3d p1, Vector3d p2, GeometricSection section, FrameMaterial FrameMaterial)
        {
        }

        public override Vector3f GetNamingPosition()
        {
            return default;
        }
        /// <summary>
        /// Both out values are set to zero and true is returned, so a caller sees the alignment
        /// succeed with no offset.
        /// </summary>
        protected override bool CreateFeaOnAlingInner(out double hordock, out double vertdock)
        {
            hordock = 0;
            vertdock = 0;
            return true;
        }

        /// <summary>
        /// Returns 0 with zero offsets for any surface, null included, because the argument is
        /// never read.
        /// </summary>
        private double GetDockingToSurface(SurfaceElement nSurface, out double hordock, out double vertdock)
        {
            hordock = 0;
            vertdock = 0;
            return default;
        }

        /// <summary>
        /// Like the surface helper, it yields 0 and zero offsets whatever plane is passed.
        /// </summary>
        private double GetDockingToPlane(PlaneD nPlane, out double hordock, out double vertdock)
        {
            hordock = 0;
            vertdock = 0;
            return default;
        }
    }
}
