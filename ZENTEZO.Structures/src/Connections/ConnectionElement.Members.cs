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

        /// <summary>
        /// The structure element the connection element stands on (the first it uses).
        /// </summary>
        public virtual StructureElements.StructureElement GetStructureElementParent()
        {
            var used = GetUsedStructureElements();
            return used == null || used.Length == 0 ? null : used[0];
        }

        /// <summary>
        /// The bolt groups laid out on the element.
        /// </summary>
        public System.Collections.Generic.List<Connectors.Connector> BoltGroups { get; } = new System.Collections.Generic.List<Connectors.Connector>();

        /// <summary>
        /// Sets the point the element's bolts are laid out from; elements with bolt points
        /// override it.
        /// </summary>
        public virtual void SetBasePoint()
        {
        }
    }
}
