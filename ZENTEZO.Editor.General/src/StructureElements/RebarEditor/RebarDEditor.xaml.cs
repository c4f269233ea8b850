using ZENTEZO.Structures;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.Usermakros;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

#pragma warning disable CA1812, CS1591

namespace ZENTEZO.Editor.StructureElements.RebarEditor
{
    /// <summary>
    /// Interaction logic for RebarDEditor.xaml
    /// </summary>
    public partial class RebarDEditor : UserControl
    {
    }
}
