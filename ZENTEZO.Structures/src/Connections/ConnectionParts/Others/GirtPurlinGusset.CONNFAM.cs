namespace ZENTEZO.Structures.Connections.ConnectionParts.Others
{
    // Members the purlin connections use on their gussets.
    public partial class GirtPurlinGusset
    {
        /// <summary>
        /// A gusset of the given connection; small when the purlin is small for the main frame.
        /// </summary>
        public GirtPurlinGusset(DetailBase connection, bool ispurlinsmall) : this()
        {
            ParentConnection = connection;
            IsPurlinSmall = ispurlinsmall;
        }

        public bool IsPurlinSmall { get; set; }

        public double TotalLength { get; set; }
    }
}
