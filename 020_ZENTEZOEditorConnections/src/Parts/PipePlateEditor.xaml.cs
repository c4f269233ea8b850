using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Parts
{
    public partial class PipePlateEditor : UserControl
    {
        public PipePlateEditor()
        {
            InitializeComponent();
        }



        /// <summary>
        /// The selected array itself is the DataContext for the XAML bindings.
        /// </summary>
        public void SetData(PipeBracePlate[] plates)
        {
            this.DataContext = plates;
        }



        
    }
}
