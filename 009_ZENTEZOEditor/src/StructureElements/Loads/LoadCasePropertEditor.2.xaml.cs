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

        public void setdata(LoadCaseStatic loadcase)
        {
            // Lists every BasicLoadTypeEnum value in the type combo, sorted by underlying value.
            combo_tip.ItemsSource = Enum.GetValues(typeof(Enums.BasicLoadTypeEnum));

        }
    }
}
