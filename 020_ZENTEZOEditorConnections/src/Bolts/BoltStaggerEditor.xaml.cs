using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;

namespace ZENTEZO.Editor.Connections.Bolts
{
    /// <summary>
    /// Interaction logic for BoltStaggerEditor.xaml
    /// </summary>
    public partial class BoltStaggerEditor : UserControl
    {
        public BoltStaggerEditor()
        {
            InitializeComponent();
        }



        

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

        }

        public void SetData(BoltLinear[] bolts)
        {

        }

   
    }
}
