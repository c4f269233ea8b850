/*
 * Gathers what meets at one truss point and builds that point's connections. CreateConnection
 * stores the creater and runs createdata to sort the point's frames into chords, a main frame, a
 * vertical member, the others and a holding column; only corner points then get joints. A corner
 * held by a column gets a top or side joint. A free corner looks for another truss corner at about
 * the same height and joins to it by a plate-end, auto-chosen or pipe joint, or else by side bolts
 * or pipe joints. Inner gusset joints for the vertical and the others follow unless a branch
 * turned them off.
 */
namespace ZENTEZO.Structures.AutoConnections.Truses
{
	using System;
	using System.Collections.Generic;
	using ZENTEZO.Graphics;
	using ZENTEZO.Structures.StructureGroups.Truses;
	using ZENTEZO.Structures.StructureElements.Frames;
	using System.Linq;
	using ZENTEZO.Structures.Connections;
	using ZENTEZO.FiniteElements;

	public partial class TrussPointInfo
	{
		/// <summary>
		/// Leaves MainFrame unset, so createdata takes the first chord found among the frames.
		/// </summary>
		public TrussPointInfo(Truss truss, Frame[] frames, TrussPointType cornertype, Vector3d position, bool iscreateinnerconnectionforside)
		{
			this.Truss = truss;
			this.AllFrames = frames;
			this.Position = position;
			this.PointType = cornertype;
			IsCreateInnerConenctionForSide = iscreateinnerconnectionforside;
		}
		/// <summary>
		/// Fixes the main frame up front; createdata keeps it rather than picking the first chord.
		/// </summary>
		public TrussPointInfo(Truss truss,Frame mainframe ,Frame[] frames, TrussPointType cornertype, Vector3d position, bool iscreateinnerconnectionforside)
		{
			this.Truss = truss;
			this.AllFrames = frames;
			this.Position = position;
			this.PointType = cornertype;
			IsCreateInnerConenctionForSide = iscreateinnerconnectionforside;
			this.MainFrame = mainframe;
		}
		public Truss Truss { get; set; }
		public Vector3d Position { get; set; }
		public Frame[] AllFrames { get; set; }
		/// <summary>
		/// Set by createdata once a main frame exists; while it is false, CreateConnection returns
		/// an empty array.
		/// </summary>
		private bool iscreatedatasucceed = false;
		private void createdata()
		{
			// The point's chords are the truss's chord members meeting there, its vertical the
			// member square to the main chord, the others the rest; its column a steel column of
			// the structure whose axis the point lies on or whose section the main chord's end
			// touches (both half depths apart at most).
			var chords = Truss.TopChordBeams.Concat(Truss.BottomChordBeams).ToArray();
			Chords = AllFrames.Where(f => chords.Contains(f)).ToArray();
			MainFrame = MainFrame ?? Chords.FirstOrDefault();
			// With no given main frame and no chord among the frames, the flag stays false and no
			// connection is made.
			if (MainFrame == null) return;
			var members = AllFrames.Except(Chords).ToArray();
			// A member is the vertical only when the dot product of its direction with the main
			// frame's is under 1e-6 in size; with no such member, Vertical stays null and Others
			// holds every non-chord member.
			Vertical = members.FirstOrDefault(f => Math.Abs(f.GetDirection().Dot(MainFrame.GetDirection())) < 1e-6);
			Others = members.Where(f => f != Vertical).ToArray();
			// With no Structure, the null-conditional yields null, so Column stays null and the
			// point counts as not held.
			Column = Truss.Structure?.Elements.OfType<SteelColumn>().FirstOrDefault(c => c.DistanceToAxis(Position) <= (c.Height + MainFrame.Height) / 2);
			iscreatedatasucceed = true;
		}
		public Frame[] Chords { get; set; }
		public Frame MainFrame { get; set; }
		public Frame Vertical { get; set; }
		public Frame[] Others { get; set; }
		public Column Column { get; set; }
		/// <summary>
		/// Lists Vertical first, then the column if there is one, then the others. Vertical goes in
		/// even when null, so the side-bolted joint drops nulls. Others must already be set by
		/// createdata.
		/// </summary>
		public Frame[] GetAllFramesExceptChord()
		{
			var frames = new List<Frame>();
			frames.Add(Vertical);
			if (Column != null) frames.Add(Column);
			frames.AddRange(Others);
			return frames.ToArray();
		}
		public TrussPointType PointType
		{
			get
			{
				return pointType;
			}
			set
			{
				pointType = value;
			}
		}

