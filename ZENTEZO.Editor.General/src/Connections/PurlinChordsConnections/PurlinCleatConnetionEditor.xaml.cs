/*
 * Fills the cleat and bolt property sub-editors from the plain or bolted cleat plate purlin
 * connections in a selection. SetSource throws on an empty selection. Otherwise it gathers the
 * matching connections and loads the sub-editors only when at least one was found. Header is a
 * fixed caption.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.Connections.Bolts;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.PurlinConnections;
using ZENTEZO.Structures.Sections;

namespace ZENTEZO.Editor.Connections.PurlinChordsConnections
{
	[EditorType(typeof(PurlinConnectionCleatPlate), typeof(PurlinConnectionCleatPlateBolt))]
	public partial class PurlinCleatConnectionEditor : UserControl, IEditorControl
	{
		public PurlinCleatConnectionEditor()
		{
			InitializeComponent();
		}
		public void SetSource(params object[] objects)
		{

			if (objects.Length == 0)
				throw new Exception("object is null");
			// The single cleat connections of the selection, with or without bolts; any other
			// object loads nothing and raises no error.
			var connecions = objects.OfType<PurlinConnectionBase>().Where(c => c is PurlinConnectionCleatPlate || c is PurlinConnectionCleatPlateBolt).ToArray();
			if (connecions.Length > 0)
			{
				// Cleats are flattened across connections, so their count follows the Cleat parts
				// each connection holds, not the number of connections.
				cleat_editor.SetData(connecions.SelectMany(x => x.Parts.OfType<Structures.Connections.ConnectionParts.Others.Cleat>()).ToArray());
				subframe1_bolt_property_editor.SetData(connecions.SelectMany(x => x.Bolts).ToArray(), connecions);
			}


		}


		public string Header
		{
			get { return "connextions section"; }
		}
	}
}
