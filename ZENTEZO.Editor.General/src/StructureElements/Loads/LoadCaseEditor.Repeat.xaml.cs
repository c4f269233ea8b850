/*
 * A user control marked as the editor type for LoadCaseStatic load cases; like the grid line
 * editor it implements IEditorControl, so the objects to edit come in through SetSource and its
 * title comes from Header.
 */
using DevExpress.Xpf.Accordion;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.StructureElements.Materials;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Media.TextFormatting;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Markup;

namespace ZENTEZO.Editor.StructureElements.Loads
{
    /// <summary>
    /// LoadCaseEditor.xaml etkileşim mantığı
    /// </summary>
    [EditorType(typeof(LoadCaseStatic))]
    public partial class LoadCaseEditor : UserControl, IEditorControl
    {
        /// <summary>
        /// Always null, so this control gives no title of its own.
        /// </summary>
        public string Header => null;

        public LoadCaseEditor()
        {

        }

        /// <summary>
        /// The params array lets a caller pass one load case, several or none.
        /// </summary>
        public void SetSource(params object[] objects)
        {
        
        }

    }
}
