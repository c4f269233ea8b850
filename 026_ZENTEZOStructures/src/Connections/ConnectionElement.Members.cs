using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections
{
    public abstract partial class ConnectionElement
    {
        /// <summary>
        /// This element as T, or null when it is not one.
        /// </summary>
        public T As<T>() where T : class
        {
            return this as T;
        }

        /// <summary>
        /// Where the part stands in the model; parts with a position override it.
        /// </summary>
        public virtual Vector3d PartPosition => default;
    }
}
