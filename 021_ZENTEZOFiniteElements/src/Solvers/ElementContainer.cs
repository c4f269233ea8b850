namespace ZENTEZO.FiniteElements.Solvers
{
    public class ElementContainer
    {
        public ElementContainer(FrameFE element)
        {
           
        }
        /// <summary>
        /// Default is false until it is set explicitly.
        /// </summary>
        public bool IstensionCompressionLimit;
    }
}
