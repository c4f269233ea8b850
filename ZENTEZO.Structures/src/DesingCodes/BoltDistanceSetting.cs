namespace ZENTEZO.Structures.Connections.Connectors.BoltAnchorSizer
{
    /// <summary>
    /// The bolt distance rule of a steel code: the least edge and end distances of a bolt as
    /// multiples of its hole diameter (Eurocode 3 gives 1.2 and 1.1 as new BoltDistanceSetting(1.2f,
    /// 1.1f)).
    /// </summary>
    public class BoltDistanceSetting
    {
        public float EdgeDistanceFactor;

        public float EndDistanceFactor;

        public BoltDistanceSetting(float edgedistancefactor, float enddistancefactor)
        {
            EdgeDistanceFactor = edgedistancefactor;
            EndDistanceFactor = enddistancefactor;
        }
    }
}
