/*
 * Editor control registered for ConnectionCF1 through EditorTypeAttribute. SetSource passes the
 * base plate, concrete plate, shear frame and hole of the first source object to four child
 * editors, and the header reads "Foundation".
 */
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Structures.Connections.Foundations;
using System.Linq;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.FoundationConnections
{
    /// <summary>
    /// Interaction logic for FoundationConnection1Editor.xaml
    /// </summary>

    [ZENTEZO.Editor.General.EditorTypeAttribute(typeof(ConnectionCF1))]
    public partial class FoundationConnection1Editor : UserControl, General.IEditorControl
    {
        private ConnectionCF1[] connecions;

        public void SetSource(params object[] objects)
        {
            // Only the first object is used. An empty array makes First throw, and a
            // non-ConnectionCF1 leaves the child editors as they were.
            if (objects.First() is ConnectionCF1 c)
            {
                editor_baseplate.Data = c.plate;
                editor_concreteplate.Data = c.concreteplate;
                editor_shearframe.Data = c.shear_frame;        
                editor_cuthole.Data = c.holle;
            }
        }
        public FoundationConnection1Editor()
        {
            InitializeComponent();
            // The explorer's bindings resolve against this control, so members such as Header can
            // be reached from XAML.
            explorer.DataContext = this;

        }

        public string Header => "Foundation";



    }
}
