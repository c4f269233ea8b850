/*
 * Editor control registered for Story objects: SetSource makes the whole input the control's data
 * context, expands the explorer, and binds the label and height boxes to multi-value properties
 * over the stories.
 */
using System.Linq;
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
            // Inputs that are not Story are dropped here only, so with no stories both boxes get a
            // MultiValueProperty over an empty array.
            var _story = objects.OfType<Story>().ToArray();
            this.DataContext = objects;
            explorer.ExpandAll();

            // The boxes edit the label and height of every story.
            box_label.DataContext = new MultiValueProperty(nameof(Story.StoryLabel), _story);
            box_height.DataContext = new MultiValueProperty(nameof(Story.StoryHeight), _story);
        }
        public string Header { get; }
    }
}
