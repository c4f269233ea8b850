using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.Connections.Bolts;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.PurlinConnections;
using ZENTEZO.Structures.Enums;
using ZENTEZO.Structures.Sections;

namespace ZENTEZO.Editor.Connections.PurlinChordsConnections
{
	public partial class PurlinCleatConnectionEditor : UserControl, IEditorControl
	{
		public PurlinCleatConnectionEditor()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Cleat and bolt arrays are built in selection order, so index i in both is the same
		/// connection.
		/// </summary>
		public void SetSource(params object[] objects)
		{

			if (objects.Length == 0)
				throw new Exception("object is null");
			// Any other array type loads nothing and raises no error.
			if (objects is PurlinCleatConnection[])
			{
				var connecions = objects as PurlinCleatConnection[];

				cleat_editor.SetSource(connecions.Select(x => x.Cleat).ToArray());
				subframe1_bolt_property_editor.SetSource(connecions.Select(x => x.Bolt).ToArray());
			}


		}


		public string Header
		{
			get { return "connextions section"; }
		}
	}
}
