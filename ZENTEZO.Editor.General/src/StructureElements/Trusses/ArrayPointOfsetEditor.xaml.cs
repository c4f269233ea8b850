/*
 * Binds one enable checkbox, one offset box and one first-offset checkbox to the same trusses. The
 * caller passes the Truss property names, so one control can serve several offset pairs.
 */
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Structures.StructureGroups.Truses;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Trusses
{
    /// <summary>
    /// Interaction logic for ArrayPointOfsetEditor.xaml
    /// </summary>
    public partial class ArrayPointOfsetEditor : UserControl
    {
        public ArrayPointOfsetEditor()
        {
            InitializeComponent();
        }

        public void setdata(Truss[] makaslar,string isenableproperty,string ofsetproperty,string isfirstofsetenable)
        {
            checkbox_enable.DataContext = new MultiValueProperty(isenableproperty, makaslar);
            textbox_ofset.DataContext = new MultiValueProperty(ofsetproperty, makaslar);
            checkbox_first.DataContext = new MultiValueProperty(isfirstofsetenable, makaslar);
        }
    }
}
