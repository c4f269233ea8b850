/*
 * Acts as the editor tagged for LoadCaseStatic objects. SetSource keeps only the load cases in the
 * selection and passes them as an array to the property sub-editor.
 */
using System.Linq;
using DevExpress.Xpf.Accordion;
using ZENTEZO.Editor.General;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Loads
{
    [EditorType(typeof(LoadCaseStatic))]
    /// <summary>
    /// Interaction logic for LoadCaseEditor.xaml
    /// </summary>
    public partial class LoadCaseEditor : UserControl, IEditorControl
    {
        public LoadCaseEditor()
        {

            InitializeComponent();
        }

        public string Header { get; }


        public void SetSource(params object[] objects)
        {
            var cases = objects.OfType<LoadCaseStatic>().ToArray();
            // With no load cases, setdata is not called and the sub-editor keeps whatever it
            // showed before.
            if (cases.Length > 0)
                editor_property.setdata(cases);
        }
    }
}
