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
        /// <summary>
        /// The Grids setter only stores the array, while SetData also rebuilds the DataContext, so
        /// use SetData to change the grids on screen.
        /// </summary>
        public void SetData(GridLine[] grids)
        {
            _grids = grids;
            // The cast holds because GridLine derives from StructureElement; the array reference
            // is reused, not copied.
            this.DataContext = new MultiValueProperty((StructureElement[])grids);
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
