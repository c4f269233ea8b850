namespace ZENTEZO.FiniteElements.Loads
{
    public abstract partial class Load
    {
        /// <summary>
        /// Marks a load that is not carried over when the loads of a case are copied
        /// (LoadCaseStatic.CopyLoads).
        /// </summary>
        public bool IsNoFlag { get; set; }
    }
}
