namespace ZENTEZO.Structures.Connections.ConnectionParts
{
    // Steps the details run on a part they make: its defaults, and its sub parts made afresh.
    public abstract partial class Part
    {
        public void InitializePartBase()
        {
            SetDefaults();
        }

        /// <summary>
        /// Makes the part's sub parts afresh; a plain part has none.
        /// </summary>
        public virtual void SetPartsInner()
        {
            SubParts.Clear();
        }
    }
}
