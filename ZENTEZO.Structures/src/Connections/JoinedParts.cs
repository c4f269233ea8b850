namespace ZENTEZO.Structures.Connections
{
    /// <summary>
    /// The members and parts a connection element joins, as a list its connection fills
    /// (a bolt group's IntersectionParts, a bottom plate's Gussets): Clear empties them, Add
    /// puts the next one in its place.
    /// </summary>
    public class JoinedParts
    {
        readonly System.Action clear;
        readonly System.Action<object> add;

        public JoinedParts(System.Action clear, System.Action<object> add)
        {
            this.clear = clear;
            this.add = add;
        }

        public void Clear() => clear();

        public void Add(object item) => add(item);
    }
}
