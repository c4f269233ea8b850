using ZENTEZO.Structures.StructureGroups.BraceGroups;
using System.Windows.Controls;
using System.Collections.Generic;

namespace ZENTEZO.Editor.StructureElements.BeamGroups.BraceEditors
{
    /// <summary>
    /// Interaction logic for BraceTypeEditor.xaml
    /// </summary>
    public partial class BraceTypeEditor : UserControl
    {
        public BraceTypeEditor()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Code-behind for a WPF control whose SetData-style call fills a type combo box with a
        /// fixed list.
        /// </summary>
        public void Setdata(BraceGroup[] braces)
        {
          
                // A fresh list is assigned on each call, always with three values in this order:
                // Short, Diagonal, Depressed.
                combo_type.ItemsSource = new List<BraceGroupType>() { BraceGroupType.Short, BraceGroupType.Diagonal, BraceGroupType.Depressed };
        }
    }
}
