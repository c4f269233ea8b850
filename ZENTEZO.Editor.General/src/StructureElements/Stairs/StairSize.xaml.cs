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
            // Each box shows whether the stairs have their L1 (L2) part and turns it on or off on
            // all of them; the parent objects are refreshed after an edit.
            checkbox_l1.SetBinding(CheckBox.IsCheckedProperty, new System.Windows.Data.Binding("Value") { Source = new MultiValueProperty(nameof(Stair.L1Visible), stairs) { UserdefaultValue = true, ParentObjectForRefresh = parentobjects }, Mode = System.Windows.Data.BindingMode.TwoWay });
            chechkbox_l2.SetBinding(CheckBox.IsCheckedProperty, new System.Windows.Data.Binding("Value") { Source = new MultiValueProperty(nameof(Stair.L2Visible), stairs) { UserdefaultValue = true, ParentObjectForRefresh = parentobjects }, Mode = System.Windows.Data.BindingMode.TwoWay });
        }
    }
}
