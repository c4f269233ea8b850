/*
 * Base class for column-like frames. It passes the end points, section and material on to Frame,
 * and it places the element's label at the middle of its two end nodes.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.Materials;
using SectionDesigner;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    /// <summary>
    /// Kolon benzeri elemanlarin baseclassi
    /// </summary>
    public abstract class ColumnShapeFrameBase : Frame
    {
        public ColumnShapeFrameBase() : base()
        {

        }
        public ColumnShapeFrameBase(Vector3d node1, Vector3d node2, GeometricSection section, FrameMaterial material) : base(node1, node2, section, material)
        {
        }
        /// <summary>
        /// Defaults to true for each new column-like element.
        /// </summary>
        public bool IsAutoSetBaseRestraint { get; set; } = true;
        public override Vector3f GetNamingPosition()
        {
            // The label point is the average of the start and end node locations, converted to
            // single precision for drawing.
            return (Vector3f)(SN.Location.GetAverage(EN.Location));

        }

    }
}
