using System.Windows;
using System.Windows.Controls;

using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;


namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// Interaction logic for PurlinAngleBasePlateEditor.xaml
    /// </summary>
    public partial class PurlinAngleBasePlateEditor : UserControl
    {
        public PurlinAngleBasePlateEditor()
        {
            // Creates the textbox_b1, textbox_b2, textbox_h1, textbox_t and
            // checkbox_changedirection fields, which are null before this call.
            InitializeComponent();
        }
        /// <summary>
        /// Each field edits that value of every plate: widths B and Bara, length L, thickness and
        /// whether the plate turns to the other side.
        /// </summary>
        public void SetData(Structures.Connections.ConnectionParts.Others.PurlinAngleBasePlate[] cleats)
        {
            textbox_b1.SetBinding(TextBox.TextProperty, this.GetPropertyValue<Structures.Connections.ConnectionParts.Others.PurlinAngleBasePlate, float>(cleats, c => c.B).ToBinding());
            textbox_b2.SetBinding(TextBox.TextProperty, this.GetPropertyValue<Structures.Connections.ConnectionParts.Others.PurlinAngleBasePlate, float>(cleats, c => c.Bara).ToBinding());
            textbox_h1.SetBinding(TextBox.TextProperty, this.GetPropertyValue<Structures.Connections.ConnectionParts.Others.PurlinAngleBasePlate, float>(cleats, c => c.L).ToBinding());
            textbox_t.SetBinding(TextBox.TextProperty, this.GetPropertyValue<Structures.Connections.ConnectionParts.Others.PurlinAngleBasePlate, float>(cleats, c => c.Thickness).ToBinding());
            checkbox_changedirection.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<Structures.Connections.ConnectionParts.Others.PurlinAngleBasePlate, bool>(cleats, c => c.IsChangePosition).ToBinding());
        }
    }
}
