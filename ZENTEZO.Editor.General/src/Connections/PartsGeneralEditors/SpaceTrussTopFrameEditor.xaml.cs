/*
 * WPF user control for top frame part properties, linked to FrameTopFramePart by the EditorType
 * attribute and implementing IEditorControl.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    /// <summary>
    /// Üst profillerin özellik düzenlemesinin yapıldığı penceredir
    /// </summary>
    [EditorType(typeof(FrameTopFramePart))]
    public partial class SpaceTrussTopFrameEditor : UserControl, IEditorControl
    {
        /// <summary>
        /// A get-only auto-property that the constructor does not assign, so it keeps its default,
        /// null.
        /// </summary>
        public string Header { get; }

        public SpaceTrussTopFrameEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The objects passed are not read, whatever their number.
        /// </summary>
        public void SetSource(params object[] objects)
        {
          
        }
    }
}
