/*
 * Edits the end points of a set of grid lines through four boxes. SetData stores the array and
 * gives each box its own MultiValueProperty over that same array, each keyed on one coordinate
 * name (X1, Y1, X2 or Y2). One selection therefore drives all four boxes.
 */
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Grids
{
    public partial class GridLinePositionEditor : UserControl
    {
        GridLine[] _grids;
        public GridLine[] Grids
        {
            get => _grids;
            set => _grids = value;
        }
        public GridLinePositionEditor()
        {
            InitializeComponent();
        }
        public void SetData(GridLine[] grids)
        {
            // Kept so that Grids returns the same array the boxes are bound to.
            _grids = grids;
            // The boxes edit the end points of every grid line.
            box_x1.DataContext = new MultiValueProperty(nameof(GridLine.X1), grids);
            box_y1.DataContext = new MultiValueProperty(nameof(GridLine.Y1), grids);
            box_x2.DataContext = new MultiValueProperty(nameof(GridLine.X2), grids);
            box_y2.DataContext = new MultiValueProperty(nameof(GridLine.Y2), grids);
        }


        void OnCoordinateChanged(PropertyCahngedInfo o)
        {
        }
        private void point1manuel_Checked(object o, RoutedEventArgs s)
        {
        }
        private void point2manuel_Checked(object o, RoutedEventArgs s)
        {
        }
    }

}
