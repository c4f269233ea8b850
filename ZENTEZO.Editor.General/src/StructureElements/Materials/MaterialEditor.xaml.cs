/*
 * Acts as the editor tagged for FrameMaterial objects. SetSource reduces the selection to its
 * FrameMaterial items and passes the resulting array to the inner editor's setdata. Header always
 * returns null.
 */
using DevExpress.Xpf.Accordion;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.StructureElements.Materials;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.Usermakros;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.TextFormatting;
using System.Windows.Markup;

namespace ZENTEZO.Editor.StructureElements.Materials
{
    /// <summary>
    /// MaterialEditor.xaml etkileşim mantığı
    /// </summary>
    [EditorType(typeof(FrameMaterial))]
    public partial class MaterialEditor : UserControl, IEditorControl
    {
        public string Header => null;

        public MaterialEditor()
        {
            InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
            // Calls the Enumerable methods in static form. Other object types are dropped, and an
            // empty array is still passed on, whereas LoadCaseEditor skips empty sets.
            editor.setdata(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.OfType<FrameMaterial>(objects)));
        }

    }

}
