namespace ZENTEZO.FiniteElements.Loads
{
    public abstract partial class Load
    {
        /// <summary>
        /// The loads this load is made of (its layers); a plain load is its own only layer.
        /// </summary>
        public virtual Load[] GetInlayers => new[] { this };
    }
}
