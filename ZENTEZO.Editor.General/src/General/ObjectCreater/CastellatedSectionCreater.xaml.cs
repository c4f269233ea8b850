/*
 * Window whose constructor only loads the layout defined in its XAML; the class holds no further
 * state or logic of its own.
 */
using ZENTEZO.Structures.FrameSections.SingleSections;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.General.ObjectCreater
{
    /// <summary>
    /// Interaction logic for CastellatedSectionCreater.xaml
    /// </summary>
    public partial class CastellatedSectionCreater : Window
    {
        public CastellatedSectionCreater()
        {
            // Builds the visual tree declared in the XAML, so named elements exist only after this
            // call.
            InitializeComponent();

        }
    }
}
