/*
 * Crane-beam seats: each class joins crane beams to a base beam, with an optional column, and
 * stores the members as properties before passing them as a frame array to the inherited
 * CreateConnection. ConnectionCrane works with a single crane beam, while ConnectionCraneBase and
 * its subclasses hold up to two and fill unused slots with null through overloads. SetPartsInner
 * builds bolts and end plates into Parts, and GetFemModelInfoInner reports the crane beams as
 * resting on the base beam. Only ConnectionCrane and ConnectionCraneDouble override
 * ConnectionType; ConnectionCrane1 and ConnectionCrane2 keep the base class's null.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Cranes
{
	public class ConnectionCrane : Connection
	{

		public ConnectionCrane()
		{
		}


		/// <summary>
		/// "CRANE2" here, while ConnectionCraneDouble reports "CRANE", so the two classes carry
		/// different type keys.
		/// </summary>
		public override string ConnectionType
		{
			get { return "CRANE2"; }
		}

		public override void CreateSampleConnection()
		{
		}

		public BoltFrameFrame Bolt1 { get; set; }
		public BoltPlatePlate Bolt { get; set; }

		/// <summary>
		/// The crane beam bolted down through its flange to the base beam's (the bracket's).
		/// </summary>
		public override void SetPartsInner()
		{
			// One bolt group between base beam and crane beam; no plates or welds are made for
			// this seat.
			Bolt1 = new BoltFrameFrame(BaseBeam, CraneBeam); Parts.Add(Bolt1);
		}

		public override ConnectionCreaterParameterBase[] GetConstructorparameter()
		{
			return null;
		}

		public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
		{
			return true;
		}


		public SteelColumn Column { get; set; }
		public SteelBeam BaseBeam { get; set; }
		public SteelBeam CraneBeam { get; set; }

		public void CreateConnection(SteelColumn steelcolumn, SteelBeam basebeam,
			SteelBeam beam)
		{
			// SetPartsInner and GetFemModelInfoInner read these properties rather than the frame
			// array, so they are set before the inherited CreateConnection is called.
			Column = steelcolumn;
			BaseBeam = basebeam;
			CraneBeam = beam;
			CreateConnection(new Frame[] { steelcolumn, basebeam, beam });
		}

		public override void SetDefaults()
		{
		}

		protected override void SetConstraint(ConctraintFeedBack feedback)
		{

		}

		/// <summary>
		/// The crane beam rests on the base beam (the seat) as a pin.
		/// </summary>
		protected override ConnectionFemModelInfo GetFemModelInfoInner()
		{
			return CreateFemModelInfo(BaseBeam, true, CraneBeam);
		}
	}

	/// <summary>
	/// Two crane beams meeting over one base beam, with the same parts as ConnectionCrane2, but the
	/// end plates live only in locals, so afterwards they are reachable through Parts and through
	/// Bolt.
	/// </summary>
	public class ConnectionCraneDouble : ConnectionCraneBase
	{
		public ConnectionCraneDouble()
		{
		}


		public override string ConnectionType
		{
			get { return "CRANE"; }
		}

		public override void CreateSampleConnection()
		{
		}

		public BoltFrameFrame Bolt1 { get; set; }
		public BoltFrameFrame Bolt2 { get; set; }
		public BoltPlatePlate Bolt { get; set; }

		/// <summary>
		/// Each crane beam bolted down through its flange to the base beam's; their ends meeting
		/// over it closed by plates of the end plate defaults, welded all round, bolted together.
		/// </summary>
		public override void SetPartsInner()
		{
			Bolt1 = new BoltFrameFrame(BaseBeam, CraneBeam1); Parts.Add(Bolt1);
			Bolt2 = new BoltFrameFrame(BaseBeam, CraneBeam2); Parts.Add(Bolt2);
			var endplate1 = new PartPlateFrameEndRectangle("CR-EndPlate1", CraneBeam1, Utility.ReferanceSide.H2); Parts.Add(endplate1);
			endplate1.SetDefault(); endplate1.Weld21.SetDefault();
			var endplate2 = new PartPlateFrameEndRectangle("CR-EndPlate2", CraneBeam2, Utility.ReferanceSide.H2); Parts.Add(endplate2);
			endplate2.SetDefault(); endplate2.Weld21.SetDefault();
			// The plate-to-plate bolt is made last, once both end plates and their welds have
			// their defaults.
			Bolt = new BoltPlatePlate(endplate1, endplate2); Parts.Add(Bolt);
		}

		public override ConnectionCreaterParameterBase[] GetConstructorparameter()
		{
			return null;
		}

		public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
		{
			return true;
		}

		public override void SetDefaults()
		{
		}

		protected override void SetConstraint(ConctraintFeedBack feedback)
		{

		}

		protected override ConnectionFemModelInfo GetFemModelInfoInner()
		{
			return base.GetFemModelInfoInner();
		}
	}

	public abstract class ConnectionCraneBase : Connection
	{
		public ConnectionCraneBase()
		{

		}



		public SteelColumn Column { get; set; }
		public SteelBeam BaseBeam { get; set; }
		public SteelBeam CraneBeam1 { get; set; }
		public SteelBeam CraneBeam2 { get; set; }

		/// <summary>
		/// The full overload; the shorter ones forward here with null for a missing column or
		/// second beam, so the frame array carries null in those slots, e.g.
		/// CreateConnection(basebeam, beam1) gives { null, basebeam, beam1, null }.
		/// </summary>
		public void CreateConnection(SteelColumn column, SteelBeam basebeam, SteelBeam beam1,
			SteelBeam beam2)
		{
			Column = column;
			BaseBeam = basebeam;
			CraneBeam1 = beam1;
			CraneBeam2 = beam2;
			CreateConnection(new Frame[] { column, basebeam, beam1, beam2 });
		}

		public void CreateConnection(SteelBeam basebeam, SteelBeam beam1,
			SteelBeam beam2)
		{
			CreateConnection((SteelColumn)null, basebeam, beam1, beam2);
		}

		public void CreateConnection(SteelColumn column, SteelBeam basebeam, SteelBeam beam1)
		{
			CreateConnection(column, basebeam, beam1, (SteelBeam)null);
		}

		public void CreateConnection(SteelBeam basebeam, SteelBeam beam1)
		{
			CreateConnection((SteelColumn)null, basebeam, beam1, (SteelBeam)null);
		}

		/// <summary>
		/// The crane beams rest on the base beam (the seat) as pins.
		/// </summary>
		protected override ConnectionFemModelInfo GetFemModelInfoInner()
		{
			// When the connection was made through an overload without beam2, CraneBeam2 is null
			// and goes in as null here.
			return CreateFemModelInfo(BaseBeam, true, CraneBeam1, CraneBeam2);
		}

		public override string ConnectionType
		{
			get { return null; }
		}
	}

	/// <summary>
	/// Only CraneBeam1 is used, so it fits the overloads without beam2; a second beam passed in
	/// still lands in the frame array and in the FEM info but gets no bolt.
	/// </summary>
	public class ConnectionCrane1 : ConnectionCraneBase
	{
		public ConnectionCrane1()
		{
		}

		public override void CreateSampleConnection()
		{
		}

		public BoltFrameFrame Bolt { get; set; }

		/// <summary>
		/// The crane beam bolted down through its flange to the base beam's.
		/// </summary>
		public override void SetPartsInner()
		{
			Bolt = new BoltFrameFrame(BaseBeam, CraneBeam1); Parts.Add(Bolt);
		}

		public override ConnectionCreaterParameterBase[] GetConstructorparameter()
		{
			return null;
		}

		public override void SetDefaults()
		{
		}

		public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
		{
			return true;
		}

		/// <summary>
		/// Defers to ConnectionCraneBase, which seats both crane beam slots on the base beam.
		/// </summary>
		protected override ConnectionFemModelInfo GetFemModelInfoInner()
		{
			return base.GetFemModelInfoInner();
		}
	}

	/// <summary>
	/// SetPartsInner uses both crane beams, so this class needs an overload that supplies beam2;
	/// unlike ConnectionCraneDouble it keeps the end plates as EndPlate1 and EndPlate2.
	/// </summary>
	public class ConnectionCrane2 : ConnectionCraneBase
	{
		public ConnectionCrane2()
		{
		}

		public override void CreateSampleConnection()
		{
		}

		public BoltFrameFrame Bolt1 { get; set; }
		public BoltFrameFrame Bolt2 { get; set; }

		public BoltPlatePlate Bolt { get; set; }

		public PartPlateFrameEndRectangle EndPlate1 { get; set; }
		public PartPlateFrameEndRectangle EndPlate2 { get; set; }

		/// <summary>
		/// Each crane beam bolted down through its flange to the base beam's; their ends meeting
		/// over it closed by plates of the end plate defaults, welded all round, bolted together.
		/// </summary>
		public override void SetPartsInner()
		{
			Bolt1 = new BoltFrameFrame(BaseBeam, CraneBeam1); Parts.Add(Bolt1);
			Bolt2 = new BoltFrameFrame(BaseBeam, CraneBeam2); Parts.Add(Bolt2);
			EndPlate1 = new PartPlateFrameEndRectangle("CR-EndPlate1", CraneBeam1, Utility.ReferanceSide.H2); Parts.Add(EndPlate1);
			EndPlate1.SetDefault(); EndPlate1.Weld21.SetDefault();
			EndPlate2 = new PartPlateFrameEndRectangle("CR-EndPlate2", CraneBeam2, Utility.ReferanceSide.H2); Parts.Add(EndPlate2);
			EndPlate2.SetDefault(); EndPlate2.Weld21.SetDefault();
			// Built after both plates have their defaults, joining EndPlate1 to EndPlate2 across
			// the meeting ends.
			Bolt = new BoltPlatePlate(EndPlate1, EndPlate2); Parts.Add(Bolt);
		}

		public override ConnectionCreaterParameterBase[] GetConstructorparameter()
		{
			return null;
		}

		public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
		{
			return true;
		}

		public override void SetDefaults()
		{
		}

		protected override ConnectionFemModelInfo GetFemModelInfoInner()
		{
			return base.GetFemModelInfoInner();
		}
	}
}
