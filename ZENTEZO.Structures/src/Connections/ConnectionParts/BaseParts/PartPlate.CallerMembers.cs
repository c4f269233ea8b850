using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.BaseParts
{
    // Values the callers of PartPlate set and read under these names.
    public partial class PartPlate
    {
        public Vector3d BottomRefPoint => Bottomposition;

        public Frame Chord1 { get; set; }

        public int ColCount { get; set; }

        public float ColOfset { get; set; }

        /// <summary>
        /// A plate is whole when it has a thickness and an outline of three corners or more.
        /// </summary>
        public bool IsValid => Thickness > 0 && PlatePoints != null && PlatePoints.Length > 2;

        /// <summary>
        /// Direction a plate stands out of its parent plate's edge, and its angle.
        /// </summary>
        public Vector3d Dir { get; set; }

        public float DirAngle { get; set; }

        public float BoltGroupsCGOffset { get; set; }

        /// <summary>
        /// Whether the joint's fixity is worked out from the plate.
        /// </summary>
        public bool CalculateFixity { get; set; }

        /// <summary>
        /// Corner indices of the parent plate the plate's corners sit on.
        /// </summary>
        public int Point1Index { get; set; }

        public int Point2Index { get; set; }

        public int Point3Index { get; set; }

        public int Point4Index { get; set; }

        /// <summary>
        /// Clearances the corner cuts take from the plate along dir and across it: [0] across at
        /// the start, [1] across at the end, [2] along at the start, [3] along at the end.
        /// </summary>
        protected float[] ClippingStifness(Vector3d normal, Vector3d dir, bool first, bool second, bool third, bool fourth, float ofset1, float ofset2, PlatesBase.CornersChamfer.ChamferBase cham1, PlatesBase.CornersChamfer.ChamferBase cham2)
        {
            return new[] { (cham1?.d1 ?? 0) + ofset1, (cham2?.d1 ?? 0) + ofset2, (cham1?.d2 ?? 0) + ofset1, (cham2?.d2 ?? 0) + ofset2 };
        }

        /// <summary>
        /// The corner cuts checked and arranged per corner (ChamferBreaker).
        /// </summary>
        protected bool C1C2Chacks(PlatesBase.CornersChamfer.ChamferBase c1, PlatesBase.CornersChamfer.ChamferBase c2) => ChamferBreaker.ChamferChacks(c1, c2);

        protected PlatesBase.CornersChamfer.ChamferBase[] C1C2Arrange(PlatesBase.CornersChamfer.ChamferBase c1, PlatesBase.CornersChamfer.ChamferBase c2) => ChamferBreaker.ChamferArrange(c1, c2);

        public float Dimension1 { get; set; }

        public float Dimension2 { get; set; }

        public Frame ElementFrame { get; set; }

        public bool IsCap { get; set; }

        public bool IsCrossLast { get; set; }

        public bool IsDeleted { get; set; }

        public bool IsOnEnd { get; set; }

        public bool IsOnStart { get; set; }

        public float Length { get; set; }

        public string Name { get; set; }

        public Vector3d NormalDirection { get; set; }

        public float Offset0 { get; set; }

        public Vector3d[] Points { get; set; }

        public int RowCount { get; set; }

        public float RowOfset { get; set; }

        public double Thicknes => Thickness;

        /// <summary>
        /// The plate's placement in the model: its points are held in model coordinates already.
        /// </summary>
        public MatrixDG GlobalTransform => MatrixDG.CreateTranslateMatrix(Vector3d.Zero);

        public Frame _frame { get; set; }

        public Frame _plateframe { get; set; }

        public Vector3d closed { get; set; }

        public RayD[] mainaxes { get; set; }

        public Vector3d open { get; set; }

        public Vector3d position { get; set; }

        /// <summary>
        /// Sets the outline to the polygon through the given world points (projected on the plate's axes).
        /// </summary>
        protected void AddPolygonInner(params Vector3d[] points) => SetPlatePoints(ConvertPoint_3d_to_2d(points));

        /// <summary>
        /// Turns the plate's normal to the world axis and puts the given face of it (bottom, centre
        /// or top) at the point: Position is the bottom face.
        /// </summary>
        public void SetPosition(BaseDirectionType direction, BaseConstructionStage stage, Vector3d point)
        {
            Normal = direction == BaseDirectionType.DirectionX ? new Vector3d(1, 0, 0) : direction == BaseDirectionType.DirectionY ? new Vector3d(0, 1, 0) : new Vector3d(0, 0, 1);
            Position = point - Normal * (Thickness * (int)stage / 2.0);
        }

        public System.Collections.Generic.Dictionary<ParametricPropertyTypes, object> ParametricProperties { get; } = new System.Collections.Generic.Dictionary<ParametricPropertyTypes, object>();

        public void SetParametricPropertyValue(ParametricPropertyTypes type, object value) => ParametricProperties[type] = value;

        /// <summary>
        /// The plate's block thickness (z) is its thickness.
        /// </summary>
        protected override BlockParameter BlockSize(int axis) => axis == 2 ? new BlockParameter(() => Thickness, v => Thickness = (float)v) : base.BlockSize(axis);

        /// <summary>
        /// The plate's height: its outline's extent along its top direction.
        /// </summary>
        public float H
        {
            get
            {
                CalculateSize(out _, out var height);
                return height;
            }
        }

        /// <summary>
        /// The plate this one is a part of, else the plate itself.
        /// </summary>
        public PartPlate MainPlate => Parent.ParentPart as PartPlate ?? this;

        /// <summary>
        /// The plate's mid plane, its X axis along the plate's main direction.
        /// </summary>
        public ZENTEZO.Geometries.Plane WorkPlane => new ZENTEZO.Geometries.Plane(MidPlanePosition, Normal) { XVec = MainDirection };

        /// <summary>
        /// The plate's centre on its mid plane.
        /// </summary>
        protected Vector3d PlateCentre => MidPlanePosition;

        /// <summary>
        /// Whether the second member's axis runs into the first's: not along it, and crossing it.
        /// </summary>
        protected static bool IsFramesRadial(Frame main, Frame frame)
        {
            var shortest = new RayD(main.DrawStart, main.DirectionX).ShortestDistanceBetweenLines(new RayD(frame.DrawStart, frame.DirectionX));
            return main.DirectionX.Cross(frame.DirectionX).Length > 1e-6 && shortest.Direction.Length < 1e-3;
        }
    }

    public enum BaseDirectionType { DirectionX, DirectionY, DirectionZ }

    /// <summary>
    /// Which face of a plate a position gives, in half thicknesses above the bottom face.
    /// </summary>
    public enum BaseConstructionStage { Bottom = 0, Center = 1, Top = 2 }
}

namespace ZENTEZO.Structures.Connections.ConnectionParts
{
    /// <summary>
    /// The parametric properties a part keeps by name: the bolt type and the bar length (in metres).
    /// </summary>
    public enum ParametricPropertyTypes { BoltML_Type, BarLK }

    public enum BoltMLEngineType { BL15 }
}
