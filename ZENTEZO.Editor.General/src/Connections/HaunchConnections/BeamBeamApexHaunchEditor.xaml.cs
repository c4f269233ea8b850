/*
 * WPF user control for the beam-to-beam apex haunch, joined to its XAML partial and implementing
 * IEditorControl. Construction loads the markup, Header returns null and SetSource takes the
 * objects to edit.
 */
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlates;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionDatas;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Structures.Bolts;
using ZENTEZO.Editor.Connections.Bolts;

namespace ZENTEZO.Editor.Connections.HaunchConnections
{
    /// <summary>
    /// Kiriş-kiriş apex birleşime ait tüm bilgilerin editlendiği pencerenin kodlarını barındırır.
    /// </summary>
    public partial class BeamBeamApexHaunchEditor : UserControl, IEditorControl
    {
		/// <summary>
		/// The expression body returns null on every read, so this editor supplies no header text.
		/// </summary>
		public string Header => null;

		public BeamBeamApexHaunchEditor()
        {
            // Loads the control's XAML; nothing declared in the markup exists before this call.
            InitializeComponent();
        }

        /// <summary>
        /// The body ignores its arguments, so an empty array or null has no effect.
        /// </summary>
        public void SetSource(params object[] objects)
        {
           
        }
    }
}
