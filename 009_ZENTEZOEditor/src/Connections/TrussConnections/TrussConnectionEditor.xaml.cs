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
			if (objects is TrussConnection[])
			{
				var cons = objects as TrussConnection[];
				plate_editor.SetSource(cons.Select(x => x.GussetPlate).ToArray());
			}


		}

		public string Header
		{
			get { return "connextions section"; }
		}
	}
}
