/*
 * WPF user control that lists welds by adding one WeldEditor per weld to the stackpanel element
 * from its XAML.
 */
using ZENTEZO.Structures.Connections.Connectors.Welds;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Welds
{
    /// <summary>
    /// Interaction logic for WeldListEditor.xaml
    /// </summary>
    public partial class WeldListEditor : UserControl
    {
        public WeldListEditor()
        {
            InitializeComponent();
        }

        public void SetData(Weld[] welds)
        {
            // Each call only appends, so earlier editors stay in the panel; a null array throws
            // when the loop enumerates it.
            foreach (var item in welds)
            {
                WeldEditor editor = new WeldEditor();
                // Each child editor gets a one-element array holding just its own weld.
                editor.SetData(new Weld[] { item });
                stackpanel.Children.Add(editor);

            }

        }
    }
}
