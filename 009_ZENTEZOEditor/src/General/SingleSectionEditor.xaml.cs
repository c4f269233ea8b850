using ZENTEZO.Editor.General.Sections;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Usermakros;
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace ZENTEZO.Editor.General
{
    /// <summary>
    /// Interaction logic for SingleSectionEditor.xaml
    /// </summary>
    public partial class SingleSectionEditor : UserControl
    {

        public SingleSectionEditor()
        {
            InitializeComponent();
        }
        #region DependIncy
        private void
         Button_Click(object o, RoutedEventArgs s)
        {
            // Mirrors the section template held by the bound MultiGeometricsSection.
            SectionProperty.GetValue<SectionDesigner.MultiGeometricsSection>().FrameMirrorHorizontal();
        }

        public void SetData(MultiValueProperty sectionproperty)
        {
            SectionProperty = sectionproperty;

        }

        private void handlechnages(PropertyCahngedInfo o)
        {
            // Reads FrameTemplateName by reflection. The type must expose a public instance
            // property with that name, or GetProperty returns null. A null name still produces
            // "Tip: ".
            var name = typeof(SectionDesigner.MultiGeometricsSection).GetProperty("FrameTemplateName").GetValue(SectionProperty.GetValue<SectionDesigner.MultiGeometricsSection>());
            label.Text = "Tip: " + name;
        }

        private void userControl_GotKeyboardFocus(object o, KeyboardFocusChangedEventArgs s)
        {
        }

        public MultiValueProperty SectionProperty
        {
            set
            {


                // DataContext must be set before handlechnages, because the handler reads
                // SectionProperty back from it.
                this.DataContext = value;
                handlechnages();
                // The popup button gets the same property explicitly rather than relying on
                // inheritance.
                popupbutton.DataContext = value;
            }
            get
            {
                return this.DataContext as MultiValueProperty;
            }
        }

        private void handlechnages()
        {
            // The argument is not used by that overload, so null is passed.
            handlechnages(null);
        }

        private SectionDesigner.AnalysisSection getsection()
        {
            // Null when the section is not an AnalysisSection.
            return SectionProperty.GetValue<SectionDesigner.MultiGeometricsSection>() as SectionDesigner.AnalysisSection;
        }
        #endregion
    }
}
