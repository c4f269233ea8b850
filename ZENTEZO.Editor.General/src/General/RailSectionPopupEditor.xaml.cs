/*
 * Hosts the popup rail section editor's markup; construction only loads its XAML through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace ZENTEZO.Editor.General
{
    /// <summary>
    /// Interaction logic for RailSectionPopupEditor.xaml
    /// </summary>
    public partial class RailSectionPopupEditor : UserControl
    {
        public RailSectionPopupEditor()
        {
            this.InitializeComponent();
        }
    }
}
