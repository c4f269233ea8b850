using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Usermakros;

using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// PartSizeModeEditor.xaml için etkileşim mantığı
    /// </summary>
    public partial class PartSizeModeEditor : UserControl
    {
        public PartSizeModeEditor()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Takes any Part array, so other editors can pass their own part arrays directly, as the
        /// purlin angle editor does. Null leaves the checkbox unchanged.
        /// </summary>
        public void SetData(Part[] parts)
        {

            if (parts == null)
                return;

            // The parts take their size from their bolts (auto size).
            checkbox.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<Part, bool>(parts, x => x.IsPartSizableFromBolt).ToBinding());
        }
    }
}
