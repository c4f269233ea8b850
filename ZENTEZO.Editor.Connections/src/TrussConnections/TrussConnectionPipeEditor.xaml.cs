/*
 * Editor panel registered for TrussConnectionPipe, titled with the Truss Pipe header.
 */
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Editor.Connections.Parts.Gussets;
using ZENTEZO.Geometries;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.Truses;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.Connections.TrussConnections
{
    /// <summary>
    /// TrussConnectionPipeEditor.xaml の相互作用ロジック
    /// </summary>
    [EditorType(typeof(TrussConnectionPipe))]
    public partial class TrussConnectionPipeEditor : UserControl, IEditorControl
    {
        public TrussConnectionPipeEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The objects passed in are not read, so no control here is set from the selection.
        /// </summary>
        public void SetSource(params object[] objects)
        {
        }

        /// <summary>
        /// The header text is looked up for the current UI culture unless Resources.Culture
        /// overrides it.
        /// </summary>
        public string Header => Properties.Resources.Header_Truss_Pipe;
    }
}
