using ZENTEZO.Structures.FrameSections.ColdForm;
using ZENTEZO.Structures.Usermakros;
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
            // C, lipped C and epsilon C and Z sections each have their editor.
            switch (sectionproperty.GetValue<ColdFormSection>())
            {
                case ChannelColdForm _:
                    controlcontent.Content = new ColdFormCEditor();
                    break;
                case LippedChannelColdForm _:
                case LippedChannelColdForm2 _:
                    controlcontent.Content = new ColdFormLippedCEditor();
                    break;
                case EpsilonChannelColdForm _:
                    controlcontent.Content = new ColdFormEpsilonCEditor();
                    break;
                case ZColdForm _:
                    controlcontent.Content = new ColdFormZEditor();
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
    }
}
