namespace ZENTEZO.Structures
{
    public partial class NodeSt
    {
        /// <summary>
        /// The smart-copy infos of the members that end at the node.
        /// </summary>
        internal System.Collections.Generic.List<Tools.Akıllıkopyalama.FrameGenomInfo> GenomInfo { get; } = new System.Collections.Generic.List<Tools.Akıllıkopyalama.FrameGenomInfo>();
    }
}
