/*
 * Fills the end plate and concrete end plate sub-editors from steel beam to concrete connections,
 * and keeps the selection in a field. SetSource throws on an empty selection and loads only an
 * array typed as that connection type. CutOfSetProperty always reads null and ignores writes.
 */
using System;

using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.SteelConcreteConnections;
using System.Linq;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
namespace ZENTEZO.Editor.Connections.SteelBeamsConcreteConnections
{
	[EditorType(typeof(SteelBeamConcreteConnection1))]
	public partial class SteelBeamsConcreteConnections1 : UserControl, IEditorControl
	{
		private SteelBeamConcreteConnection1[] connecions;

		public SteelBeamsConcreteConnections1()
		{
			InitializeComponent();
		}
		public void SetSource(params object[] objects)
		{

			if (objects.Length == 0)
				throw new Exception("object is null");
			if (objects is SteelBeamConcreteConnection1[])
			{
				connecions = objects as SteelBeamConcreteConnection1[];
				// Both queries run lazily and are enumerated only by the ToArray calls below.
				var endplates = connecions.Select(c => c.EndPlatestruc);
                var endplatespro = connecions.Select(c => c.EndPlate);
				endplateeditor.SetSource(endplatespro.ToArray());
                endplateconcreteeditor.SetSource(endplates.Select(f=>f.ConcretePlate).ToArray());
			}


		}


		public MultiValueProperty CutOfSetProperty
		{
			get
			{

				return null;
			}
			set
			{

			}
		}

		public string Header
		{
			get { return "connextions section"; }
		}
	}
}
