/*
 * Edits a brace alignment setting with a combo box bound to a MultiValueProperty over the selected
 * braces. The boolean overload picks which alignment property is edited and passes it to the
 * property overload. That overload fills the combo from BraceFrameAlingType, then arms the
 * selection handler that writes choices back.
 */
using System.Linq;
using System;
using ZENTEZO.Structures.StructureGroups.BeamGroup;
using ZENTEZO.Structures.StructureGroups.BraceGroups;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.BeamGroups.BraceEditors
{
    public partial class BraceFramePlaneAlingment : UserControl
    {
        public BraceFramePlaneAlingment()
        {
            InitializeComponent();
        }
        public void SetData(BraceGroup[] braces, bool isortadikme = false)
        {
            // isortadikme selects MidBraceFrameAling over BraceFrameAling, and MultiValueProperty
            // reads and writes that named property on each brace.
            SetData(new MultiValueProperty(isortadikme ? nameof(BraceGroup.MidBraceFrameAling) : nameof(BraceGroup.BraceFrameAling), braces));
        }

        MultiValueProperty property;

        /// <summary>
        /// Shows the alignment the edited objects share (none when they differ); a choice is
        /// written to all of them.
        /// </summary>
        public void SetData(MultiValueProperty propertymainplanealing)
        {
            // Cleared first so that SelectionChanged events raised while the items and selection
            // are reset find no property and write nothing back. The property is set again only at
            // the end.
            property = null;
            combo_framealingment.ItemsSource = Enum.GetValues(typeof(BraceFrameAlingType));
            var values = propertymainplanealing.getvalues().Distinct().ToArray();
            // Distinct collapses equal values. Two braces with the same alignment give one entry,
            // which is selected; two different alignments give two entries, and the combo shows no
            // selection.
            combo_framealingment.SelectedItem = values.Length == 1 ? values[0] : null;
            property = propertymainplanealing;
        }

        private void combo_framealingment_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A null selection never overwrites the braces' value.
            if (property != null && combo_framealingment.SelectedItem != null)
                property.Value = combo_framealingment.SelectedItem;
        }
    }
    public class BraceFrameAlingOptionSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            return null;

        }
    }

}
