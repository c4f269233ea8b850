/*
 * Window whose constructor loads the layout declared in its XAML and does nothing more; this class
 * has no fields.
 */
using SectionDesigner;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.General.ObjectCreater
{
    /// <summary>
    /// Interaction logic for SectionCreater.xaml
    /// </summary>
    public partial class SectionCreater : Window
    {
        public SectionCreater()
        {
            InitializeComponent();

        }
    }
}
