using System.Windows;
using System.Windows.Controls;

using ZENTEZO.Editor.General;

using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    #region FramePart
    /// <summary>
    /// Interaction logic for GussetPlatePlateEditor.xaml
    /// </summary>
    [EditorType(typeof(PartGussetPlatePlate))]
    public partial class GussetPlatePlateEditor : UserControl, IEditorControl
    {
        /// <summary>
        /// Title for this panel, which the EditorType attribute registers for PartGussetPlatePlate
        /// parts.
        /// </summary>
        public string Header { get => "Kütükleme Levhası Kayıt"; }
        public GussetPlatePlateEditor ()
        {
            // Builds the thickness, material, size, offset and chamfer fields declared in the
            // XAML.
            InitializeComponent ();
        }
        public void SetSource (params object[] objects)
        {
        }

       
    }
    #endregion
}
