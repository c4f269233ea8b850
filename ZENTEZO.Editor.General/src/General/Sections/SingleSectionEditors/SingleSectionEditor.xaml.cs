/*
 * Shows the name of one section by passing the section property on to the embedded text editor.
 * SetData stores the property first, so Sectionproperty returns the value from the last call.
 */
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
        /// Stores the value and shows the section's name.
        /// </summary>
        public  void SetData(MultiValueProperty sectionpropert)
        {
            sectionproperty = sectionpropert;
            // The same object is passed on, so the text editor and this editor share one property.
            texteditor.SetData(sectionpropert);
        }

        #endregion Methods

    }
}
