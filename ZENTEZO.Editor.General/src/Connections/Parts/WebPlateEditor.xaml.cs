using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// Interaction logic for WebPlateEditor.xaml
    /// </summary>
    public partial class WebPlateEditor : UserControl
    {
        public WebPlateEditor()
        {
            InitializeComponent();
            // Each box copies its state to the other on both Checked and Unchecked, so the two
            // always match. The copied value equals the current one, so no further event fires and
            // the handlers do not loop.
            editor_checkleft.Checked += delegate (object o, RoutedEventArgs s) { editor_checkright.IsChecked = editor_checkleft.IsChecked.Value; };
            editor_checkright.Checked += delegate (object o, RoutedEventArgs s) { editor_checkleft.IsChecked = editor_checkright.IsChecked.Value; };
            editor_checkleft.Unchecked += delegate (object o, RoutedEventArgs s) { editor_checkright.IsChecked = editor_checkleft.IsChecked.Value; };
            editor_checkright.Unchecked += delegate (object o, RoutedEventArgs s) { editor_checkleft.IsChecked = editor_checkright.IsChecked.Value; };
        }

        public void SetData(WebPlate[] webplatesleft, WebPlate[] webplatesright)
        {
            // webplatesleft must hold at least one plate. Whether the user keeps its first plate (IsEnableUserOptional)
            // sets both boxes.
            editor_checkleft.IsChecked = webplatesleft[0].IsEnableUserOptional;
            editor_checkright.IsChecked = webplatesleft[0].IsEnableUserOptional;
        }

        /// <summary>
        /// One web plate shown on both sides.
        /// </summary>
        public void SetSource(params WebPlate[] webplates)
        {
            SetData(webplates, webplates);
        }
    }
}
