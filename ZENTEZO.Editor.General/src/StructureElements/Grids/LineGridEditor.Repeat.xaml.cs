/*
 * A user control marked as the editor type for GridLine objects, implementing IEditorControl so
 * that the objects to edit come in through SetSource and its title comes from Header.
 */
using DevExpress.Xpf.Accordion;
using DevExpress.Xpf.Editors;
using FeMesher;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.Usermakros;
using System.Text.Json;
using System.Windows;
using System.Windows.Controls;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Markup;

#pragma warning disable CS1591

namespace ZENTEZO.Editor.StructureElements.Grids
{
    /// <summary>
    /// LineGridEditor.xaml etkileşim mantığı
    /// </summary>
    [EditorType(typeof(GridLine))]
    public partial class LineGridEditor : System.Windows.Controls.UserControl, IEditorControl
    {


        public LineGridEditor()
        {
        }



        /// <summary>
        /// The params array lets a caller pass one grid line, several or none.
        /// </summary>
        public void SetSource(params object[] objects)
        {

        }

        /// <summary>
        /// Always null, so this control gives no title of its own.
        /// </summary>
        public string Header => null;
    }


}
