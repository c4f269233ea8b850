namespace Designer
{
    /// <summary>
    /// The stages of an iterated design run: each run names its stage, and whether compressed
    /// parts are checked for buckling.
    /// </summary>
    public class DesignConfigs
    {
        public int Stage { get; private set; }

        public bool CompressionPartsShouldConsiderBuckling { get; set; } = true;

        public void FirstRun() => Stage = 1;

        public void SecondRun() => Stage = 2;

        public void ThirdRun() => Stage = 3;

        public void FourthRun() => Stage = 4;
    }
}
