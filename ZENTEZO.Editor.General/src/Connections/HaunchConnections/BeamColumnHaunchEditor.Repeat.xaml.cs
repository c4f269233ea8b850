/*
 * WPF user control for the beam-to-column haunch, built from its XAML partial and implementing
 * IEditorControl. Construction loads the markup, Header supplies null and SetSource receives the
 * objects to edit.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Editor.Connections.Bolts;
using ZENTEZO.Editor.Connections.Parts;

namespace ZENTEZO.Editor.Connections.HaunchConnections
{
    /// <summary>
    /// Kiriş-Kolon köşe birleşime ait tüm bilgilerin editlendiği pencerenin kodlarını barındırır.
    /// </summary>
    public partial class BeamColumnHaunchEditor : UserControl, IEditorControl
    {
		/// <summary>
		/// Always null, so no header text comes from this editor.
		/// </summary>
		public string Header => null;

		public BeamColumnHaunchEditor()
        {
            // Loads the XAML markup so its named elements exist.
            InitializeComponent();
        }

		/// <summary>
		/// With params, a call may pass no objects at all; the body reads none of those given.
		/// </summary>
		public void SetSource(params object[] objects)
		{
          
        }
    }
}
