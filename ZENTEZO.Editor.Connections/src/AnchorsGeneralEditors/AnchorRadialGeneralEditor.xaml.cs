/*
 * Editor for radial anchor bolts, tied to AnchorBoltRadial by the EditorType attribute. Unlike the
 * linear editor, it holds only the anchor editor and one pattern editor, and both get the same
 * cast array.
 */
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
    /// Interaction logic for AnchorRadialGeneralEditor.xaml
    /// </summary>
    [EditorType(typeof(AnchorBoltRadial))]
    public partial class AnchorRadialGeneralEditor : UserControl, IEditorControl
    {

        #region Ctor 
        public AnchorRadialGeneralEditor()
        {
            this.InitializeComponent();
        }

        #endregion
        #region Methods 
        public void SetSource(params object[] objects)
        {
            // Cast throws InvalidCastException if any object is not an AnchorBoltRadial.
            var anchors = objects.Cast<AnchorBoltRadial>().ToArray();
            this.editor_anchor.SetData(anchors);
            // Set before DataContext, so it is in place when the anchors arrive.
            this.editor_pattern2.InstallEditors = true;
            this.editor_pattern2.DataContext = anchors;
        }

        public string Header => null;


        #endregion
    }
}
