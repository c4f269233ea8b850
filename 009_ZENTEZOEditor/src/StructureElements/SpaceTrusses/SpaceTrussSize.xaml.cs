using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureGroups.SpaceTrusses;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.StructureElements.SpaceTrusses
{
    /// <summary>
    /// SpaceTrussSize.xaml etkileşim mantığı
    /// </summary>
    public partial class SpaceTrussSize : UserControl
    {
        public SpaceTrussSize()
        {
            InitializeComponent();
        }

        public void setdata(SpaceTruss[] spacetrusses)
        {

        }
    }
}
