namespace ZENTEZO.Structures.DesingCodes
{
    // The steel codes (Ec3Designer, TsSteelGKT, TsSteelYDKT) say at construction whether they design
    // for the earthquake combinations; all of them pass false ("Statik Tasarım").
    public abstract partial class SteelCodeBase
    {
        /// <summary>
        /// The code designs members for the earthquake combinations rather than the static ones.
        /// </summary>
        public bool IsEarthquakeDesign { get; }

        public SteelCodeBase(Structure yapı, CodeGroup group, bool isearthquakedesign)
            : this(yapı, group)
        {
            IsEarthquakeDesign = isearthquakedesign;
        }
    }
}
