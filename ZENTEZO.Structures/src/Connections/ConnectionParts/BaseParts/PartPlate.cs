using ZENTEZO.Graphics.Drawing.Entities.LinedEntities;
namespace ZENTEZO.Structures.Connections.ConnectionParts.BaseParts
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Numerics;
	using Microsoft.Win32;
	using ZENTEZO.Graphics;
	using ZENTEZO.Graphics.Drawing;
	using ZENTEZO.Graphics.Drawing.Entities;
	using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
	using ZENTEZO.Numerics;
	using ZENTEZO.SolidL;
	using ZENTEZO.Structures.Connections;
	using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
	using ZENTEZO.Structures.CopyOperations;
	using ZENTEZO.Structures.Materials;
	using ZENTEZO.Structures.Models;
	using ZENTEZO.Structures.Namings;
	using ZENTEZO.Structures.StructureElements.Frames;
	using ZENTEZO.Structures.Namings;
	using ZENTEZO.Structures.Connections.ConnectionParts;
	using SectionDesigner.SectionRegions;
	using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase;
	using static ZENTEZO.Structures.Connections.ConnectionElement;
	using ZENTEZO.Structures.Connections.ConnectionParts;

	public partial class PartPlate : Part, IContainModel, IMoveObject
	{
		public PartPlate()
		{
		}
		public override string GetObjectStringInfo(bool issimple)
		{
			if (issimple)
			{
				return ToString();
			}
			return FullName;
		}
		public Frame CreateFrameFromPlate(Vector3d axis1)
		{
			return null;
		}
		/// <summary>
		/// Picks the direction to use in the plate plane. A is |cos| between Normal and dir, and b
		/// = 1 - a is tested against the minimum angle in radians. For example, dir equal to Normal
		/// gives a = 1 and b = 0, so TopDirection is returned.
		/// </summary>
		public Vector3d GetParellelPlateDirection(Vector3d dir)
		{
			var a = Math.Abs(Vector3d.Dot(Normal, dir));
			var b = 1 - a;
			if (b <= this.GetMinimumAngle())
			{
				return TopDirection;
			}
			else
			{
				return dir;
			}
		}


		/// <summary>
		/// 0 , 0 merkezli 3 boyutlu tahtadaki noktayı 2 boyutlu plakanın çizimi için gerekli noktalara çevirir.
		/// </summary>
		public Vector2d ConvertPoint_3d_to_2d(Vector3d point)
		{
			// Projects onto MainDirection and TopDirection and drops any component along Normal.
			// No origin is subtracted. With unit, perpendicular axes, 2*Main + 3*Top + 5*Normal
			// maps to (2, 3).
			var weight0 = Vector3d.Dot(point, MainDirection);
			var weight1 = Vector3d.Dot(point, TopDirection);
			return new Vector2d(weight0, weight1);
		}
		/// <summary>
		/// 0 , 0 merkezli 3 boyutlu tahtadaki noktaları 2 boyutlu plakanın çizimi için gerekli noktalara çevirir.
		/// </summary>
		public Vector2d[] ConvertPoint_3d_to_2d(Vector3d[] point)
		{
			Vector2d[] dparr = new Vector2d[point.Length];
			for (int i = 0; i < point.Length; i++)
			{
				dparr[i] = ConvertPoint_3d_to_2d(point[i]);
			}
			return dparr;
		}
		/// <summary>
		/// 2 boyutlu plakanın çizimi için gerekli noktaları 0,0 noktalı 3 boyutlu plakanın noktalarına çevirir.
		/// </summary>
		public Vector3d ConvertPoint_2d_to_3d(Vector2d point)
		{
			// Inverse of the 3d-to-2d projection only for points lying in the plate plane. A
			// normal offset lost there is not restored.
			var val = point.X * MainDirection + TopDirection * point.Y;
			return val;
		}

		/// <summary>
		/// 2 boyutlu plakanın çizimi için gerekli noktaları 0,0 noktalı 3 boyutlu plakanın noktalarına çevirir.
		/// </summary>
		public Vector3d[] ConvertPoint_2d_to_3d(Vector2d[] points)
		{
			Vector3d[] dparr = new Vector3d[points.Length];
			for (int i = 0; i < points.Length; i++)
			{
				dparr[i] = ConvertPoint_2d_to_3d(points[i]);
			}
			return dparr;
		}

		/// <summary>
		/// Local direction coordinate point.
		/// </summary>
		public Vector2d ConvertPoint_3d_to_2d_normal(Vector3d point)
		{
			var dot = Vector3d.Dot(point, MainDirection);
			var dot2 = Vector3d.Dot(point, TopDirection);
			return new Vector2d(dot, dot2);
		}
		public Vector3d ConvertPoint_2d_to_3d_normal(Vector2d point)
		{
			return point.X * MainDirection + point.Y * TopDirection;
		}
		public RegionEdgeBase[] GetEdges()
		{
			// Returns null, not an empty array, when no profile exists. Callers must check for
			// null.
			if (_plateprofile == null)
			{
				return null;
			}
			return _plateprofile.Edges.ToArray();
		}
		/// <summary>
		/// Unlike the other overloads, this replaces _plateprofile with the new section object.
		/// Holders of the previous profile instance keep the old outline.
		/// </summary>
		public void SetPlatePoints(RegionEdgeBase[] edges, CornerInfoNew[] cornerinfos)
		{
			var section = new ZENTEZO.Structures.StructureElements.Frames.FrameCutSection();
			var contour = new Countour(edges);
			section.Contour = contour;
			contour.Update();
			// A null cornerinfos keeps the section's own corner infos.
			if (cornerinfos != null)
			{
				section.CornerInfos = cornerinfos;
			}
			if (_plateprofile == null)
			{
				_plateprofile = new FrameCutSection();
			}
			_plateprofile = section;
			// Size and name are refreshed after every outline change so they match the new
			// profile. All SetPlatePoints overloads end this way.
			UpdateMaterialSize();
			NameingUpdate();
		}
		public Vector2d[] PlatePoints
		{
			get
			{
				if (_plateprofile == null)
				{
					return null;
				}
				// One point per edge, the start of each edge, so the closing vertex is not
				// repeated.
				return _plateprofile.Edges.Select(t => t.Points[0]).ToArray();
			}
		}
		public void SetPlatePoints(params CornerInfo[] infos)
		{
			var section = new ZENTEZO.Structures.StructureElements.Frames.FrameCutSection();
			section.SetPoints(this, infos);
			if (_plateprofile == null)
			{
				_plateprofile = new FrameCutSection();
			}
			// Copies into the existing profile instance, so references to it see the new outline.
			_plateprofile.SetFromOtherSection(section);
			UpdateMaterialSize();
			NameingUpdate();
		}
		void IMoveObject.Move(ZENTEZO.Structures.CopyOperations.CopyData data)
		{
			// Acts only when the Move flag is set. A move saver, if present, records the move, and
			// Position is then left unchanged here.
			Vector3d _movevector = data.GetMoveVector(this);
			if (data.Mode.HasFlag(MoveMode.Move))
			{
				if (data.ObjectMovesaver != null)
				{
					data.ObjectMovesaver.SetBasicMove(this, _movevector);
				}
				else
				{
					Position += _movevector;
				}
			}
		}
		public void SetPlatePoints(params Vector2d[] points)
		{
			var section = new ZENTEZO.Structures.StructureElements.Frames.FrameCutSection();
			section.SetPoints(points);
			if (_plateprofile == null)
			{
				_plateprofile = new FrameCutSection();
			}
			_plateprofile.SetFromOtherSection(section);
			UpdateMaterialSize();
			NameingUpdate();
		}
		/// <summary>
		/// Returns the corner vertices without arc interpolation points. With no profile this falls
		/// back to PlatePoints and so returns null.
		/// </summary>
		public Vector2d[] GetNotChamferedPoints()
		{
			if (_plateprofile == null)
			{
				return PlatePoints;
			}
			// When any edge is an arc, the contour is read as CountourArc. The first point is
			// kept, plus the point following each CenterNorms index.
			if (_plateprofile.Edges.Any(t => t is RegionEdgeArc))
			{
				var sectcontour = _plateprofile.Contour as CountourArc;
				List<Vector2d> points = new List<Vector2d>();
				if (sectcontour.Points.Length > 0)
				{
					points.Add(sectcontour.Points[0]);
				}
				foreach (var item in sectcontour.CenterNorms)
				{
					points.Add(sectcontour.Points[item + 1]);
				}
				return points.ToArray();
			}
			else
			{
				var sectcontour = _plateprofile.Contour;
				return sectcontour.Points.ToArray();
			}
		}
		public void CalculatePlateMainDirection(out Vector3d v1, out Vector3d v2, out Vector3d normal)
		{
			v1 = MainDirection;
			v2 = TopDirection;
			normal = Normal;
		}
		public void CalculateSize(out float v1length, out float v2length)
		{
			var stifplnpoints = GetNotChamferedPoints();
			// Largest extent of the outline measured along each plate axis.
			v1length = CalculateMaxSizeofPolygon(stifplnpoints, MainDirection);
			v2length = CalculateMaxSizeofPolygon(stifplnpoints, TopDirection);
		}
		public float Thickness
		{
			get
			{
				if (_plateprofile == null)
				{
					return thickness;
				}
				// Thickness is the spread of the contour points along Normal, or the value set
				// while the outline has none (a spread under a thousandth, rounding of a flat
				// outline, is none). Points at normal offsets -5 and +5 give 10.
				var points = _plateprofile.Contour.GetFacePoints(this);
				var resultmin = float.MaxValue;
				var resultmax = float.MinValue;
				foreach (var item in points)
				{
					var weight = (float)Vector3d.Dot(Normal, item);
					resultmax = Math.Max(weight, resultmax);
					resultmin = Math.Min(resultmin, weight);
				}
				var dist = resultmax - resultmin;
				return dist > 1e-3 ? dist : thickness;
			}
			set
			{
				thickness = value;
				if (_plateprofile == null)
				{
					return;
				}
				// Without a profile the value is kept until the outline is set. The outline is
				// offset along the normal by the full value both ways and by half one way. GetArc
				// builds the new contour from those three.
				var points = GetNotChamferedPoints();
				var stifplnpointstemp3 = new Countour(points);
				var stifplnpointstemp = stifplnpointstemp3.ExpandFromNormal(value, true);
				var stifplnpointstemp2 = stifplnpointstemp3.ExpandFromNormal(value, false);
				var stifplnpointstemp4 = stifplnpointstemp3.ExpandFromNormal(value / 2, true);
				_plateprofile.Contour = CountourArc.GetArc(stifplnpointstemp, stifplnpointstemp2, stifplnpointstemp4);

				UpdateMaterialSize();
				NameingUpdate();


			}
		}
		public override double GetSurfaceArea()
		{
			return 0;
		}
		public override double GetWeight()
		{
			// Area times thickness (connection parts are in mm, 1e-9 m³ a mm³) times the
			// structure's steel density, in kilograms.
			return GetArea() * Thickness * 1e-9 * ((Structure ?? ParentConnection?.Structure)?.Density ?? ZENTEZO.Structures.Structure.SteelDensity);
		}
		/// <summary>
		/// The plate's steel; unless one is set, the steel of the member the plate is on (else of
		/// its connection's base member), else the structure's default steel.
		/// </summary>
		public FrameSteelMaterial PlateMaterial
		{
			get
			{
				return _platematerial ?? SteelOfMember(ReferenceFrame ?? MainStructureElement as Frame);
			}
			set
			{
				_platematerial = value;
			}
		}
		public Vector3d MidPlanePosition
		{
			get
			{
				// Halfway between the top and bottom plane points. Top at 10 and bottom at 0 along
				// Normal gives 5.
				return (TopPlane.Origin + BottomPlane.Origin) / 2;
			}
		}
		/// <summary>
		/// Plakanın kütle merkezi her zaman ortalanma özelliğine sahiptir.
		/// </summary>
		[Browsable(false)]
		virtual public Vector3d MassCenter
		{
			get
			{
				// Plain average of the corner vertices, not an area centroid. An empty outline
				// falls back to MidPlanePosition.
				var points = GetNotChamferedPoints();
				if (points.Length == 0)
				{
					return MidPlanePosition;
				}
				return ConvertPoint_2d_to_3d(points.Aggregate((t1, t2) => t1 + t2) / (double)points.Length);
			}
		}
		public Vector3d GetContourNormal()
		{
			if (_plateprofile == null)
			{
				return Normal;
			}
			return _plateprofile.Contour.GetNormal(this);
		}
		/// <summary>
		/// The direction of the normal of the edge, calculated according to the direction of
		/// the plate, accepts points in the 3d plane,
		/// </summary>
		public Vector3d GetEdgeNormal(int edgestartindex, Vector3d? contournormal = null)
		{
			var points = GetNotChamferedPoints();
			var p1 = points[edgestartindex];
			var indx = (edgestartindex + 1) % points.Length;
			var p2 = points[indx];
			var normal = contournormal ?? GetContourNormal();
			var tempdir = ConvertPoint_2d_to_3d(p2 - p1);
			return normal ^ (tempdir);
		}
		public Vector3d GetNotChamferedEdgeNormal(int edgestartindex)
		{
			Vector3d p1, p2, normal;
			FindEdge(edgestartindex, out p1, out p2, out normal, true);

			return normal;
		}
		/// <summary>
		/// Merkezi orta noktaya kurar. Kayma yapmaz.
		/// </summary>
		public void FindEdge(int index, out Vector3d p1, out Vector3d p2, out Vector3d normal, bool ileri)
		{
			var points = GetNotChamferedPoints();
			p1 = ConvertPoint_2d_to_3d(points[index]);
			var indx = (index + 1) % points.Length;
			p2 = ConvertPoint_2d_to_3d(points[indx]);
			var temppp = ileri ? indx : index;
			if (_plateprofile.Contour is CountourArc)
			{
				var rre = _plateprofile.Contour as CountourArc;
				for (int i = 0; i < rre.CenterNorms.Length; i++)
				{
					var item = rre.CenterNorms[i];
					if (item + 1 == temppp || item == temppp)
					{
						var temp1 = rre.Rs[i];
						var tempnormalcenter = temp1.Point + Normal;
						p1 = temp1.Point;
						p2 = temp1.Point1;
						normal = tempnormalcenter;
						return;
					}
				}
			}
			normal = ileri ? GetEdgeNormal(index) : GetEdgeNormal(indx);
		}
		public void FindEdge(int index, Vector3d dir, out Vector3d p1, out Vector3d p2, out Vector3d normal)
		{
			FindEdge(index, out p1, out p2, out normal, true);
			// Flips the normal to face dir. A dir perpendicular to the normal leaves the sign
			// unchanged.
			if (Vector3d.Dot(normal, dir) < 0)
			{
				normal = -normal;
			}
		}


		/// <summary>
		/// Orta Plaka.
		/// </summary>
		[Browsable(false)]
		public PlaneD MidPlane
		{
			get
			{
				return new PlaneD(MidPlanePosition, Normal);
			}
		}
		public PlaneD TopPlane
		{
			get
			{
				return new PlaneD(Centeredposition, Normal);
			}
		}
		[Browsable(false)]
		public PlaneD BottomPlane
		{
			get
			{
				return new PlaneD(Bottomposition, Normal);
			}
		}
		public override void CreateEntity()
		{

			List<Vector2d> areas;
			// Without points nothing is built, and the previous Entity is kept.
			if (this.PlatePoints == null) return;
			// The label is set only once, so later size changes do not update it.
			if (_drawingentity == null)
			{
				_drawingentity = NamingConstant.Plate + ", " + this.Size;
			}
			var countour = _plateprofile.Contour.GetContourMainDir(this);
			var usedpoints = countour.Usedpoints;
			_platedrawingpoints2d = countour.Points2d;
			_plateanglelines2d = countour.Lines2d;
			areas = _platedrawingpoints2d.ToList();
			var edgeindexlist = new List<int>();
			// Adds neighbour index pairs (k, k+1), each twice, wrapping by edge count. Four points
			// give 0,1,0,1,1,2,1,2,2,3,2,3.
			for (int i = 0; i < areas.Count * 2 - 2; i++)
			{
				edgeindexlist.Add(i / 2);
				edgeindexlist.Add((i / 2 + 1) % (_plateprofile.Edges.Count));
			}
			var temppoi3d = usedpoints.ToList();
			temppoi3d.Reverse();
			var holepoints = new List<List<Vector2d>>();


			SurfaceEntity tmp = new Polygon(areas.ToArray(), holepoints.Select(t => t.ToArray()).ToArray(), System.Drawing.Color.SteelBlue, (Vector3f)Position, (Vector3f)MainDirection, (Vector3f)TopDirection);
			
			// One movable sphere per plate vertex, drawn on the surface.
			foreach (var item in PlatePoints)
			{
				var m = new Sphere(5, (Vector3f)(Position + ConvertPoint_2d_to_3d(item)), System.Drawing.Color.Orange);
				tmp.AddEntities(m, false);
			}
			tmp.AddEntities(new PolyLine(ConvertPoint_2d_to_3d(this._plateprofile.Contour.GetContourMainDir(this).Points).Select(t => (Vector3f)(Position + t)).ToArray(), System.Drawing.Color.Gold, true), false);
			Entity = tmp;
		}
		public override SurfaceEntity[] CreateIndivudualEntity()
		{



			var thickness = Thickness;
			var materialcolor = System.Drawing.Color.SteelBlue;
			var surfaceentities = new SurfaceEntity[2] { new SurfaceEntity(CreateFromPlanePoints(GetNotChamferedPoints(), null, (Vector3f)Centeredposition, Normal, null, null, null), "Plate upper" + thickness), new SurfaceEntity(CreateFromPlanePoints(GetNotChamferedPoints(), null, (Vector3f)Bottomposition, -Normal, null, null, null), "Plate under" + thickness) };
			foreach (var item in surfaceentities)
			{
				item.SetColor(materialcolor);
				item.AddEntities(new Text3D(FullName.Replace(" ", "\n"), 10, (Vector3f)MassCenter, (Vector3f)MainDirection, (Vector3f)TopDirection, materialcolor), false);

				if (Position != null)
				{
					item.AddEntities(this.GetMassCenterPointEntity(), false);
				}
				// 40% of the material alpha, for example 255 gives 102. Both visibility branches
				// below then set alpha to 50.
				item.SetColor(System.Drawing.Color.FromArgb((4 * materialcolor.A) / 10, materialcolor));

			}
			surfaceentities[0].SetColor(System.Drawing.Color.FromArgb(50, materialcolor));
			surfaceentities[1].SetColor(System.Drawing.Color.FromArgb(50, materialcolor));
			return surfaceentities;
		}
		protected Solid[] GetSolidCut()
		{
			var solids = GetTechDrawingSolid(new DrawingSolidOption());
			return solids;
		}
		public void SplitLineforPlatePolygon(Vector3d points1, Vector3d points2, out Vector2d[] bas, out Vector2d[] son)
		{
			var sonpoint = ConvertPoint_3d_to_2d(points1);
			var sonpoint2 = ConvertPoint_3d_to_2d(points2);
			List<Vector2d> bas2 = new List<Vector2d>();
			List<Vector2d> son2 = new List<Vector2d>();
			SplitPolygonbyLine(PlatePoints, sonpoint, sonpoint2, bas2, son2);
			bas = bas2.ToArray();
			son = son2.ToArray();
		}

		protected override Solid[] GetTechDrawingSolidInner(DrawingSolidOption option, out bool assingautoparentobject)
		{
			assingautoparentobject = true;
			var solids = new List<Solid>();
			var plap = GetNotChamferedPoints();
			// An empty outline yields no solids.
			if (plap == null || plap.Length==0) return solids.ToArray();
			// The outline (plate-axis points about Position, the mid plane) moved from the bottom
			// face through the thickness along Normal: both faces and a side face per edge.
			var bottom = plap.Select(t => Bottomposition + ConvertPoint_2d_to_3d(t)).ToArray();
			var isclose = bottom.Length > 1 && bottom[0].DistanceTo(bottom[bottom.Length - 1]) < 1e-9;
			solids.Add(Solid.CreateExtrudeSolid(bottom, Normal, Thickness, isclose));
			foreach (var item in solids)
			{
				if (item.EdgeCount == 0) continue;
				item.Attribute.WireWidthPixel = Entityattribbute.Screenssolidwidthpixel;
				item.Attribute.WireColor = Entityattribbute.Screenwiresolidcolor;
			}
			// Every solid with edges ends with Tag4 equal to the vertex count. Four vertices give
			// 4.
			for (int i = 0; i < GetNotChamferedPoints().Length; i++)
			{
				foreach (var item2 in solids)
				{
					if (item2.EdgeCount == 0) continue;
					item2.Tag4 = i + 1;
				}
			}
			return solids.ToArray();
		}
		protected Solid[] GetTechDrawingSolidplateInner(DrawingSolidOption option, out bool assingautoparentobject)
		{
			assingautoparentobject = true;
			var solids = new List<Solid>();
			var platenotchamferedpoints = GetNotChamferedPoints();
			var midpoint = default(Vector3f);
			if (option != null)
			{
				// The midpoint is shifted half a thickness from the mid plane along the unit
				// normal.
				midpoint = (Vector3f)(((Vector3d)Normal).Unitize() * Thickness / 2 + MidPlanePosition);


				solids.Add(CreateFromPlanePoints(platenotchamferedpoints, null, midpoint + Normal * Thickness / 2, Normal, null, null, null));
				solids.Add(CreateFromPlanePoints(platenotchamferedpoints, null, midpoint - Normal * Thickness / 2, -Normal, null, null, null));


			}
			if (option != null && option.AddBoltHole)
			{
				var point3d = GetCircle(7);
				var tessarr = point3d.Take(point3d.Length).Where((t, x) => x % 2 == 0)
					.Select(t => ConvertPoint_2d_to_3d(t) * 0.15f).Select(t => CreateCylinder(0.05f, Thickness * 2, Normal, t + MassCenter - Normal * Thickness))
					.ToArray();
				solids.AddRange(tessarr);
			}

			solids.Add(CreateFromPlanePoints(platenotchamferedpoints, null, midpoint + Normal * Thickness / 2, Normal, null, null, null));
			solids.Add(CreateFromPlanePoints(platenotchamferedpoints, null, midpoint - Normal * Thickness / 2, -Normal, null, null, null));
			foreach (var item in solids)
			{
				if (item.EdgeCount == 0) continue;
				item.Attribute.WireWidthPixel = Entityattribbute.Screenssolidwidthpixel;
				item.Attribute.WireColor = Entityattribbute.Screenwiresolidcolor;
			}
			for (int i = 0; i < GetNotChamferedPoints().Length; i++)
			{
				foreach (var item2 in solids)
				{
					if (item2.EdgeCount == 0) continue;
					item2.Tag4 = i + 1;
				}
			}
			return solids.ToArray();
		}
		protected override SolidBrep[] GetBrepSolidInner(DrawingSolidOption option, out bool assingautoparentobject)
		{
			// The faces of the plate's drawing solid: its outline through its thickness.
			var solids = new List<SolidBrep>(base.GetBrepSolidInner(option, out assingautoparentobject) ?? new SolidBrep[0]);
			if (option != null && option.AddBoltHole)
			{
				var point3d = GetCircle(7);
				var tessarr = point3d.Take(point3d.Length).Where((t, x) => x % 2 == 0)
					.Select(t => ConvertPoint_2d_to_3d(t) * 0.15f).Select(t => CreateBrepCylinder(0.05f, Thickness * 2, Normal, t + MassCenter - Normal * Thickness))
					.ToArray();
				solids.AddRange(tessarr);
			}

			// Every solid with edges ends with Tag equal to the vertex count.
			for (int i = 0; i < GetNotChamferedPoints().Length; i++)
			{
				foreach (var item2 in solids)
				{
					if (item2.Edges.Length == 0) continue;
					item2.Tag = i + 1;
				}
			}
			return solids.ToArray();
		}
		public Model GetModel()
		{
			var plateprofile = PlatePoints;
			// No model is built when there are no points.
			if (plateprofile == null || plateprofile.Length == 0) return null;
			var model = CreateFromPlanePoints(PlatePoints, this.PlateMaterial, MidPlanePosition + Normal * Thickness / 2, Normal, null, null, null);
			return new PlateModel(this);
		}
		/// <summary>
		/// A plate's holes are measured from its mid plane position along its main and top
		/// directions and its normal.
		/// </summary>
		protected override LocalAxes PartAxes => new LocalAxes(MidPlanePosition, MainDirection, TopDirection, Normal);
		public override bool IsShapeCongruent(ConnectionElement other, ShapeCongruentOption mode)
		{
			// Modes below Size compare position within 0.5 too; every mode compares thickness
			// within MinimumTolerance. Other must be a PartPlate.
			if (mode < ShapeCongruentOption.Size && !this.PartPosition.IsSame(other.PartPosition, 0.5f)) return false;
			if (Math.Abs(this.Thickness - other.As<PartPlate>().Thickness) > MinimumTolerance) return false;
			if (mode == ShapeCongruentOption.Perimeter)
			{
				// Perimeter matches when this outline equals the other's points, as they stand or
				// negated (the plate turned half round), in the same order.
				var mine = PlatePoints ?? new Vector2d[0];
				var points = other.As<PartPlate>().PlatePoints ?? new Vector2d[0];
				// The holes must stand alike with the outline, as it stands or turned.
				bool Same(int sign) => mine.Length == points.Length && mine.Zip(points, (a, b) => a.DistanceTo(b * sign) <= MinimumTolerance).All(t => t) && HasSameHoles(other.As<PartPlate>(), sign);
				if (!Same(1) && !Same(-1)) return false;
			}
			return true;
		}
		public override bool IsSame(ConnectionElement other, CopyData copydata)
		{
			if (other is PartPlate)
			{
				// Any plate whose position lies within 0.5 counts as the same. Shape is not
				// compared.
				if (!this.Position.IsSame(other.As<PartPlate>().Position, 0.5f)) return false;
				return true;
			}
			return false;
		}
		protected Vector3d GetMoveOfset()
		{
			// The stored 2d move offset is expressed in plate axes.
			return ConvertPoint_2d_to_3d(((IMoveObject)this).MoveInfo.Moveoffset);
		}
		MoveInfo IMoveObject.MoveInfo { get; } = new MoveInfo();
		/// <summary>
		///  Gets the parent object, in some elements the parent of the move vector is not in this object.
		///  Example in chord buttons.
		/// </summary>
		object IMoveObject.GetParentUpdateObject()
		{
			return this;
		}
		MoveMode IMoveObject.Mode { get; } = MoveMode.Normal;

		public override Vector3f GetNamingPosition()
		{
			// Names are placed at the average of the main-direction contour points, in model
			// axes; a plate with no profile (a gusset that lays no points) at its position.
			if (this._plateprofile == null)
				return (Vector3f)Position;
			var platedrawingpoints2d = this._plateprofile.Contour.GetContourMainDir(this).Points;
			var midpoint = platedrawingpoints2d.Aggregate((t1, t2) => t1 + t2) / platedrawingpoints2d.Length;
			return (Vector3f)(Position + ConvertPoint_2d_to_3d(midpoint));
		}
	}
}
