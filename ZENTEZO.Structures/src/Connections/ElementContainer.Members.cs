namespace ZENTEZO.Structures.Connections
{
    public partial class ElementContainer
    {
        /// <summary>
        /// Ordering kind of the wrapped element; the code names no value.
        /// </summary>
        public enum Tip
        {
        }
    }
}
