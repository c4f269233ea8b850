using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.Foundations;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.FoundationConnections
{
    /// <summary>
    /// Columns-Base Plate 5 Bolts-Splicing joint(Moment Connection)'a ait tüm bilgilerin editlendiği pencerenin kodlarını barındırır.
    /// </summary>
    
    public partial class BasePlateGussetEditor : UserControl
    {
        ConnectionCF2[] iw;

        /// <summary>
        /// The signature matches RoutedEventHandler, so this method can be attached to a routed
        /// event from the XAML.
        /// </summary>
        private void OnMainVisibleChanged(object o, RoutedEventArgs s)
        {
           
        }
    }
}
