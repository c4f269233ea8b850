/*
 * Holds the members of a joint where one column top meets two trusses, and registers them with the
 * connection. CreateConnection stores the columns and, for each side, a top chord, a bottom chord
 * and the web frames, then registers all of them and computes geometry. Derived classes build the
 * parts; this layer returns no FEM model info.
 */
using System.Linq;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Details;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Truses
{
    public abstract partial class TrussColumnTwoTopConnectionBase : Connection
    {
	    public TrussColumnTwoTopConnectionBase()
	    {
	    }

	    /// <summary>
	    /// Column is stored before Initialize and the frames after it; SetGeometry runs last, once
	    /// every member is registered. Elements are listed as columns, top1, bottom1, subframes1,
	    /// top2, bottom2, subframes2. For example, one column with two web frames per side gives
	    /// nine. Neither subframes array may be null, since Concat would throw.
	    /// </summary>
	    public void CreateConnection(Column[] column, 
			Frame top1, Frame bottom1, Frame[] subframes1, 
			Frame top2, Frame bottom2, Frame[] subframes2)
	    {
		    Column = column;
		    Initialize();
		    this.BottomFrame1 = bottom1;
		    this.TopFrame1 = top1;
		    this.SubFrames1 = subframes1;

		    this.BottomFrame2 = bottom2;
		    this.TopFrame2 = top2;
		    this.SubFrames2 = subframes2;
		    SetConnectionStructureElements(column.Concat(new[] { top1, bottom1 }).Concat(subframes1).Concat(new[] { top2, bottom2 }).Concat(subframes2).ToArray());
		    SetGeometry();
	    }
	    public Column[] Column { get; set; }
	    public Frame TopFrame1 { get; set; }
	    public Frame BottomFrame1 { get; set; }
	    public Frame[] SubFrames1 { get; set; }
		public Frame TopFrame2 { get; set; }
		public Frame BottomFrame2 { get; set; }
		public Frame[] SubFrames2 { get; set; }

	    public override void CreateSampleConnection()
	    {
	    }

	    public override string ConnectionType => "TrussColumnTwoTopConnection";

	    protected override ConnectionFemModelInfo GetFemModelInfoInner()
	    {
			    return null;
	    }

	    /// <summary>
	    /// Asks for one column and then two frames, in that order.
	    /// </summary>
	    public override ConnectionCreaterParameterBase[] GetConstructorparameter()
	    {
		    var column = new ConnectionCreaterParameter(typeof(Column))
		    { HeaderInfo = "Select Cold2 Column.", HeaderText = "Select Cold Column" };


            var cross1 = new ConnectionCreaterParameter(typeof(Frame))
		    { HeaderInfo = "Select T1 Profile.", HeaderText = "Select T Profile." };
		    var cross2 = new ConnectionCreaterParameter(typeof(Frame))
		    { HeaderInfo = "Select T2 Profile.", HeaderText = "Select T Profile." };

		    return new ConnectionCreaterParameterBase[] { column, cross1, cross2 };
	    }

	    public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
	    {
		    return true;
	    }
    }
}
