namespace ZENTEZO.Structures.StructureElements.SurfaceElements.Edges
{
    /// <summary>
    /// Whether a degree of freedom of a node is held.
    /// </summary>
    public enum ConstraintType
    {
        Free,
        Fixed,
    }

    /// <summary>
    /// The constraint of a node along (or about) the three axes.
    /// </summary>
    public class ThreeDimDirType
    {
        public ThreeDimDirType(ConstraintType x, ConstraintType y, ConstraintType z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public ConstraintType X { get; set; }

        public ConstraintType Y { get; set; }

        public ConstraintType Z { get; set; }
    }

    /// <summary>
    /// Per axis, whether a shell edge constraint on the node is eliminated.
    /// </summary>
    public class ShellEdgeConstraintEliminations
    {
        public EdgeConstraintElimination AxisX { get; set; }

        public EdgeConstraintElimination AxisY { get; set; }

        public EdgeConstraintElimination AxisZ { get; set; }
    }

    /// <summary>
    /// The constraints of a node: its translations and rotations, and the shell edge constraints
    /// eliminated on it.
    /// </summary>
    public class NodeConstraint
    {
        public ThreeDimDirType Translation { get; set; } = new ThreeDimDirType(ConstraintType.Free, ConstraintType.Free, ConstraintType.Free);

        public ThreeDimDirType Rotation { get; set; } = new ThreeDimDirType(ConstraintType.Free, ConstraintType.Free, ConstraintType.Free);

        public ShellEdgeConstraintEliminations shellEdgeConstraintEliminations { get; set; } = new ShellEdgeConstraintEliminations();

        /// <summary>
        /// The node's constraint as it stands.
        /// </summary>
        public NodeConstraint GetConstraint()
        {
            return this;
        }

        /// <summary>
        /// The node takes the given constraint's values.
        /// </summary>
        public void Copyto(NodeConstraint constraint)
        {
            Translation = new ThreeDimDirType(constraint.Translation.X, constraint.Translation.Y, constraint.Translation.Z);
            Rotation = new ThreeDimDirType(constraint.Rotation.X, constraint.Rotation.Y, constraint.Rotation.Z);
            shellEdgeConstraintEliminations = new ShellEdgeConstraintEliminations
            {
                AxisX = constraint.shellEdgeConstraintEliminations.AxisX,
                AxisY = constraint.shellEdgeConstraintEliminations.AxisY,
                AxisZ = constraint.shellEdgeConstraintEliminations.AxisZ,
            };
        }

        /// <summary>
        /// The node takes the first-node bits of the mode: a set bit holds that freedom.
        /// </summary>
        public void Copyto(NodeConstraintsMode mode)
        {
            ConstraintType of(NodeConstraintsMode bit) => (mode & bit) != NodeConstraintsMode.None ? ConstraintType.Fixed : ConstraintType.Free;
            Translation = new ThreeDimDirType(of(NodeConstraintsMode.FirstNodeMoveX), of(NodeConstraintsMode.FirstNodeMoveY), of(NodeConstraintsMode.FirstNodeMoveZ));
            Rotation = new ThreeDimDirType(of(NodeConstraintsMode.FirstNodeRotateX), of(NodeConstraintsMode.FirstNodeRotateY), of(NodeConstraintsMode.FirstNodeRotateZ));
        }
    }
}
