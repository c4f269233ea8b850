/*
 * Holds the section property for a steel rectangle section. SetData and the Sectionproperty setter
 * only store the value, adding no binding, event or redraw, so this code gives the XAML view
 * nothing.
 */
using ZENTEZO.Structures.FrameSections;
using System.ComponentModel;

using System.Windows;
using System.Windows.Controls;

using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.General.Sections.SingleSectionEditors
{
    /// <summary>
    /// Interaction logic for SteelRectangleEditor.xaml
    /// </summary>
    public partial class SteelRectangleEditor 
    {
        public SteelRectangleEditor()
        {
            InitializeComponent();        
        }

        #region Fields

     
        MultiValueProperty sectionproperty;

        #endregion Fields

        #region Properties

        public MultiValueProperty Sectionproperty
        {
            get { return sectionproperty; }
            set
            {
                sectionproperty = value;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Same effect as setting Sectionproperty; a null value is stored as it is.
        /// </summary>
        public void SetData(MultiValueProperty sectionpropert)
        {
            sectionproperty = sectionpropert;
        }
 

        #endregion Methods
    }
}
