using ZENTEZO.Structures.FrameSections.ColdForm;
using ZENTEZO.Structures.Usermakros;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.General.Sections.ColdFormEditors
{
    /// <summary>
    /// Interaction logic for ColdFormSectionEditor.xaml
    /// </summary>
    public partial class ColdFormSectionEditor : UserControl
    {
        public ColdFormSectionEditor()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Every call builds a new editor instance, replacing the hosted one; the kind of the
        /// objects' first section decides which.
        /// </summary>
        public void SetData(MultiValueProperty sectionproperty)
        {
            // C, lipped C and epsilon C and Z sections each have their editor, which lists the
            // section's sizes.
            switch (sectionproperty.GetValue<ColdFormSection>())
            {
                case ChannelColdForm _:
                    var c = new ColdFormCEditor();
                    c.SetData(sectionproperty);
                    controlcontent.Content = c;
                    break;
                case LippedChannelColdForm _:
                case LippedChannelColdForm2 _:
                    var lipped = new ColdFormLippedCEditor();
                    lipped.SetData(sectionproperty);
                    controlcontent.Content = lipped;
                    break;
                case EpsilonChannelColdForm _:
                    var epsilon = new ColdFormEpsilonCEditor();
                    epsilon.SetData(sectionproperty);
                    controlcontent.Content = epsilon;
                    break;
                case ZColdForm _:
                    var z = new ColdFormZEditor();
                    z.SetData(sectionproperty);
                    controlcontent.Content = z;
                    break;
                // An unmatched kind leaves whatever editor an earlier call placed in
                // controlcontent.
                default:
                    break;
            }
            // Set on every call, matched or not; the hosted editor inherits this as its
            // DataContext.
            this.DataContext = sectionproperty;
        }

        /// <summary>
        /// Lists the objects' section's sizes (the named properties of its kind that it has) in
        /// the panel, one box a size; a size entered is given to a copy of the section, whose
        /// outline and values are worked out again, and the copy to every object.
        /// </summary>
        internal static void ShowDimensions(Panel panel, MultiValueProperty sectionproperty, params string[] names)
        {
            panel.Children.Clear();
            var section = sectionproperty?.GetValue<ColdFormSection>();
            if (section == null) return;
            foreach (var name in names)
            {
                var property = section.GetType().GetProperty(name);
                if (property == null) continue;
                var box = new TextBox { Text = ((float)property.GetValue(section)).ToString(CultureInfo.CurrentCulture) };
                box.LostFocus += (s, e) =>
                {
                    if (!float.TryParse(box.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out var value) || value <= 0 || value == (float)property.GetValue(section)) return;
                    var changed = (ColdFormSection)section.CreateCopy();
                    property.SetValue(changed, value);
                    changed.UpdateSection();
                    sectionproperty.Value = changed;
                    section = changed;
                };
                var row = new DockPanel();
                row.Children.Add(new Label { Content = name, Width = 80 });
                row.Children.Add(box);
                panel.Children.Add(row);
            }
        }
    }
}
