/*
 * Binds two check boxes to two properties of the same parent objects, with each property given by
 * name as a binding path.
 */
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace ZENTEZO.Editor.Connections.Parts
{
    public partial class DoublePartVisibltyEditor : UserControl
    {

        public DoublePartVisibltyEditor()
        {
            InitializeComponent();
        }



        public void setda(object[] parentobjects,string property1,string property2)
        {

          
            this.checkbox1.DataContext = parentobjects;
            // The path is looked up by WPF against the DataContext set just above; a name that
            // does not resolve leaves the box without a value, and WPF logs a binding error
            // without throwing.
            this.checkbox1.SetBinding(CheckBox.IsCheckedProperty, new Binding(property1));

            this.checkbox2.DataContext = parentobjects;
            this.checkbox2.SetBinding(CheckBox.IsCheckedProperty, new Binding(property2));
        }

        private void Pro1_PropertyChangedsingle(PropertyCahngedInfo info)
        {
        }







    }
}
