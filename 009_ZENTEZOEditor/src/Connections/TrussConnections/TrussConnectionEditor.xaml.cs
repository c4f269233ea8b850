using System;
using System.Linq;
using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Truses;

namespace ZENTEZO.Editor.Connections.TrussConnections
{
	[EditorType(typeof(TrussConnection))]
	public partial class TrussConnectionEditor : UserControl, IEditorControl
	{
		public TrussConnectionEditor()
		{
			InitializeComponent();
		}
		public void SetSource(params object[] objects)
		{

			// An empty selection throws; a null array fails earlier on Length.
			if (objects.Length == 0)
				throw new Exception("object is null");
			// One gusset plate per selected connection, in selection order.
			var cons = objects.OfType<TrussConnection>().ToArray();
			if (cons.Length > 0)
				plate_editor.SetData(cons.Select(x => x.BracePlate).ToArray());


		}

		public string Header
		{
			get { return "connextions section"; }
		}
	}
}
