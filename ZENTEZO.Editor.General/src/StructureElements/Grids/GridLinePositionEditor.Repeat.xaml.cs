/*
 * Part of a user control for grid line positions; it holds the grid lines it works on in a single
 * field, and the Grids property returns that field.
 */
using DevExpress.Xpf.Editors;
using FeMesher;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Markup;
#pragma warning disable CA1812, CS1591
namespace ZENTEZO.Editor.StructureElements.Grids
{
    /// <summary>
    /// Interaction logic for GridLinePositionEditor.xaml
    /// </summary>
    public partial class GridLinePositionEditor : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Null unless assigned; it is the only state this part of the control keeps.
        /// </summary>
        GridLine[] _grids;

        /// <summary>
        /// LineGridEditor.xaml creates this control as editor_position, and that needs this public
        /// parameterless constructor.
        /// </summary>
        public GridLinePositionEditor()
        {
        }

        public GridLine[] Grids
        {
            // Returns the held array itself rather than a copy, so changes made through the result
            // reach the grid lines this control holds.
            get => _grids;
            set
            {

            }

        }

        public void SetData(GridLine[] grids)
        {

        }
        private void OnGridPropertyChanged(PropertyCahngedInfo info)
        {

        }

        private void OnFirstButtonClick(object sender, RoutedEventArgs e)
        {

        }

        private void OnSecondButtonClick(object sender, RoutedEventArgs e)
        {

        }
    }
}