		/// <summary>
		/// Overwritten by each constructor; once a corner branch clears it, it stays false for any
		/// later call on this point.
		/// </summary>
		private bool IsCreateInnerConenctionForSide = true;
		/// <summary>
		/// Chooses how a free corner joins a same-height neighbour; the automatic path can switch
		/// it to PipeConnection.
		/// </summary>
		public TopConnectionMode TopConnectionMode = TopConnectionMode.BoltedConnection;

		private TrussPointType pointType;
		public Connection[] CreateConnection(TrussConnectionCreater Creater)
		{
			// Stored before createdata so that helpers such as the column-top joint can reach it.
			creater = Creater;
			createdata();
			if (!iscreatedatasucceed) return new Connection[] { };
			// Only corner points produce connections; every other point type yields an empty
			// array.
			switch (this.PointType)
			{
				case TrussPointType.Corner:
					return CreateConnectionCorner(Creater);
			}
			return new Connection[] { };
		}
		private bool IsMainChord()
		{
			// The point's chord is a main one where a column holds it (on the column's top or
			// side); a corner no column holds is joined to the trusses beside it.
			return Column != null;
 		}
		private Connection[] CreateConnectionInner_Truss(TrussConnectionCreater Creater)
		{
			List<Connection> connections = new List<Connection>();
			// Only frames on the main frame's list that are the vertical or one of the others get
			// a joint: a gusset plate with its side and web parts off and its top hidden.
			foreach (var frame in MainFrame.Frames.Where(f => f == Vertical || Others.Contains(f)))
			{
				var linker = new ConnectionTypeLinker(ConnectionTypes.Gusset, this.Position, new Frame[] { frame, MainFrame });
				var properties = linker.Properties;
				var plateprops = properties.PlateProperties;
				plateprops.CreatePlate = true;
				properties.SideConnectionProperties.CreateSide = false;
				properties.WebConnectionProperties.CreateWeb = false;

				var connection = Creater.CreateConnection(linker, properties);
				connection.IsTopVisible = false;


				connections.Add(connection);
				
			}
			return connections.ToArray();
		}
		private Connection[] CreateConnectionCorner(TrussConnectionCreater Creater)
		{
			List<Connection> connections = new List<Connection>();
			var conn = default(Connection);
			double sameheightoltrance = default;
			if (this.IsMainChord() )
			{
				conn = CreateConnectionCorner_truss_Top();
			}
			else
			{
				if (this.Truss != null)
				{
					// The tolerance is capped at 100: a property of 250 gives 100, while one of 40
					// stays 40.
					sameheightoltrance = Math.Min(this.Truss.Properties.CornerSameHeightTolerance, 100);
					this.find_othertruss_cornerinfos(sameheightoltrance, out TrussPointInfo sameheightinfo, out bool containhiger);
					if (sameheightinfo != null)
					{
						// The neighbour's main frame goes first in the linker and this point's
						// main frame second.
						var linker = new ConnectionTypeLinker(Creater.ConnectionType, this.Position, new Frame[] { sameheightinfo.MainFrame, MainFrame });
						if (this.TopConnectionMode == TopConnectionMode.Automatic)
						{
							// Returns at once, so the inner gusset joints further down are not
							// added here; the neighbour is instead registered with the truss as an
							// inner connection.
							var arr = createconnectionautoselecttype(linker, Creater, sameheightinfo);
							this.IsCreateInnerConenctionForSide = false;
							this.Truss.AddInnerConnection(sameheightinfo, Creater, linker);
							return arr;
						}
						else if (TopConnectionMode == TopConnectionMode.BoltedConnection)
						{
							conn = CreateConnectionCorner_truss_two_Top(linker, sameheightinfo);
							this.IsCreateInnerConenctionForSide = false;
						}
						else
						{
							// Any other mode, such as PipeConnection, joins through pipe-tower
							// connections.
							conn = CreateConnectionCorner_truss_sidebolted_pipe();
						}
					}
					else if (containhiger)
					{
						conn = CreateConnectionCorner_truss_sidebolted();
					}
					else
					{
						conn = CreateConnectionCorner_truss_sidebolted_pipe();
					}
				}
				else
				{
					conn = CreateConnectionCorner_truss_sidebolted();
				}
				
			}
			// A branch may yield no joint, so only a non-null one is kept.
			if(conn != null)connections.Add(conn);
			// Inner joints are added only when no branch cleared the flag, a truss exists and its
			// properties ask for them.
			if (IsCreateInnerConenctionForSide)
			{
				if (Truss != null)
				{
					if (this.Truss.Properties.CreateTrussInnerConnections)
					{
						var innerconnects = CreateConnectionInner_Truss(Creater);
						connections.AddRange(innerconnects);
					}
				}
			}
			return connections.ToArray();
		}
		private Connection[] createconnectionautoselecttype(ConnectionTypeLinker linker,TrussConnectionCreater Creater,TrussPointInfo sameheightinfo)
		{
			Connection[] connections = null;
			// Only corners are tried; for any other point type the result is null.
			if (this.PointType == TrussPointType.Corner)
			{
				// Both candidates are built as trial connections that are not createable, to learn
				// which one succeeds.
				linker.Types = ConnectionTypes.Gusset;
				var properties = linker.Properties;
				var gussetconnection = Creater.CreateConnection(linker, properties);
				gussetconnection.IsCreateable = false;
				gussetconnection.ConvertToTryConnection();
				gussetconnection.Create(ZENTEZO.Graphics.Model.CameraInfo.Camera);


				// The linker's type is changed in place and its properties are read again, so side
				// and web are set on the properties returned for the welded type.
				linker.Types = ConnectionTypes.Welded;
				properties = linker.Properties;
				properties.SideConnectionProperties.CreateSide = true;
				properties.WebConnectionProperties.CreateWeb = true;
				var weldedconnection = Creater.CreateConnection(linker, properties);
				weldedconnection.IsCreateable = false;
				weldedconnection.ConvertToTryConnection();
				weldedconnection.Create(ZENTEZO.Graphics.Model.CameraInfo.Camera);

				// When only the welded trial succeeds, the mode becomes PipeConnection and the
				// corner logic runs again, now taking the pipe path if the neighbour is found
				// again. That inner run happens before the caller clears the inner-joint flag, so
				// it may still add inner gusset joints.
				if(!gussetconnection.IsCreateSucceed && weldedconnection.IsCreateSucceed)
				{
					this.TopConnectionMode = TopConnectionMode.PipeConnection;
					gussetconnection.Remove_LastCreated_StructureGropContains();
					weldedconnection.Remove_LastCreated_StructureGropContains();
					var conns = CreateConnectionCorner(Creater);
					foreach (var item in conns) { item.BuiltDefaultConnections(false); }
					return conns;
				}
				else
				{
					// In every other outcome both trial results are removed, and the returned
					// array holds only the gusset connection object.
					gussetconnection.Remove_LastCreated_StructureGropContains();
					weldedconnection.Remove_LastCreated_StructureGropContains();
				}
				connections = new Connection[] { gussetconnection };
			}
			return connections;
		}
		private Connection CreateConnectionCorner_truss_Top()
		{
			// A corner on a column's top rests on it (the creater's single top joint); a column
			// running on past the corner holds the truss on its side.
			if (Column == null) return null;
			// This 1-unit gap is the only test of whether the point sits on the column's top.
			if (Column.EndPoint.DistanceTo(Position) > 1) return CreateConnectionCorner_truss_sidebolted();
			// A Column set by createdata is a SteelColumn, so the cast holds there; with no
			// creater stored, the result is null.
			return creater?.CreateTopConnection((SteelColumn)Column, Truss);
		}
		private Connection CreateConnectionCorner_truss_two_Top(ConnectionTypeLinker linker, TrussPointInfo sameheighttrussinfo)
		{
			var properties = linker.Properties;
			// A plate-end snug joint with shear bolts on both sides and no top plate, built
			// directly rather than through the creater.
			linker.Types = ConnectionTypes.StructuralConnections_PlateEndSnug;
			properties.TopConnectionProperties.FixingMethodFirst = FixingMethods.ShearBolt;
			properties.TopConnectionProperties.FixingMethodSecond = FixingMethods.ShearBolt;
			properties.CreatePlateTop = false;
			var connection = new StructuralConnections(linker, properties);
			// Takes the L2 or S2 axis of each main frame; the joint frame is rotated by the
			// neighbour's axis first, then by this point's own.
			var myfr1axis = sameheighttrussinfo.MainFrame.Axis.Axiss.FirstOrDefault(x => x.AxisType == SectionDesigner.Lib.SectionDesignerManager.StructureDesigner.StructureCollections.MemberDesigner.MemberAxisTypes.L2 || x.AxisType == SectionDesigner.Lib.SectionDesignerManager.StructureDesigner.StructureCollections.MemberDesigner.MemberAxisTypes.S2);
			var myaxisl = MainFrame.Axis.Axiss.FirstOrDefault(x => x.AxisType == SectionDesigner.Lib.SectionDesignerManager.StructureDesigner.StructureCollections.MemberDesigner.MemberAxisTypes.L2 || x.AxisType == SectionDesigner.Lib.SectionDesignerManager.StructureDesigner.StructureCollections.MemberDesigner.MemberAxisTypes.S2);
			connection.conn.FrameByAxis2.RotateByVector(myfr1axis);
			connection.conn.FrameByAxis2.RotateByVector(myaxisl);

			this.IsCreateInnerConenctionForSide = false;
			return connection;

		}

