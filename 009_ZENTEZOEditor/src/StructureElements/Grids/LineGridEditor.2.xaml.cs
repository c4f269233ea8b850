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
            // This cast succeeds only if the array was built as GridLine[]; separate params
            // arguments produce an object[] and throw InvalidCastException.
            var _grids = (GridLine[])objects;
            this.DataContext = objects;
            explorer.ExpandAll();
        }
        public string Header { get; }
    }
}
