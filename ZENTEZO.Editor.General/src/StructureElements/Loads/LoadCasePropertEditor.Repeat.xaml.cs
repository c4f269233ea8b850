/*
 * Declares LoadCasePropertEditor with a parameterless constructor and a setdata overload for a
 * single LoadCaseStatic. Both bodies are empty here.
 */
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.Usermakros;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using ZENTEZO;
using ZENTEZO.Editor;
using ZENTEZO.Editor.StructureElements.Grids;
using ZENTEZO.Graphics;
using ZENTEZO.Editor.StructureElements.Loads;
using ZENTEZO.Structures.StructureElements;

#pragma warning disable CA1812, CS1591
namespace ZENTEZO.Editor.StructureElements.Loads
{
    /// <summary>
    /// Interaction logic for LoadCasePropertEditor.xaml
    /// </summary>
    public partial class LoadCasePropertEditor : UserControl
    {
        public LoadCasePropertEditor()
        {

        }
        /// <summary>
        /// A call with a LoadCaseStatic array, as LoadCaseEditor makes, resolves to the params
        /// overload instead, so that call never reaches this one.
        /// </summary>
        public void setdata(LoadCaseStatic loadcase)
        {

        }
    }
}
