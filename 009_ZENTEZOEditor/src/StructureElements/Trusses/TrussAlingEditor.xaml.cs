using ZENTEZO.Structures.StructureGroups.Truses;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Trusses
{
	/// <summary>
	/// Interaction logic for TrussAlingEditor.xaml
	/// </summary>
	public partial class TrussAlingEditor : UserControl
	{
		private ZENTEZO.Structures.StructureGroups.Truses.Truss[] _Truss;
		private bool _IsStart;
		public TrussAlingEditor()
		{
			InitializeComponent();
		}
		/// <summary>
		/// The start flag is stored before the null check, so it is kept even when the combo is
		/// hidden. A null array leaves Truss at its previous value.
		/// </summary>
		public void SetData(Structures.StructureGroups.Truses.Truss[] truss,bool isstart)
		{
			IsStart = isstart;
			combo.Visibility = truss == null ? Visibility.Collapsed : Visibility.Visible;
			if (truss != null)
			{
				Truss = truss;
			}
		}
		public ZENTEZO.Structures.StructureGroups.Truses.Truss[] Truss
		{
			get { return _Truss; }
			set { _Truss = value; }
		}
		/// <summary>
		/// Reads true whatever is set. The assigned value is kept only in _IsStart.
		/// </summary>
		public bool IsStart
        {
            get { return true; }
            set { _IsStart = value; }
        }
        public MultiValueProperty AlingTypeProperty
		{
			get { return null; }
			set { }


        }
    }
}
