using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Parts
{
    public partial class PartPlateEdgeRectanglePlateEditor : UserControl
    {
        public PartPlateEdgeRectanglePlateEditor()
        {
            InitializeComponent();
        }



        /// <summary>
        /// Each box shows the plates' value and writes an edit to all of them.
        /// </summary>
        public void SetData(PartPlatePlateEdgeRectanglePlate[] plates)
        {
            this.DataContext = plates;
            if (plates == null || plates.Length == 0)
                return;
            // Thickness, height and the top and bottom offsets of every plate.
            editor_t.SetBinding(TextBox.TextProperty, this.GetPropertyValue<PartPlatePlateEdgeRectanglePlate, float>(plates, p => p.Thickness).ToBinding());
            editor_h.SetBinding(TextBox.TextProperty, this.GetPropertyValue<PartPlatePlateEdgeRectanglePlate, float>(plates, p => p.H).ToBinding());
            editor_h1.SetBinding(TextBox.TextProperty, this.GetPropertyValue<PartPlatePlateEdgeRectanglePlate, float>(plates, p => p.HofsetTop).ToBinding());
            editor_h2.SetBinding(TextBox.TextProperty, this.GetPropertyValue<PartPlatePlateEdgeRectanglePlate, float>(plates, p => p.HofsetBottom).ToBinding());
        }




    }
}
