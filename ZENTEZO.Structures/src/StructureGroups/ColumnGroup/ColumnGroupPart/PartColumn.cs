/*
 * Abstract auto-savable column part of a ColumnGroup, described by base and top heights, a plan
 * offset, a section, and vertical, horizontal and rotational docking options. Subclasses expose
 * and build their SteelColumn arrays. They can use the protected helpers CreateColumn to make a
 * single column and GetColumnOfset to get its 3D offset together with a rotation angle.
 */
using CoreApi.Alingment;
using CoreApi.AutoSaving;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;
using SectionDesigner;

namespace ZENTEZO.Structures.StructureGroups.ColumnGroup.ColumnGroupPart
{
    public abstract class PartColumn : AutoSavable
    {
        /// <summary>
        /// This field is internal, so only code in this assembly can assign it, and null! only
        /// silences the nullable warning at declaration.
        /// </summary>
        internal ColumnGroup parentgurup = null!;

        public PartColumn(float hbase, float htop, Vector2f ofset, GeometricSection section)
        {
        }

        public float HTop { get { return 0; } set { } }
        public float HBase { get { return 0; } set { } }
        public FrameVerticalDock VerticalDock { get { return default!; } set { } }
        public FrameHorizontalDock HorizontalDock { get { return default!; } set { } }
        public FrameRotateDock RotateDock { get { return default!; } set { } }

        private float hTop;
        private float hBase;
        private FrameVerticalDock verticalDock;
        private FrameHorizontalDock horizontalDock;
        private FrameRotateDock rotateDock;

        /// <summary>
        /// Subclasses supply both the Columns view and the CreateColumns factory for their
        /// SteelColumn elements.
        /// </summary>
        public abstract SteelColumn[] Columns { get; }
        public abstract SteelColumn[] CreateColumns();



        protected SteelColumn CreateColumn()
        {
            return null!;
        }

        /// <summary>
        /// Returns the offset as a Vector3d and passes the rotation angle back through the out
        /// parameter, so callers get both from one call.
        /// </summary>
        protected Vector3d GetColumnOfset(out float rotationangle)
        {
            rotationangle = 0;
            return default;
        }
    }
}
