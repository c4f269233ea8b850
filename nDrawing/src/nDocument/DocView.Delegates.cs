namespace nDocument
{
    public partial class DocView
    {
        /// <summary>
        /// Raised when a link in the shown document is clicked.
        /// </summary>
        public delegate void linkpresseddelegate(object sender, DocObject.LinkInfo Link);
        /// <summary>
        /// Raised when the viewer moves to another document.
        /// </summary>
        public delegate void changingdocumentdelegate(object sender, DocBase NewDoc);
        /// <summary>
        /// Raised while a document is rendered, with the pages done so far.
        /// </summary>
        public delegate void renderdocumentprocessdelegete(object sender, int Done, int Total);
    }

    public partial class DocBase
    {
        public delegate void ConvertingDelegate(object sender, int Done, int Total);
    }
}
