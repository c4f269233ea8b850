/*
 * Binds a name box to a set of grid lines. SetData keeps the array and makes the control's
 * DataContext a MultiValueProperty keyed on GridName over that array, so the XAML bindings see one
 * value for the whole selection.
 */
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Grids
{
    public partial class GridInfoEditor : UserControl
    {
        GridLine[] _grids;
        public GridLine[] Grids
        {
            get => _grids;
            set => _grids = value;
        }
        public GridInfoEditor()
        {
            // Builds the XAML children so that SetData has bindings to feed.
            InitializeComponent();
        }
        public void SetData(GridLine[] grids)
        {
            _grids = grids;
            // The box edits the name of every grid line.
            this.DataContext = new MultiValueProperty(nameof(GridLine.GridName), grids);
        }
    }

}
