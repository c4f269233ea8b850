/*
 * Declares STElemenetLoadEditor with a constructor, a SetData method that takes structure
 * elements, and an Elements property. The method bodies in this part are empty.
 */
using FeMesher;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Accordion;
using ZENTEZO.Editor.StructureElements.Grids;
using ZENTEZO.Editor.StructureElements.Loads;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Markup;
#pragma warning disable CA1812, CS1591

namespace ZENTEZO.Editor.StructureElements.Loads
{
    /// <summary>
    /// Interaction logic for STElemenetLoadEditor.xaml
    /// </summary>
    public partial class STElemenetLoadEditor : System.Windows.Controls.UserControl
    {

        public STElemenetLoadEditor()
        {
        }

        public void SetData(StructureElement[] elements)
        {

        }

        /// <summary>
        /// Holds the array passed to the last non-empty SetData call in the other part, although
        /// the panel only reads the first element.
        /// </summary>
        public StructureElement[] Elements { get; set; }
    }

}
