using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;

namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// Interaction logic for EndPartOfsetTypeEditor.xaml
    /// </summary>
    public partial class EndPartOfsetTypeEditor : UserControl
    {
        public EndPartOfsetTypeEditor()
        {
            // Creates combobox from the XAML. The field is null until this call returns.
            InitializeComponent();
        }

        public void SetData(object[] paretobjects, string partofsetproperty)
        {
        }
    }
}
