/*
 * Passes one space-truss array to the child editors splitu and splitv through their Setdata, in
 * that order.
 */
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureGroups.SpaceTrusses;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Editor.General;

namespace ZENTEZO.Editor.StructureElements.SpaceTrusses
{
    /// <summary>
    /// SpaceTrussSplitEditor.xaml etkileşim mantığı
    /// </summary>
    public partial class SpaceTrussSplitEditor : UserControl
    {
        public SpaceTrussSplitEditor()
        {
            InitializeComponent();
        }

        public void setdata(SpaceTruss[] spacetrusses)
        {
            // Both children receive the same array reference.
            splitu.Setdata(spacetrusses);
            splitv.Setdata(spacetrusses);
        }
    }


}
