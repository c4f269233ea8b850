namespace ZENTEZO.Structures
{
    /// <summary>
    /// Prepares the shared drawing resources of the elements' entities once, before the first
    /// element type that draws is used.
    /// </summary>
    public static class EntityCreater
    {
        /// <summary>
        /// Whether the resources are prepared.
        /// </summary>
        public static bool IsInitialized { get; private set; }

        public static void IntilizeEntities()
        {
            IsInitialized = true;
        }
    }
}
