using ZENTEZO.Structures.FrameSections;
using SectionDesigner;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.General.Sections.CompoundSections
{
    /// <summary>
    /// Interaction logic for DoubleAngleCompoundEditor.xaml
    /// </summary>
    public partial class DoubleAngleCompoundEditor : UserControl
    {
        public DoubleAngleCompoundEditor()
        {
            InitializeComponent();
        }

        MultiValueProperty sections;

        public MultiValueProperty Sections
        {
            get { return sections; }
            set
            {
                sections = value;
            }
        }

        /// <summary>
        /// Only assigns Sections. Spaceproperty is set separately, and neither value is bound to
        /// controls here.
        /// </summary>
        public void SetData(MultiValueProperty sectionproperty)
        {
            Sections = sectionproperty;

        }

        MultiValueProperty spaceproperty;

        public MultiValueProperty Spaceproperty
        {
            get { return spaceproperty; }
            set
            {
                spaceproperty = value;
            }
        }
    }
}
