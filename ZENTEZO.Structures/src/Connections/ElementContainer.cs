/*
 * A partial class pairing a ConnectionElement with the elements it depends on. Element and
 * DependedElements are auto-properties that callers set; tip reads default(Tip), and SetPriority
 * returns true.
 */
using ZENTEZO.Structures.Connections;

namespace ZENTEZO.Structures.Connections

{
    public partial class ElementContainer
    {
        public ElementContainer(ConnectionElement el)
        {
        }

        public ConnectionElement Element { get; set; }

        private Tip tipvalue;
        public Tip tip
        {
            get { return default(Tip); }
            set { }
        }
        public ConnectionElement[] DependedElements { get; set; }
        public bool SetPriority()
        {
            return true;
        }
        private void SetTip()
        {

        }
    }
}
