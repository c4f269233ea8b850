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
    public partial class ScaffoldSizeEditor : UserControl
    {
        public ScaffoldSizeEditor()
        {
            InitializeComponent();
        }
        public void SetData(params ScaffoldsH_Eski[] objects)
        {
            // vertical_0 and vertical_1 are both bound to Editor1, while vertical_2 has its own
            // editor.
            EditorService.SetPropertyValue(splitvertical.Editor1, objects, splitvertical.Editor1.math1, nameof(ScaffoldsH_Eski.vertical_0), nameof(ScaffoldsH_Eski.vertical_1));
            EditorService.SetPropertyValue(splitvertical.Editor2, objects, splitvertical.Editor2.math1, nameof(ScaffoldsH_Eski.vertical_2));
            // The length split is bound only while nonuniform is checked. An indeterminate null
            // state matches neither branch, so splitlength keeps its previous visibility.
            if (this.checkbox_nonuniform.IsChecked == true)
            {
                EditorService.SetPropertyValue(splitlength.Editor1, objects, splitlength.Editor1.math1, nameof(ScaffoldsH_Eski.length_normal), nameof(ScaffoldsH_Eski.length_last));
                splitlength.Visibility = Visibility.Visible;
            }
            else if (this.checkbox_nonuniform.IsChecked == false)
            {
                splitlength.Visibility = Visibility.Hidden;
            }
            // The brace flag is bound whatever the nonuniform state is.
            EditorService.SetPropertyValue(checkbox_dikmecaprazhiza, objects, nameof(ScaffoldsH_Eski.editor_brace_dikmedahil));
        }

        public void SetData(params ScaffoldH[] objects)
        {
            // nameof only yields the member name as a string, so these ScaffoldsH_Eski names bind
            // on ScaffoldH only while ScaffoldH has members with the same names.
            EditorService.SetPropertyValue(splitvertical.Editor1, objects, splitvertical.Editor1.math1, nameof(ScaffoldsH_Eski.vertical_0), nameof(ScaffoldsH_Eski.vertical_1));
            EditorService.SetPropertyValue(splitvertical.Editor2, objects, splitvertical.Editor2.math1, nameof(ScaffoldsH_Eski.vertical_2));
            if (this.checkbox_nonuniform.IsChecked == true)
            {
                EditorService.SetPropertyValue(splitlength.Editor1, objects, splitlength.Editor1.math1, nameof(ScaffoldsH_Eski.length_normal), nameof(ScaffoldsH_Eski.length_last));
                splitlength.Visibility = Visibility.Visible;
            }
            else if (this.checkbox_nonuniform.IsChecked == false)
            {
                splitlength.Visibility = Visibility.Hidden;
            }
            // Unlike the older overload, the brace flag here uses ScaffoldH's own property name.
            EditorService.SetPropertyValue(checkbox_dikmecaprazhiza, objects, nameof(ScaffoldH.dikme_brace_included));
        }

        private void Editor1_Changed(PropertyCahngedInfo o)
        {
        }

        private void Editor_max_Changed()
        {
        }
    }
}
