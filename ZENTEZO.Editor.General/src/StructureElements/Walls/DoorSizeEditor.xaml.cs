/*
 * Binds the height box to H of all the given doors through one MultiValueProperty; the array is
 * not checked for null.
 */
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Structures.StructureElements.Walls;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Walls
{
    public partial class DoorSizeEditor : UserControl
    {
        public DoorSizeEditor()
        {
            InitializeComponent();
        }
        public void SetData(Door[] walls)
        {
            box_h.DataContext = new MultiValueProperty(nameof(Door.H), walls);
        }
    }
}
