/*
 * Stores a nullable stiffener visibility and pushes it into comboBox1's Tag and DataContext, so
 * that the combo's bindings re-read it.
 */
using ZENTEZO.Structures;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.General
{
    /// <summary>
    /// Interaction logic for StiffenersVisibiltyEditor.xaml
    /// </summary>
    public partial class StiffenersVisibiltyEditor : UserControl
    {
        public StiffenersVisibiltyEditor()
        {
            this.InitializeComponent();
        }

        bool? _StiffenerVisibility;
        public bool? StiffenerVisibility
        {
            set
            {
                _StiffenerVisibility = value;
                
                // The getter returns the stored field, not this Tag, so nothing in the combo
                // changes what StiffenerVisibility reports.
                comboBox1.Tag = value;

                comboBox1.DataContext = value;
                comboBox1.SelectedIndex = comboBox1.SelectedIndex;
                comboBox1.UpdateLayout();

            }
            get
            {
                return _StiffenerVisibility;
            }
        }
    }
}
