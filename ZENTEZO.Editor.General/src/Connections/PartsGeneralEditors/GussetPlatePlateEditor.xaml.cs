/*
 * WPF user control for a single gusset plate part, paired with its XAML partial. The EditorType
 * attribute ties it to PartGussetPlatePlate; construction loads the markup and SetSource takes
 * source objects.
 */
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    /// <summary>
    /// Tek bizli plaka parçası özellikleri girişi için kullanılan arayüz
    /// </summary>
    
    [EditorType(typeof(PartGussetPlatePlate))]
    public partial class GussetPlatePlateEditor : UserControl, IEditorControl
    {
        /// <summary>
        /// Always null, so this editor gives no header.
        /// </summary>
        public string Header => null;

        public GussetPlatePlateEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// None of the objects passed are read, whatever their number.
        /// </summary>
        public void SetSource(params object[] objects)
        {
          
        }
    }
}
