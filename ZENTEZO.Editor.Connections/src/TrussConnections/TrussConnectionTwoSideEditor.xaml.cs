/*
 * Editor panel registered for TrussConnectionTwoSide; it has the same shape as the plain truss
 * editor and shows the same Truss header.
 */
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Editor.Connections.Parts.Gussets;
using ZENTEZO.Geometries;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Truses;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.Connections.TrussConnections
{
    /// <summary>
    /// TrussConnectionTwoSideEditor.xaml の相互作用ロジック
    /// </summary>
    [EditorType(typeof(TrussConnectionTwoSide))]
    public partial class TrussConnectionTwoSideEditor : UserControl, IEditorControl
    {
        public TrussConnectionTwoSideEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A call with any selection, empty or not, changes nothing in the panel.
        /// </summary>
        public void SetSource(params object[] objects)
        {

        }

        /// <summary>
        /// Header_Truss is looked up again each time the property is read.
        /// </summary>
        public string Header => Properties.Resources.Header_Truss;
    }
}
