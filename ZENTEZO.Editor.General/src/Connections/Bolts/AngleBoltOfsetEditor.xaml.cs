/*
 * Hosts the angle bolt offset editor, whose controls come entirely from its XAML. The constructor
 * only builds that tree through InitializeComponent.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Bolts
{
    /// <summary>
    /// Interaction logic for AngleBoltOfsetEditor.xaml
    /// </summary>
    public partial class AngleBoltOfsetEditor : UserControl
    {
        public AngleBoltOfsetEditor()
        {
            InitializeComponent();
        }
    }
}
