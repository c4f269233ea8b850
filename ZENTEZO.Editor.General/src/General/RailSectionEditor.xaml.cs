/*
 * Hosts the rail section editor's markup; the constructor only loads its XAML through
 * InitializeComponent, and no other logic is defined here.
 */
using SectionDesigner;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.General
{
    /// <summary>
    /// Interaction logic for RailSectionEditor.xaml
    /// </summary>
    public partial class RailSectionEditor : UserControl
    {
        public RailSectionEditor()
        {
            this.InitializeComponent();

        }
      

    }
}
