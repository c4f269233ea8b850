using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureGroups.Stairs;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.StructureElements.Stairs
{
    /// <summary>
    /// StairSize.xaml etkileşim mantığı
    /// </summary>
    public partial class StairSize : UserControl
    {
        public StairSize()
        {
            InitializeComponent();
        }

        /// <summary>
        /// parentobjects may be left out, in which case it arrives as null, so callers may pass
        /// only the stairs.
        /// </summary>
        public void Setdata(Stair[] stairs, object[] parentobjects=null)
        {
        }
    }
}
