/*
 * Fills the plate editor with the BracePlate of each pipe truss connection in a selection, in
 * order. Other objects are skipped, an empty selection throws, and a selection without any pipe
 * connection leaves the editor unchanged.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Truses;

namespace ZENTEZO.Editor.Connections.TrussConnections
{
	[EditorType(typeof(TrussConnectionPipe))]
	public partial class TrussConnectionPipeEditor : UserControl, IEditorControl
	{
		public TrussConnectionPipeEditor()
		{
			InitializeComponent();
		}
		public void SetSource(params object[] objects)
		{

			if (objects.Length == 0)
				throw new Exception("object is null");
			var cons = objects.OfType<TrussConnectionPipe>().ToArray();
			if (cons.Length > 0)
				plate_editor.SetData(cons.Select(x => x.BracePlate).ToArray());


		}

		public string Header
		{
			get { return "connextions section"; }
		}
	}
}
