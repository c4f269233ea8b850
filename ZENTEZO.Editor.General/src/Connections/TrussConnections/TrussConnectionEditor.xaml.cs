/*
 * Fills the gusset plate editor from the plain and bolted truss connections in a selection. Other
 * objects are ignored, and an empty selection throws.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Truses;

namespace ZENTEZO.Editor.Connections.TrussConnections
{
	[EditorType(typeof(TrussConnection), typeof(TrussConnectionBolted))]
	public partial class TrussConnectionEditor : UserControl, IEditorControl
	{
		public TrussConnectionEditor()
		{
			InitializeComponent();
		}
		public void SetSource(params object[] objects)
		{

			if (objects.Length == 0)
				throw new Exception("object is null");
			// One gusset plate per selected connection, in selection order; a bolted truss
			// connection holds the same plate.
			var plates = objects.OfType<TrussConnection>().Select(x => x.BracePlate).Concat(objects.OfType<TrussConnectionBolted>().Select(x => x.BracePlate)).ToArray();
			// Concat lists the TrussConnection plates before the TrussConnectionBolted ones. When
			// no plates are found, the plate editor is left as it was.
			if (plates.Length > 0)
				plate_editor.SetData(plates);


		}

		public string Header
		{
			get { return "connextions section"; }
		}
	}
}
