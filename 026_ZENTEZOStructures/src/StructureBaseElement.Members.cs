namespace ZENTEZO.Structures
{
    public abstract partial class StructureBaseElement
    {
        /// <summary>
        /// This element as T, or null when it is not one.
        /// </summary>
        public T As<T>() where T : class
        {
            return this as T;
        }
    }
}
