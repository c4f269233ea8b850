/*
 * Window whose constructor only loads its XAML-declared layout; this class keeps no state and
 * defines no handlers.
 */
using ZENTEZO.Structures.FrameSections.GroupSections;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.General.ObjectCreater
{
    /// <summary>
    /// Interaction logic for GroupSectionCreater.xaml
    /// </summary>
    public partial class GroupSectionCreater : Window
    {
        public GroupSectionCreater()
        {
            InitializeComponent();

        }
    }
}
