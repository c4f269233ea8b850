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
            InitializeComponent();
        }
        public void SetData(GridLine[] grids)
        {
            _grids = grids;
            // The cast relies on GridLine deriving from StructureElement; array covariance keeps
            // the same grid objects, not copies.
            this.DataContext = new MultiValueProperty((StructureElement[])grids);
        }
    }

}
