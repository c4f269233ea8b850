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
        /// The selected array itself is the DataContext for the XAML bindings.
        /// </summary>
        public void SetData(PartPlatePlateEdgeRectanglePlate[] plates)
        {
            this.DataContext = plates;
        }




    }
}
