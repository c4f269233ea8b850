/*
 * Editor control registered for ConnectionCF2. It fills the base plate, concrete plate, shear
 * frame and hole editors from the first source object, like the ConnectionCF1 editor. It also
 * hands that connection to the main and short gusset editors.
 */
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Structures.Connections.Foundations;
using System.Linq;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.FoundationConnections
{
    /// <summary>
    /// Interaction logic for FoundationConnection2Editor.xaml
    /// </summary>

    [ZENTEZO.Editor.General.EditorTypeAttribute(typeof(ConnectionCF2))]
    public partial class FoundationConnection2Editor : UserControl , General.IEditorControl
    {
        private ConnectionCF2[] connecions;

        public void SetSource(params object[] objects)
        {
            // An empty argument list makes First throw; any other type leaves every child editor
            // unchanged.
            if (objects.First() is ConnectionCF2 c) 
            {
                editor_baseplate.Data = c.plate;
                editor_concreteplate.Data = c.concreteplate;
                editor_shearframe.Data = c.shear_frame;
                // The main gusset editor and the connecions field share one single-element array.
                // The short editor gets a separate array, so a click in one editor replaces only
                // its own array.
                editor_gussets_main.SetData(this.connecions = new ConnectionCF2[] { c });
                editor_gussets_short.SetData(new ConnectionCF2[] { c });
                editor_cuthole.Data = c.holle;
            }
        }
        public FoundationConnection2Editor()
        {
            InitializeComponent();
            explorer.DataContext = this;

        }

        public string Header => "Foundation";


    }
}
