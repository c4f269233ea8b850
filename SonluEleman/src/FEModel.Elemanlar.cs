namespace SonluEleman
{
    /// <summary>Rijitlik matrisi kurulurken hangi elemanların kaydının tutulacağı.</summary>
    public enum LogType { ALL, OnlyVlasov }

    public partial class FEModel
    {
        /// <summary>Üzerinde çalışılan model; özdeğer çözümü gibi modelden bağımsız çağrılar bunu kullanır.</summary>
        public static FEModel CurModel;

        /// <summary>Aynı modelde özdeğer çözümlerinin aynı anda yürümemesi için kilit.</summary>
        internal readonly object EigLocker = new object();

        /// <summary>Modelin düğümleri.</summary>
        public List<Joint> Joints = new List<Joint>();

        /// <summary>Modelin malzemeleri.</summary>
        public List<Material> Materials = new List<Material>();

        /// <summary>Yük durumları.</summary>
        public List<LoadCase> LoadCases = new List<LoadCase>();

        /// <summary>Çözülecek analizler, eklendikleri sırayla.</summary>
        public List<AnalCase> AnalCases = new List<AnalCase>();

        /// <summary>Modelin çubukları.</summary>
        public List<IFrame> Frames = new List<IFrame>();

        /// <summary>İtme analizinde akabilecek plastik mafsallar (EditModel.AssignPlasHngToEmptyFrames).</summary>
        public List<FramePlasHinge> PlasHinges = new List<FramePlasHinge>();

        /// <summary>İki düğümü bağlayan yaylar (düğümden zemine yaylar Joint.Springs'te).</summary>
        public List<Spring2Jnt> Springs2Jnt = new List<Spring2Jnt>();

        /// <summary>Modelin kabuk elemanları, isimleriyle.</summary>
        public Dictionary<string, Shell> Shells = new Dictionary<string, Shell>();

        /// <summary>Modelin çubuk ve kabuk elemanları.</summary>
        public List<IJointed> Objects => Frames.Cast<IJointed>().Concat(Shells.Values).ToList();

        /// <summary>
        /// Çözülen M3 eğilme ve T1 burulma momentleri: satır çubuk ucu (FrameSection.j), sütun
        /// tasarım kesiti (FrameSection.Key).
        /// </summary>
        public double[,] Moment3, Torsion1;

        /// <summary>
        /// Sistemin üst üçgen rijitlik matrisi: doğrusal rijitliği FESolver2 kurar.
        /// </summary>
        internal AnalizFonkPub.UpperSparseMatrix MatrisOlusturUst(double[] SonYerDeg, LogType Log) => Solver2?.LinearStiffness();
    }
}
