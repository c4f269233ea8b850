namespace ZENTEZO.Structures
{
    // Values the callers of Structure set and read under these names.
    public partial class Structure
    {
        public bool IsFeResultUsed { get; set; }

        public int IsRequireCalculate { get; set; }

        public int currState { get; set; }
    }
}
