/*
 * Editor panel registered for ColumnSplice1 under the Column Splice header; its SetSource keeps no
 * data from the selection and fills no control.
 */
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Geometries;
using ZENTEZO.Checks.Welds;
using ZENTEZO.CrossSections;
using ZENTEZO.Utility;
using ZENTEZO.Section;
using ZENTEZO.Sections;
using ZENTEZO.Steels;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Welds;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Structures.Columns;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ColumnSplices;

namespace ZENTEZO.Editor.Connections.ColumnSplices
{
    /// <summary>
    /// ColumnSpliceConnectionEditor.xaml の相互作用ロジック
    /// </summary>
    [EditorType(typeof(ColumnSplice1))]
    public partial class ColumnSpliceConnectionEditor : UserControl, IEditorControl
    {
        public ColumnSpliceConnectionEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds one slot per object passed to the last SetSource call.
        /// </summary>
        ColumnSplice1[] connecions;

        public void SetSource(params object[] objects)
        {
            // Every passed object gets a slot, whatever its type, and the slots are left null
            // here; an empty call gives an empty array.
            connecions = new ColumnSplice1[objects.Length];
        }

        public string Header => Properties.Resources.Header_ColumnSplice;
    }
}
