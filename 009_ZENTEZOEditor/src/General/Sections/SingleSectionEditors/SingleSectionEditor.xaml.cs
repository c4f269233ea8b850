using SectionDesigner;
using System.Windows.Controls;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.General.Sections.SingleSectionEditors
{
    /// <summary>
    /// Interaction logic for SingleSectionEditor.xaml
    /// </summary>
    public partial class SingleSectionEditor 
    {
        public SingleSectionEditor()
        {
            InitializeComponent();
        }

        #region Methods


        MultiValueProperty sectionproperty;

        public MultiValueProperty Sectionproperty
        {
            get { return sectionproperty; }
            set
            {
                sectionproperty = value;
            }
        }

        /// <summary>
        /// Only stores the value, which has the same effect as setting Sectionproperty. Nothing is
        /// bound or subscribed, and null is accepted.
        /// </summary>
        public  void SetData(MultiValueProperty sectionpropert)
        {
            sectionproperty = sectionpropert;
        }

        #endregion Methods

    }
}
