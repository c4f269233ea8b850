/*
 * Declares a control whose constructor only loads its XAML layout; the class adds no data handling
 * or behaviour of its own.
 */
using ZENTEZO.Editor;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;

using ZENTEZO.Structures.Shapes;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;

namespace ZENTEZO.Editor.Connections.Bolts
{
    /// <summary>
    /// Interaction logic for BolyAngleOfsetEditor.xaml
    /// </summary>
    public partial class AngleBoltOfsetEditor : UserControl
    {
        public AngleBoltOfsetEditor()
        {
            InitializeComponent();
        }




    }
}
