namespace Designer.Concrete
{
    /// <summary>
    /// The concrete element (a frame or a shear wall) whose reinforcement is designed.
    /// </summary>
    public class DonatilarDataProvider
    {
        public DonatilarDataProvider(object element)
        {
            Element = element;
        }

        public object Element { get; }
    }

    /// <summary>
    /// The reinforcement of a concrete frame, from its data provider.
    /// </summary>
    public class DonatilarGroup
    {
        public DonatilarGroup(DonatilarDataProvider provider)
        {
            Provider = provider;
        }

        public DonatilarDataProvider Provider { get; }
    }

    /// <summary>
    /// The reinforcement of a shear wall, from its data provider.
    /// </summary>
    public class DonatilarSWGroup : DonatilarGroup
    {
        public DonatilarSWGroup(DonatilarDataProvider provider) : base(provider)
        {
        }
    }
}
