using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Structures.Details;
using System.Linq;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Detailseditor
{
    /// <summary>
    /// Interaction logic for ShearStudDetail.xaml
    /// </summary>
    public partial class ShearStudDetail : UserControl , General.IEditorControl
    {
        public void SetSource(params object[] objects)
        {
            // Only the first object is edited; an empty array throws from First().
            if (objects.First() is ShearStudSetting c)
            {
                // The weld editor receives a new WeldSymbol built from the stud setting's weld.
                this.editor_weld.Data = new Structures.WeldSymbol(c.weld);
              
            }
        }
        public ShearStudDetail()
        {
            InitializeComponent();
         
        }

        public string Header => "Foundation Details";
    }
}
