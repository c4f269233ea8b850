/*
 * User control whose constructor only loads the layout declared in its XAML; this class has no
 * fields, handlers or data entry point, so whatever it shows comes from the markup.
 */
using ZENTEZO.Geometry;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using ZENTEZO.Editor.General.Sections.ColdFormEditors;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Structures;
using ZENTEZO.Structures.FrameSections.SingleSections;
using System.Windows;
using System.Windows.Shapes;
using System.IO;
using Path = System.IO.Path;

namespace ZENTEZO.Editor.General.SectionEditors
{
    /// <summary>
    /// Interaction logic for SectionEditor.xaml
    /// </summary>
    public partial class SectionEditor : UserControl
    {
        public SectionEditor()
        {
            // Creates the elements declared in the XAML; they cannot be reached before this runs.
            InitializeComponent();
        }
       

    }
}
