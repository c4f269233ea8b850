namespace ZENTEZO.Structures.Namings
{
    public partial class DrawingAssembly
    {
        /// <summary>
        /// How many assemblies are the same as this one.
        /// </summary>
        public int Count { get; set; }
    }
}
