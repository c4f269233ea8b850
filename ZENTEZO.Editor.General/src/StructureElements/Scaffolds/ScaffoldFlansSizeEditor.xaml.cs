/*
 * Fills the size panel of flange scaffolds by reusing the static ScaffoldSizeEditor.SetSplits with
 * this panel's own split editors and checkbox, then binds the direction checkbox across the given
 * scaffolds.
 */
using System.Linq;
using System.ComponentModel.Design;
using System.Windows;
using System.Windows.Controls;
using System.Security.Cryptography;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.General.Sections;
using ZENTEZO.Structures.StructureGroups.Scaffolds;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.StructureElements.Scaffolds
{
    public partial class ScaffoldFlansSizeEditor : UserControl
    {
        public ScaffoldFlansSizeEditor()
        {
            InitializeComponent();
        }

        public void SetData(params ScaffoldFlans[] objects)
        {
            ScaffoldSizeEditor.SetSplits(this, splitvertical, splitlength, checkbox_nonuniform, objects, objects.Select(o => o.VerticalSplit), objects.Select(o => o.LengthSplit));
            // The property name comes from nameof, so renaming Yondeğiştir is caught at compile
            // time.
            checkbox_yöndeğiştir.DataContext = new MultiValueProperty(nameof(ScaffoldFlans.Yondeğiştir), objects);
        }

        private void Editor1_Changed(PropertyCahngedInfo o)
        {
        }

        private void Editor_max_Changed()
        {
        }
    }
}
