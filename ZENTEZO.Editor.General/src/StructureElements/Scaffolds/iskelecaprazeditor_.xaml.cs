/*
 * Binds the single-brace and create-brace checkboxes to the matching properties of the given
 * scaffolds. Each checkbox's DataContext becomes a MultiValueProperty built from the property name
 * and the whole array, and the checkbox's bindings resolve against it. The two Setdata overloads
 * do the same work for ScaffoldBase and for ScaffoldsH_Eski arrays.
 */
using System.Linq;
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
            InitializeComponent();
        }

        /// <summary>
        /// Whether the scaffolds have braces, and single ones.
        /// </summary>
        public void Setdata(ScaffoldBase[] iskeleler)
        {
            checkbox_tekli.DataContext = new MultiValueProperty(nameof(ScaffoldBase.IsCreateSingleBrace), iskeleler);
            checkbox_createbrace.DataContext = new MultiValueProperty(nameof(ScaffoldBase.IsCreateBrace), iskeleler);
        }
        /// <summary>
        /// Mirrors the ScaffoldBase overload. A later call on either overload overwrites both
        /// DataContexts, so the checkboxes follow only the latest array.
        /// </summary>
        public void Setdata(ScaffoldsH_Eski[] iskeleler)
        {
            checkbox_tekli.DataContext = new MultiValueProperty(nameof(ScaffoldsH_Eski.IsCreateSingleBrace), iskeleler);
            checkbox_createbrace.DataContext = new MultiValueProperty(nameof(ScaffoldsH_Eski.IsCreateBrace), iskeleler);
        }
    }
}
