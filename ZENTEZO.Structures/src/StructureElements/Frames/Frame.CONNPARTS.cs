using ZENTEZO.Graphics;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    // Members of Frame that the connection parts read.
    public partial class Frame
    {
        /// <summary>
        /// Colour of the member's material: steel blue for steel, grey otherwise.
        /// </summary>
        public System.Drawing.Color ColorMaterial => FrameMaterial is FrameSteelMaterial ? System.Drawing.Color.SteelBlue : System.Drawing.Color.Gray;

        /// <summary>
        /// The member's axis from its start (head) to its end (tail).
        /// </summary>
        public RayD HeadTail => RayD.FromPoints(DrawStart, DrawEnd);

        public Vector3d HeadPoint => DrawStart;

        public Vector3d TailPoint => DrawEnd;


        /// <summary>
        /// The member's local axes at its start.
        /// </summary>
        public Connections.LocalAxes ToGlobalAxes => new Connections.LocalAxes(DrawStart, DirectionX, DirectionY, DirectionZ);

        /// <summary>
        /// Outer size of the section (the larger of its width and height; a pipe's diameter).
        /// </summary>
        public double OuterDiameter => System.Math.Max(Width, Height);
    
        /// <summary>
        /// The member's local axes as a matrix (x along it, y across, z up; origin at its start).
        /// </summary>
        public MatrixDG Matrix => MatrixDG.CreateTranslateMatrix(DrawStart);

        /// <summary>
        /// Kind of the member by its slope: vertical members are columns, level ones beams, the
        /// others braces.
        /// </summary>
        public DataStructure.FrameTypes FrameType
        {
            get
            {
                if (frametype.HasValue)
                    return frametype.Value;
                var z = System.Math.Abs(DirectionX.z);
                return z > 0.99 ? DataStructure.FrameTypes.Column : z < 0.01 ? DataStructure.FrameTypes.Beam : DataStructure.FrameTypes.Brace;
            }
            set
            {
                frametype = value;
            }
        }

        /// <summary>
        /// The kind set on the member (by its slope until one is set).
        /// </summary>
        DataStructure.FrameTypes? frametype;

        /// <summary>
        /// Direction of the member's axis.
        /// </summary>
        public xbim.Geometry.Abstractions.IfcDirection AxisDirection => new xbim.Geometry.Abstractions.IfcDirection(DirectionX.x, DirectionX.y, DirectionX.z);

        /// <summary>
        /// The section's sizes and bolt layouts at the member's end.
        /// </summary>
        public Connections.FrameBoltLayout SectionProperties => new Connections.FrameBoltLayout(this);

        /// <summary>
        /// The member's model lengthened by extend past both its ends, for a cut that reaches
        /// past them.
        /// </summary>
        public Models.Model GetModel(float extend) => new Models.FrameModel(this, extend);

        /// <summary>
        /// The member's model: the solid of its section along its length (FrameModel); a member
        /// bent to an arc (ArcRadius, at least half its length, ArcDir) is laid along it in
        /// straight pieces (FrameModelCurved).
        /// </summary>
        protected override Models.Model CreateMathematicModel() => ArcRadius > 0 && ArcRadius * 2 >= (DrawEnd - DrawStart).Length && ArcDir != ZENTEZO.FiniteElements.Groups.ArcDirection.No ? new Models.FrameModelCurved(this) : new Models.FrameModel(this);
}
}
