using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Sections;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Parts
{
    public partial class BracePlateStiffenerEditor : UserControl
    {
        public BracePlateStiffenerEditor()
        {
            InitializeComponent();
        }



        /// <summary>
        /// The selected array becomes the DataContext, so every XAML binding in this control reads
        /// from the selection.
        /// </summary>
        public void SetData(BracePlateStiffener[] plates)
        {
            this.DataContext = plates;
        }



       
    }
}
