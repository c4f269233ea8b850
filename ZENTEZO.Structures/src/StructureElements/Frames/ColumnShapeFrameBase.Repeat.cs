/*
 * Provides an abstract column-shaped frame base that hands its two end points, section and
 * material to the Frame constructor; its naming position is the zero vector.
 */
using BinarySaver;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.DesignCodes;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Structures.StructureLoading;
using System.Numerics;
using System.Security.Policy;
using System.Windows;
using SectionDesigner;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    public abstract class ColumnShapeFrameBase : Frame
    {
        private bool isautosetbaserestraint;

        public ColumnShapeFrameBase()
        {
        }

        public ColumnShapeFrameBase(Vector3d node1, Vector3d node2, GeometricSection section, FrameMaterial material)
            : base(node1, node2, section, material)
        {
        }

        /// <summary>
        /// The getter returns true regardless of any assignment, since the setter keeps nothing.
        /// </summary>
        public bool IsAutoSetBaseRestraint { get => true; set {  } }

        public override Vector3f GetNamingPosition()
        {
            return default;
        }
    }
}
