/*
 * Declares an editor control that loads nothing. SetSource only throws on an empty selection and
 * otherwise returns with the sub-editors untouched. Header is a fixed caption, and the control has
 * no EditorType attribute.
 */
using System;

using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.Connections.Bolts;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.PurlinConnections;
using ZENTEZO.Structures.Enums;
using ZENTEZO.Structures.Sections;

namespace ZENTEZO.Editor.Connections.PurlinChordsConnections
{
	public partial class PurlinDoubleAngleConnectionBoltEditor : UserControl, IEditorControl
	{
		public PurlinDoubleAngleConnectionBoltEditor()
		{
			InitializeComponent();
		}
		public void SetSource(params object[] objects)
		{

			if (objects.Length == 0)
				throw new Exception("object is null");

		}

		public string Header
		{
			get { return "connextions section"; }
		}
	}
}
