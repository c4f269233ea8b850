/*
 * Acts as the editor tagged for GridLine objects. SetSource reduces the selection to its grid
 * lines, passes that one array to the name and position sub-editors, and then expands every group
 * of the explorer.
 */
using System.Linq;
using DevExpress.Xpf.Accordion;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.StructureElements.Loads;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Grids;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Grids
{
    [EditorType(typeof(GridLine))]
    public partial class LineGridEditor : UserControl, IEditorControl
    {
        public LineGridEditor()
        {
            InitializeComponent();
        }
        public void SetSource(params object[] objects)
        {
            // Objects of other types are dropped. An empty result is still passed to both
            // sub-editors.
            var _grids = objects.OfType<GridLine>().ToArray();
            editor_name.SetData(_grids);
            editor_position.SetData(_grids);
            // The DataContext is the unfiltered selection, not the grid array.
            this.DataContext = objects;
            explorer.ExpandAll();
        }
        public string Header { get; }
    }
}
