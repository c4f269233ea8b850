namespace ZENTEZO.Structures.Connections
{
    // Part numbering of the connections that number the parts they create.
    public abstract partial class Connection
    {
        private int lastpartnumber;

        /// <summary>
        /// The number of the next part the connection creates (1 for the first).
        /// </summary>
        protected int GetNextPartNumber()
        {
            return ++lastpartnumber;
        }
    }

    public abstract partial class ConnectionElement
    {
        /// <summary>
        /// Number of the element within its connection.
        /// </summary>
        public int PartNumber { get; set; }
    }
}
