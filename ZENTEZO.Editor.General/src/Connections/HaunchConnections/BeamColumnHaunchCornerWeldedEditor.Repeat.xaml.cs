/*
 * WPF user control for the welded beam-to-column haunch corner, paired with its XAML partial and
 * implementing IEditorControl; the constructor loads the markup and SetSource receives source
 * objects.
 */
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlates;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionDatas;
using ZENTEZO.Editor.Connections.Parts;

namespace ZENTEZO.Editor.Connections.HaunchConnections
{
    /// <summary>
    /// Kiriş-Kolon köşe birleşime ait tüm bilgilerin editlendiği pencerenin kodlarını barındırır.
    /// </summary>
    public partial class BeamColumnHaunchCornerWeldedEditor : UserControl, IEditorControl
    {
        /// <summary>
        /// The expression body yields null on every read, so no title is supplied.
        /// </summary>
        public string Header => null;

        public BeamColumnHaunchCornerWeldedEditor()
        {
            // Creates the visual elements declared in XAML; this must happen before they are used.
            InitializeComponent();
        }

        /// <summary>
        /// The arguments are not read, so any count of objects, including zero, gives the same
        /// result.
        /// </summary>
        public void SetSource(params object[] objects)
        {
          
        }
    }
}
