/*
 * Binds the batten detail panel's six text boxes and its weld check box to settings shared by an
 * array of batten groups. Each setting gets its own binding, which Bind builds from the setting's
 * property name and the parent objects to refresh.
 */
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Structures.Details;

using ZENTEZO.Structures.Usermakros;
namespace ZENTEZO.Editor.Connections.Detailseditor
{
    /// <summary>
    /// Interaction logic for BattenDeteilEditor.xaml
    /// </summary>
    public partial class BattenDeteilEditor : UserControl
    {
        public BattenDeteilEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each field edits that setting of every batten group; the parents are refreshed when one
        /// changes.
        /// </summary>
        public void SetData(GroupBattenSetting[] battens, object[] objectparent)
        {
            // Property names come from nameof, so renaming a GroupBattenSetting property breaks
            // the build here instead of leaving a binding to a name that no longer exists.
            Bind(textbox_startendofset, TextBox.TextProperty, battens, nameof(GroupBattenSetting.BaslangıçOfset), objectparent);
            Bind(text_aralık, TextBox.TextProperty, battens, nameof(GroupBattenSetting.Distance), objectparent);
            Bind(text_plateb, TextBox.TextProperty, battens, nameof(GroupBattenSetting.PlateB), objectparent);
            Bind(text_kalınlık, TextBox.TextProperty, battens, nameof(GroupBattenSetting.PlateThickness), objectparent);
            Bind(text_ofset, TextBox.TextProperty, battens, nameof(GroupBattenSetting.HOfset), objectparent);
            Bind(text_weldkalınlık, TextBox.TextProperty, battens, nameof(GroupBattenSetting.WeldThicknes), objectparent);
            // The weld flag goes to the check box's IsChecked. It is the only setting here that is
            // not bound to a text box's Text.
            Bind(check_weldmax, CheckBox.IsCheckedProperty, battens, nameof(GroupBattenSetting.IsMaxWeld), objectparent);
        }

        /// <summary>
        /// Wraps the named property of all the given settings in one MultiValueProperty that
        /// carries the parents to refresh. The binding it produces is set on the given dependency
        /// property of the control, replacing any binding already there.
        /// </summary>
        static void Bind(FrameworkElement control, DependencyProperty property, GroupBattenSetting[] battens, string name, object[] objectparent)
        {
            control.SetBinding(property, new MultiValueProperty(name, battens) { UserdefaultValue = true, ParentObjectForRefresh = objectparent }.ToBinding());
        }
    }
}
