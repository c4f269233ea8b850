/*
 * Editors for stiffener and batten details. StiffenerDetailEditor takes exactly one
 * FrameStiffenerDetail and binds its distances, offsets and create-first/last flags through
 * GetPropertyValue over a one-element array. It then passes the detail's stiffeners, side
 * visibility, split info and welds to child editors. BattenPlateDetailEditor only sets a single
 * GroupFrameBattens as its DataContext.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Details;
using ZENTEZO.Editor.Connections.Cuts;

namespace ZENTEZO.Editor.Connections.Detailseditor
{
    /// <summary>
    /// StiffenerDetailEditor.xaml etkileşim mantığı
    /// </summary>
    [EditorType(typeof(FrameStiffenerDetail))]
    public partial class StiffenerDetailEditor : UserControl, IEditorControl
    {
        public StiffenerDetailEditor()
        {
            InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
            if (objects.Length == 1)
            {
                // The 'as' cast yields null for any other type, and the next lines dereference
                // detail, so a non-FrameStiffenerDetail throws.
                FrameStiffenerDetail detail = objects[0] as FrameStiffenerDetail;
                DataContext = detail;
                // GetPropertyValue takes an array, so the single detail is wrapped in a
                // one-element array to reuse the multi-object binding helper.
                var details = new[] { detail };
                textbox_startfullofset.SetBinding(TextBox.TextProperty, this.GetPropertyValue<FrameStiffenerDetail, float>(details, o => o.StartDistance).ToBinding());
                textbox_endfullofset.SetBinding(TextBox.TextProperty, this.GetPropertyValue<FrameStiffenerDetail, float>(details, o => o.EndDistance).ToBinding());
                textbox_startofset.SetBinding(TextBox.TextProperty, this.GetPropertyValue<FrameStiffenerDetail, float>(details, o => o.StartOfset).ToBinding());
                textbox_endofset.SetBinding(TextBox.TextProperty, this.GetPropertyValue<FrameStiffenerDetail, float>(details, o => o.EndOfset).ToBinding());
                checkbox_createfirst.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<FrameStiffenerDetail, bool>(details, o => o.IsCreatetFirst).ToBinding());
                checkbox_createlast.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<FrameStiffenerDetail, bool>(details, o => o.IsCreatetLast).ToBinding());
                // The stiffener editor gets the detail's stiffeners, the visibility editor its two
                // sides, the split editor the split of its frame.
                editor_stiffeners.setdata(detail.Stiffeners);
                // This editor gets the raw objects array and two property names rather than the
                // detail itself. The names come from nameof so they stay in step with the
                // properties.
                editor_partvisiblty.setda(objects, nameof(detail.IsLeftVisible), nameof(detail.IsRightVisible));
                // The split editor gets a source only when the detail has both a parent frame and
                // split info; otherwise it keeps its previous source.
                if (detail.ParentFrame != null && detail.SplitInfo != null)
                    editor_split.SetSource(new[] { detail.SplitInfo }, objects);
                // OfType keeps only the Weld entries of Welds and drops any other kind and any
                // nulls before the weld editor receives them.
                editor_weld.SetData(detail.Welds.OfType<Structures.Connections.Connectors.Welds.Weld>().ToArray());
            }
        }

        public string Header => "Stiffener Editor";
    }

    [EditorType(typeof(GroupFrameBattens))]
    public partial class BattenPlateDetailEditor : UserControl, IEditorControl
    {
        public BattenPlateDetailEditor()
        {
            InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
            if (objects.Length == 1)
            {
                // This is null when the object is of another type. Only the DataContext is set
                // here, so nothing dereferences it.
                GroupFrameBattens plate = objects[0] as GroupFrameBattens;
                DataContext = plate;

            }
        }

        public string Header => "Batten Editor";
    }
}
