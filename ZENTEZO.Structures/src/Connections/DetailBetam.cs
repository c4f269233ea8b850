namespace ZENTEZO.Structures.Connections
{
    /// <summary>
    /// A connection detail under design, with the α factor its design pass applies.
    /// </summary>
    public abstract class DetailBetam
    {
        protected DetailBetam(DetailBase detail)
        {
            Detail = detail;
        }

        public DetailBase Detail { get; }

        public float Alpha { get; set; }
    }
}
