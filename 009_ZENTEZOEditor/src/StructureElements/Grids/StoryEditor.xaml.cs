using DevExpress.Xpf.Accordion;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Grids
{
    [EditorType(typeof(Story))]
    public partial class StoryEditor : UserControl, IEditorControl
    {
        public StoryEditor()
        {
            InitializeComponent();
        }
        public void SetSource(params object[] objects)
        {
            // Succeeds only for an array built as Story[]; separate params arguments yield an
            // object[] and the cast throws.
            var _story = (Story[])objects;
            this.DataContext = objects;
            explorer.ExpandAll();

            // The explorer gets a MultiValueProperty over the stories instead of the raw array it
            // inherits from the control.
            explorer.DataContext = new MultiValueProperty(_story);
        }
        public string Header { get; }
    }
}
