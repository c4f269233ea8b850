namespace ZENTEZO.Structures.Connections.ConnectionParts
{
    /// <summary>
    /// What a part's automatic sizing is to fit its bolts to.
    /// </summary>
    public partial class BoltPartAutoSizerInfo
    {
    }

    public enum EndPartOfsetMode
    {
        Web,
    }
}
