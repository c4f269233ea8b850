/*
 * Declares the GridInfoEditor user control with a grid line array, a Grids property and a SetData
 * method. Every body in this part is empty, including the constructor, the Grids setter and
 * SetData.
 */
using DevExpress.Xpf.Accordion;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.StructureElements;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using ZENTEZO.Structures;
using ZENTEZO.Editor.StructureElements.Loads;
using ZENTEZO.Editor.StructureElements.Grids;
using FeMesher;
using ZENTEZO.Graphics;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Markup;
#pragma warning disable CS1591
namespace ZENTEZO.Editor.StructureElements.Grids
{
    /// <summary>
    /// Interaction logic for GridInfoEditor.xaml
    /// </summary>
    public partial class GridInfoEditor : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Backing store that the Grids getter returns.
        /// </summary>
        private GridLine[] _grids;

        public GridInfoEditor()
        {

        }

        public GridLine[] Grids
        {
            get => _grids;
            set
            {

            }
        }

        /// <summary>
        /// Receives the grid lines to show. Its body is empty in this part.
        /// </summary>
        public void SetData(GridLine[] grids)
        {

        }
    }
}
