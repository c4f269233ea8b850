using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Editor.StructureElements.Foundations;
using ZENTEZO.Structures.StructureElements.ShearWalls;
using ZENTEZO.Structures.StructureElements.Walls;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Walls
{
	/// <summary>
	/// Interaction logic for WallsSizeEditor.xaml
	/// </summary>
	public partial class WallsSizeEditor : UserControl
	{
		public WallsSizeEditor()
		{
			InitializeComponent();
		}
		/// <summary>
		/// A null array hides the same-height editor and keeps the previous locations. Otherwise
		/// the box edits whether every wall has one height, and the list shows each wall's ends
		/// in selection order.
		/// </summary>
		public void SetData(Wall2PH[] walls)
		{
			editor_sameheight.Visibility = walls == null ? Visibility.Collapsed : Visibility.Visible;
			if (walls != null)
			{
				editor_sameheight.DataContext = new MultiValueProperty(nameof(Wall2PH.IsEqualHeight), walls);
				editoloc.ItemsSource = walls.Select(x => x.P1 + " - " + x.P2).ToArray();
			}
		}
		/// <summary>
		/// Same rule as the Wall2PH overload, applied to shear walls. Both overloads feed editoloc.
		/// </summary>
		public void SetData(Structures.StructureElements.ShearWalls.ShearWall2PH[] walls)
		{
			editor_sameheight.Visibility = walls == null ? Visibility.Collapsed : Visibility.Visible;
			if (walls != null)
			{
				editor_sameheight.DataContext = new MultiValueProperty(nameof(ShearWall2PH.IsEqualHeight), walls);
				editoloc.ItemsSource = walls.Select(x => x.P1 + " - " + x.P2).ToArray();
			}
		}
	}
}
