using System;
using System.Linq;
using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Truses;

namespace ZENTEZO.Editor.Connections.TrussConnections
{
	[EditorType(typeof(TrussConnectionTwoSide))]
	public partial class TrussConnectionTwoSideEditor : UserControl, IEditorControl
	{
		public TrussConnectionTwoSideEditor()
		{
			InitializeComponent();
		}
		public void SetSource(params object[] objects)
		{

			// An empty selection throws; a null array fails earlier on Length.
			if (objects.Length == 0)
				throw new Exception("object is null");
			if (objects is TrussConnectionTwoSide[])
			{
				var cons = objects as TrussConnectionTwoSide[];
				// Feeds the two-sided gusset editor declared in the XAML, one plate per
				// connection.
				plate_editor.SetSource(cons.Select(x => x.GussetPlate).ToArray());
			}


		}

		public string Header
		{
			get { return "connextions section"; }
		}
	}
}
