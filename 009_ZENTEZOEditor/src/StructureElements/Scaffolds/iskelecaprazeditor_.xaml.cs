using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureGroups.Scaffolds;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Editor.General;

namespace ZENTEZO.Editor.StructureElements.Scaffolds
{
    /// <summary>
    /// iskelecaprazeditorü.xaml etkileşim mantığı
    /// </summary>
    public partial class iskelecaprazeditorü : UserControl
    {
        public iskelecaprazeditorü()
        {
            // Setdata writes to checkbox_tekli and checkbox_createbrace, so it must run after this
            // call.
            InitializeComponent();
        }

        /// <summary>
        /// Both overloads clear the two check boxes for every selection, whatever scaffolds are
        /// passed.
        /// </summary>
        public void Setdata(ScaffoldBase[] iskeleler)
        {
            checkbox_tekli.IsChecked = false;
            checkbox_createbrace.IsChecked = false;
        }
        public void Setdata(ScaffoldsH_Eski[] iskeleler)
        {
            checkbox_tekli.IsChecked = false;
            checkbox_createbrace.IsChecked = false;
        }
    }
}
