/*
 * WPF user control for the two-sided, top-bolted beam-to-column haunch corner, joined to its XAML
 * partial and implementing IEditorControl, with a null Header and a SetSource entry point.
 */
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Editor.Connections.Bolts;

namespace ZENTEZO.Editor.Connections.HaunchConnections
{
    /// <summary>
    /// Kiriş-Kolon köşe birleşime ait tüm bilgilerin girildiği pencerenin kodlarını barındırır.
    /// </summary>
    public partial class BeamColumnHaunchCornerTopBoltedTwoSideEditor : UserControl, IEditorControl
    {
        /// <summary>
        /// Returns null on every read, so this control provides no header text.
        /// </summary>
        public string Header => null;

        public BeamColumnHaunchCornerTopBoltedTwoSideEditor()
        {
            // Loads the XAML so the named elements are created.
            InitializeComponent();
        }

        /// <summary>
        /// Receives any number of objects; none are read, so null or empty input changes nothing.
        /// </summary>
        public void SetSource(params object[] objects)
        {
           
        }
    }
}
