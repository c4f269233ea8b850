namespace ZENTEZO.Structures.ConcreteRebar
{
    // Values the callers of RebarBase set and read under these names.
    public partial class RebarBase
    {
        public RebarBase Tag { get; set; }

        public int width { get; set; }

        /// <summary>
        /// The bar's size number (DmBase).
        /// </summary>
        public int Number { get; set; }
    }
}
