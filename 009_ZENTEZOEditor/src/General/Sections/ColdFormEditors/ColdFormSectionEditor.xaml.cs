using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.General.Sections.ColdFormEditors
{
    /// <summary>
    /// Interaction logic for ColdFormSectionEditor.xaml
    /// </summary>
    public partial class ColdFormSectionEditor : UserControl
    {
        public ColdFormSectionEditor()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Every call builds a new editor instance, replacing the hosted one; only the first
        /// matching value property decides which type.
        /// </summary>
        public void SetData(MultiValueProperty sectionproperty)
        {
            // Expects at least one matching property; only the first one's PassedValue is read.
            string  name = sectionproperty.FindValueProperties("wSN5gX0IkAUT")[0].PassedValue;

            // Seven keys map to four editors: C, lipped C and epsilon C each have two keys, Z has
            // one.
            switch (name)
            {
                case "OEPIszJN":
                    var ci = new ColdFormCEditor();
                    controlcontent.Content = ci;
                    break;
                case "5uOqBI9e3qT":
                    var ccii = new ColdFormLippedCEditor();
                    controlcontent.Content = ccii;
                    break;
                case "10PQaPBf15lDa0":
                    var cei = new ColdFormEpsilonCEditor();
                    controlcontent.Content = cei;
                    break;
                case "glvnCQJPlh9yKfkMu4yx":
                    var ci1 = new ColdFormCEditor();
                    controlcontent.Content = ci1;
                    break;
                case "HOC0n9FJO":
                    var cii1 = new ColdFormLippedCEditor();
                    controlcontent.Content = cii1;
                    break;
                case "jpM1RZbGIZOp":
                    var ce1 = new ColdFormEpsilonCEditor();
                    controlcontent.Content = ce1;
                    break;
                case "9ecrdfumVvy":
                    var ir1 = new ColdFormZEditor();
                    controlcontent.Content = ir1;
                    break;
                // An unmatched name leaves whatever editor an earlier call placed in
                // controlcontent.
                default:
                    break;
            }
            // Set on every call, matched or not; the hosted editor inherits this as its
            // DataContext.
            this.DataContext = sectionproperty;
        }
    }
}
