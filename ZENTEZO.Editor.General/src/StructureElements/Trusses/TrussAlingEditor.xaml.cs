/*
 * Edits the start or end alignment of a set of trusses through one combo box. SetData records
 * which end is edited, stores the trusses and fills the combo with every TrussAlingType value. The
 * combo shows a value only when all trusses agree. A selection writes the chosen alignment back to
 * every stored truss at that end.
 */
using System.Linq;
using System;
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
		public void SetData(Structures.StructureGroups.Truses.Truss[] truss,bool isstart)
		{
			// IsStart is set even for a null array, so a later selection writes to the end chosen
			// here.
			IsStart = isstart;
			// A null array hides the combo but keeps the previously stored trusses.
			combo.Visibility = truss == null ? Visibility.Collapsed : Visibility.Visible;
			if (truss != null)
			{
				Truss = truss;
				combo.ItemsSource = Enum.GetValues(typeof(TrussAlingType));
				// A value is shown only when every truss has the same alignment at this end.
				var alings = truss.Select(x => isstart ? x.StartAling : x.EndAling).Distinct().ToArray();
				// For example, three trusses aligned A, A and B give two distinct values, so the
				// combo shows no selection.
				combo.SelectedItem = alings.Length == 1 ? (object)alings[0] : null;
			}
		}
		public ZENTEZO.Structures.StructureGroups.Truses.Truss[] Truss
		{
			get { return _Truss; }
			set { _Truss = value; }
		}
		/// <summary>
		/// True when the editor edits the start alignment, false for the end.
		/// </summary>
		public bool IsStart
        {
            get { return _IsStart; }
            set { _IsStart = value; }
        }
        public MultiValueProperty AlingTypeProperty
		{
			// A new MultiValueProperty is built on each read, naming StartAling or EndAling
			// according to IsStart; it is null when no trusses are stored.
			get { return Truss == null ? null : new MultiValueProperty(IsStart ? nameof(Structures.StructureGroups.Truses.Truss.StartAling) : nameof(Structures.StructureGroups.Truses.Truss.EndAling), Truss); }
			set { }


        }

		private void combo_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Returns when no trusses are stored or the selection is not a TrussAlingType,
			// including a cleared (null) selection, so clearing the combo changes no truss.
			if (Truss == null || !(combo.SelectedItem is TrussAlingType aling))
				return;
			foreach (var truss in Truss)
			{
				if (IsStart)
					truss.StartAling = aling;
				else
					truss.EndAling = aling;
			}
		}
    }
}
