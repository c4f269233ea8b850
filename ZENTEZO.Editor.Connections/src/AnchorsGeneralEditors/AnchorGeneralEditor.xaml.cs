/*
 * Editor for linear anchor bolts, tied to AnchorBoltLinear by the EditorType attribute. SetSource
 * casts the selection once and gives that one array to the anchor editor, two pattern editors and
 * the delete control, so they all work on the same selected anchors.
 */
using ZENTEZO.Editor.Connections.Anchors;
using ZENTEZO.Editor.Connections.Bolts;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.AnchorsGeneralEditors
{
    /// <summary>
    /// Interaction logic for AnchorGeneralEditor.xaml
    /// </summary>
    [EditorType(typeof(AnchorBoltLinear))]
    public partial class AnchorGeneralEditor : UserControl, IEditorControl
    {

        #region Ctor 
        public AnchorGeneralEditor()
        {
            this.InitializeComponent();
        }

        #endregion
        #region Methods 
        public void SetSource(params object[] objects)
        {
            // Cast throws InvalidCastException if any object is not an AnchorBoltLinear; a call
            // with no objects yields an empty array.
            var anchors = objects.Cast<AnchorBoltLinear>().ToArray();
            this.editor_anchor.SetData(anchors);
            // InstallEditors is set before DataContext, so it is already in place when each
            // pattern editor receives the anchors.
            this.editor_pattern1.InstallEditors = true;
            this.editor_pattern1.DataContext = anchors;
            this.editor_pattern2.InstallEditors = true;
            this.editor_pattern2.DataContext = anchors;
            this.editor_delete.DataContext = anchors;
        }

        public string Header => null;


        #endregion
    }
}
