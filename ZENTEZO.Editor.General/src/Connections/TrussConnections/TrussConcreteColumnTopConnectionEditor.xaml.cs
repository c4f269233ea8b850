/*
 * Fills the end plate, gusset plate and three anchor sub-editors from truss to concrete column top
 * connections. SetSource throws on an empty selection and loads only when given an array typed as
 * that connection type. The Anchor property reads null and discards writes, and Header is a fixed
 * caption.
 */
using DevExpress.Xpf.Accordion;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Truses;
using ZENTEZO.Structures.General;
using ZENTEZO.Editor.Editor3d;
using ZENTEZO.Editor.SectionTypes;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Structures.Sections;
using ZENTEZO.Structures.GenericShapes;
using ZENTEZO.Auxilary;

namespace ZENTEZO.Editor.Connections.TrussConnections
{
	[EditorType(typeof(TrussConcreteColumnTopConnection))]
	public partial class TrussConcreteColumnTopConnectionEditor : UserControl, IEditorControl
	{
		public TrussConcreteColumnTopConnectionEditor()
		{
			InitializeComponent();
		}
		public void SetSource(params object[] objects)
		{

			if (objects.Length == 0)
				throw new Exception("object is null");
			if (objects is TrussConcreteColumnTopConnection[])
			{
				var cons = objects as TrussConcreteColumnTopConnection[];
				editor_plate.SetSource(cons.Select(x => x.EndPlate).ToArray());
				editor_platebrace.SetSource(cons.Select(x => x.GussetPlate).ToArray());
				// The size and shape editors receive the same anchor from each connection, one per
				// connection. The pattern editor gets each anchor's BasePlateStructure in that
				// same order.
				editor_anchorsize.SetSource(cons.Select(x => x.Anchor).ToArray());
				editor_anchorshape.SetSource(cons.Select(x => x.Anchor).ToArray());
				editor_anchorpattern.SetSource(cons.Select(x => x.Anchor.BasePlateStructure).ToArray());
			
			}

			


		}

	    public MultiValueProperty Anchor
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