		/// <summary>
		/// Walks the other connections of the truss for a corner point at the same height. The
		/// first match within tolerance returns at once; a higher point, or a switched one, sets
		/// containhiger, and a lower one is passed over.
		/// </summary>
		private void find_othertruss_cornerinfos(double sameheighttolerance, out TrussPointInfo sameheightinfo,out bool containhiger)
		{
			// Reads the other points' Chords, so each of those points must already have been
			// filled by its own createdata.
			var Connections = Truss.PointInfoManeger.Connections;
			var mainframe = this.MainFrame;
			sameheightinfo = null;
			containhiger = false;
			foreach (var conn in Connections)
			{
				if (conn.PointInfo == this) continue;
				if (IsMainChord()&&!conn.PointInfo.Chords.Contains(this.MainFrame))
				{
					sameheightinfo = this;
				}
				// The other point's first chord is compared, unless it has a second chord whose
				// axis is reversed; that chord is then used and the pair is marked switched.
				var chord = conn.PointInfo.Chords[0];
				var switched = false;
				if (conn.PointInfo.Chords.Length > 1)
				{
					if (conn.PointInfo.Chords[1].Axis1.NormalizeZ == ZENTEZO.FiniteElements.AxisType.Reverse)
					{
						chord = conn.PointInfo.Chords[1];
						switched = true;
					}
				}
				// A chord equal to this point's own forward or reversed chord is skipped.
				if (chord == this.Chords.FirstOrDefault(x => x.Axis1.NormalizeZ == ZENTEZO.FiniteElements.AxisType.Forward))
				{
					continue;
				}
				else if(chord == this.Chords.FirstOrDefault(x => x.Axis1.NormalizeZ == ZENTEZO.FiniteElements.AxisType.Reverse))
				{
					continue;
				}
				var height1 = mainframe.LevelRange;
				var height2 = chord.LevelRange;
				if (Position == conn.PointInfo.Position) continue;
				// Each middle height is X plus half of Y: X 3000 and Y 400 give 3200, and a
				// neighbour at X 3100 and Y 300 gives 3250, which is 50 apart and so matches under
				// a tolerance of 100.
				var ptmidle = height1.X + (0.5 * height1.Y);
				var pt2middle = height2.X + (height2.Y * 0.5);
				// The difference is taken as an absolute value, so only a neighbour within the
				// tolerance above or below counts as same height.
				if (Math.Abs(pt2middle - ptmidle) < sameheighttolerance && !switched)
				{
					containhiger = false;
					sameheightinfo = conn.PointInfo;
					return;
				}
				else if (pt2middle > ptmidle || switched)
				{
					containhiger = true;
				}
			}
		}
		private Connection CreateConnectionCorner_truss_sidebolted()
		{
			// The main chord bolted to the column's side through an edge plate and a gusset; the
			// joint holds two sub-frames: the point's first two other members (the one twice when
			// alone).
			if (Column == null) return null;
			// The column is dropped again because GetAllFramesExceptChord includes it.
			var subs = GetAllFramesExceptChord().Where(f => f != null && f != Column).ToArray();
			var connection = new ZENTEZO.Structures.Connections.Truses.TrussColumnSideConnectionBolted { Structure = Truss.Structure };
			connection.CreateConnection(Column, MainFrame, new[] { subs.FirstOrDefault(), subs.Skip(1).FirstOrDefault() ?? subs.FirstOrDefault() });
			return connection;
		}
		private Connection CreateConnectionCorner_truss_sidebolted_pipe()
		{
			List<Connection> connections = new List<Connection>();
			// Each other member, and each chord besides the main one, gets a pipe-tower connection
			// paired with the main frame.
			foreach (var frame in Others)
			{
				var linker = new ConnectionTypeLinker(ConnectionTypes.PipeTower, Position, new Frame[] { frame, MainFrame });
				var connection = new PipeTowerConnection(linker, linker.Properties as PipeTowerProperties);
				connections.Add(connection);
			}
			foreach (var frame in Chords)
			{
				if (frame ==MainFrame) continue;
				var linker = new ConnectionTypeLinker(ConnectionTypes.PipeTower, Position, new Frame[] { frame, MainFrame });
				var connection = new PipeTowerConnection(linker, linker.Properties as PipeTowerProperties);
				connections.Add(connection);
			}
			// Only the first connection is returned, so an other member comes before any chord;
			// with neither, the result is null.
			return connections.FirstOrDefault();
		}
		/// <summary>
		/// The frames meeting at the point, each with its kind.
		/// </summary>
		public TrussConnectionFrame[] ConnectionFrameType => (AllFrames ?? new Frame[0]).Select(f => new TrussConnectionFrame(f)).ToArray();
		/// <summary>
		/// The creater making the point's connections.
		/// </summary>
		private TrussConnectionCreater creater;
		private void findtopinfo(Frame[] frames, out Frame topframe, out Frame bottomframe, out Frame[] subs)
		{
			// Sorted by the Z part of each axis direction, highest first; the two highest become
			// top and bottom, which needs at least two frames. Z values of 0.8, -0.2 and 0.0 give
			// top 0.8, bottom 0.0 and subs -0.2.
			var sorteds = frames.OrderByDescending(x => x.Axis1.DirectionDouble.Z).ToArray();
			topframe = sorteds[0];
			bottomframe = sorteds[1];
			var list = sorteds.ToList();
			// Index 1 is removed before index 0, so the second removal still hits the first item.
			list.RemoveAt(1);
			list.RemoveAt(0);
			subs = list.ToArray();
		}

	}
}
namespace ZENTEZO.Structures.AutoConnections.Truses
{
	/// <summary>
	/// A frame meeting at a truss point.
	/// </summary>
	public class TrussConnectionFrame
	{
		public TrussConnectionFrame(ZENTEZO.Structures.StructureElements.Frames.Frame frame)
		{
			Frame = frame;
		}

		public ZENTEZO.Structures.StructureElements.Frames.Frame Frame { get; }

		/// <summary>
		/// Whether the frame has a section profile.
		/// </summary>
		public bool IsProfile => Frame.Section != null;
	}
}
