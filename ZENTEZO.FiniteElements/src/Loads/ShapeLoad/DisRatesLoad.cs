using ZENTEZO.FiniteElements.Loads.FrameLoads;

namespace ZENTEZO.FiniteElements.Loads.ShapeLoad
{
    /// <summary>
    /// Line load on a frame, given by its values at the two ends over the part between the relative
    /// positions StartRate and EndRate, in the direction whose flag is set.
    /// </summary>
    public class DisRatesLoad : YayılıLoadsFrame
    {
        public float FirstNodeLoad { get => (float)LoadValue1; set => LoadValue1 = value; }
        public float SecondNodeLoad { get => (float)LoadValue2; set => LoadValue2 = value; }

        public double StartRate
        {
            get => LoadDistance1;
            set { DistType = LoadDistanceType.Relatif; LoadDistance1 = (float)value; }
        }

        public double EndRate
        {
            get => LoadDistance2;
            set { DistType = LoadDistanceType.Relatif; LoadDistance2 = (float)value; }
        }

        public bool DirectionX { get => is_(YayılıLoadDirection.X); set => set_(value, YayılıLoadDirection.X); }
        public bool DirectionY { get => is_(YayılıLoadDirection.Y); set => set_(value, YayılıLoadDirection.Y); }
        public bool DirectionZ { get => is_(YayılıLoadDirection.Z); set => set_(value, YayılıLoadDirection.Z); }
        public bool DirectionYLocal { get => is_(YayılıLoadDirection.Local2); set => set_(value, YayılıLoadDirection.Local2); }
        public bool DirectionZLocal { get => is_(YayılıLoadDirection.Local3); set => set_(value, YayılıLoadDirection.Local3); }
        public bool DirectionG { get => is_(YayılıLoadDirection.Gravity); set => set_(value, YayılıLoadDirection.Gravity); }

        private bool is_(YayılıLoadDirection direction) => Direction == direction;

        private void set_(bool value, YayılıLoadDirection direction)
        {
            if (value) Direction = direction;
        }

        public bool SelfWeight { get; set; }
        public bool DeleteNextLoadsIfLoadsAreSame { get; set; }
        public LoadAddMeshFrameMode AddMeshFrameMode { get; set; }
        public YüklemeTipiEnum YüklemeTipi { get; set; }

        /// <summary>
        /// Offset of the load line from the member axis.
        /// </summary>
        public double LoadAlignment { get; set; }

        public bool OnlyFrameConnectetNode { get; set; }

        /// <summary>
        /// Node of the frame the relative positions are measured from.
        /// </summary>
        public NodeFE StartNode { get; set; }
    }

    /// <summary>
    /// What happens to a line load when its frame is split by the mesh.
    /// </summary>
    public enum LoadAddMeshFrameMode
    {
        Ignore
    }

    /// <summary>
    /// Kind of a line load.
    /// </summary>
    public enum YüklemeTipiEnum
    {
        /// <summary>
        /// Load that stays in place, adds no mass and varies linearly.
        /// </summary>
        KütleŞaşmayanYerindeYükLineerDeğişen
    }
}
