// Plain stand-in for the Word COM automation library (Microsoft.Office.Interop.Word), which
// exists only where Word is installed: the application object the document engine starts, its
// documents and their text. There is no Word behind it: a document only keeps the text put in it.
namespace Microsoft.Office.Interop.Word
{
    public class Application
    {
        public bool Visible { get; set; }

        public Documents Documents { get; } = new Documents();
    }

    public class Documents : System.Collections.Generic.List<Document>
    {
        public new Document Add()
        {
            var document = new Document();
            base.Add(document);
            return document;
        }
    }

    public class Document
    {
        public Range Content { get; } = new Range();
    }

    public class Range
    {
        public string Text { get; set; } = "";

        public void InsertAfter(string text) => Text += text;

        public void InsertParagraphAfter() => Text += "\r";
    }
}
