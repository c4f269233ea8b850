using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Editor.General;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using System;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Loads
{
    /// <summary>
    /// Interaction logic for LoadCasePropertEditor.xaml
    /// </summary>
    public partial class LoadCasePropertEditor : UserControl
    {
        public LoadCasePropertEditor()
        {
            InitializeComponent();
        }

        public void setdata(params LoadCaseStatic[] loadcase)
        {
            // Lists every kind of load case in the type combo and shows the cases' own kind.
            combo_tip.BindEnum(new MultiValueProperty(nameof(LoadCaseStatic.CaseType), loadcase));
            box_name.DataContext = new MultiValueProperty(nameof(LoadCaseStatic.Name), loadcase);
        }
    }
}
