/*
 * Fills the plate editor with one BracePlate per two-side truss connection found in the selection.
 * An empty selection throws, and if none of the objects is such a connection, SetData is not
 * called at all.
 */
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

			if (objects.Length == 0)
				throw new Exception("object is null");
			var cons = objects.OfType<TrussConnectionTwoSide>().ToArray();
			if (cons.Length > 0)
				plate_editor.SetData(cons.Select(x => x.BracePlate).ToArray());


		}

		public string Header
		{
			get { return "connextions section"; }
		}
	}
}
