/*
 * Hosts the bolt stagger editor laid out in its XAML. The constructor builds that tree, and
 * SetData is its entry point for an array of linear bolt rows.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using System.Windows;
using System.Windows.Controls;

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


        private void userControl_Loaded(object _, RoutedEventArgs eventArgs)
        {

        }

        public void SetData(BoltLinear[] bolts)
        {
        }
    }
}
