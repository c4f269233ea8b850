using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Genel;
using static Genel.MTProgress;
using nDrawing;
using static nDrawing.CadEditor;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.StructureElements.Frames;

namespace YapiCizim
{
	/// <summary>
	/// Only BinaFaydaliAlani is public. Every other member is internal or private to this class.
	/// </summary>
	public static class TemelCizim
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void TekTemGrp(Structure str, IList<StructureElement> members, bool ClearKarsilasBilgi,
			AllEntityCollections d, CizimOps o, out List<FoundationSingle> tems, out List<FoundationSingle> temsBenzer,
			out List<List<int>> grup, out bool[] AnkrajAcilimAtla, Bilgi mt)
		{
			// The single footings among members (all the structure's without them); alike ones
			// (the same widths and heights, to the mm) in one group (grup, their places in tems)
			// under its first (temsBenzer); a group's anchors are skipped where no anchored base
			// stands on it.
			tems = (members ?? str.Elements).OfType<FoundationSingle>().ToList();
			temsBenzer = new List<FoundationSingle>();
			grup = new List<List<int>>();
			List<string> anahtar = new List<string>();
			for (int i = 0; i < tems.Count; i++)
			{
				FoundationSingle t = tems[i];
				string k = string.Join(";", new[] { t.ShapeX, t.ShapeY }.SelectMany(b => new[] { b.BT, b.BB, b.P1, b.T1, b.P2 }).Select(v => System.Math.Round(v * 1000)));
				int no = anahtar.IndexOf(k);
				if (no < 0)
				{
					anahtar.Add(k);
					temsBenzer.Add(t);
					grup.Add(new List<int>());
					no = grup.Count - 1;
				}
				grup[no].Add(i);
			}
			AnkrajAcilimAtla = temsBenzer.Select(t => !Ankrajlar(t, str).Any()).ToArray();
		}

		/// <summary>
		/// The anchors of the column bases on the columns standing on the footing: a vertical member
		/// whose foot is on the footing's top, within its base.
		/// </summary>
		static IEnumerable<AnchorBolt> Ankrajlar(FoundationSingle tem, Structure str)
		{
			bool Ustunde(Frame f)
			{
				Vector3d alt = f.DrawStart.z < f.DrawEnd.z ? f.DrawStart : f.DrawEnd;
				Vec2 y = Yerel(tem, alt);
				return System.Math.Abs(f.DirectionX.z) > 0.99 && System.Math.Abs(alt.z - tem.Z) < 1e-3
					&& System.Math.Abs(y.X) <= tem.ShapeX.BT / 2 && System.Math.Abs(y.Y) <= tem.ShapeY.BT / 2;
			}
			return str.Connections.Where(c => (c.ConnectionStructureElements ?? new StructureElement[0]).OfType<Frame>().Any(Ustunde)).SelectMany(c => c.Anchors);
		}

		/// <summary>
		/// A model point in the footing's own plan: about its middle, turned back by its RotateAngle.
		/// </summary>
		static Vec2 Yerel(FoundationSingle tem, Vector3d p) => new Vec2(p.x - tem.X, p.y - tem.Y).RotatedVal(-tem.RotateAngle);

		/// <summary>
		/// This nested type is private, so only TemelCizim can name it or create it.
		/// </summary>
		private class KolonAyakCiz
		{
			internal bool AyakVar { [MethodImpl(MethodImplOptions.NoInlining)] get { return TabanLevha != null; } }

			internal PartPlateColumnBaseConcrete ColBaseConc;
			internal ZENTEZO.Structures.Connections.Connectors.AnchorBolts.AnchorBolt Anchor;
			internal Frame[] cols;
			/// <summary>
			/// The base plate, the columns' foot, and the plan it is seen on (the model's origin
			/// at the paper's, the paper turned by Cevir) with the plan's scale.
			/// </summary>
			internal PartPlate TabanLevha;
			internal Vector3d Ayak;
			GenelCizim.GenelCizimYonet Plan;
			double OlcekEksen;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal KolonAyakCiz(IList<Frame> cols, Vector3d PlaneNormal, double OlcekEksen, Vec2 Cevir)
			{
				// The column base joining the columns: its plate, anchors and the concrete under
				// the plate; the foot is the first column's lower end.
				this.cols = cols.ToArray();
				ZENTEZO.Structures.Connections.Foundations.ConnectionCFBase cf = cols.SelectMany(c => c.StructureElementDetails).OfType<ZENTEZO.Structures.Connections.Foundations.ConnectionCFBase>().FirstOrDefault();
				TabanLevha = cf?.BasePlate;
				Anchor = cf?.Anchor;
				ColBaseConc = cf?.concrete;
				Ayak = cols[0].DrawStart.z < cols[0].DrawEnd.z ? cols[0].DrawStart : cols[0].DrawEnd;
				Plan = new GenelCizim.GenelCizimYonet(PlaneNormal, System.Math.Abs(PlaneNormal.z) > 0.99 ? Vector3d.YAxis : Vector3d.ZAxis) { Origin = Vector3d.Zero };
				Plan.SetPaper(Cevir, Vec2.zero, 1);
				this.OlcekEksen = OlcekEksen;
			}

			/// <summary>
			/// A model point on the plan: the foot at its place at the plan's scale, the point
			/// about the foot at Olcek.
			/// </summary>
			internal Vec2 PlanP(Vector3d p, double Olcek) => Plan.Mod2PapP(Ayak) * OlcekEksen + Plan.Mod2PapV(p - Ayak) * Olcek;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void PlandaCiz(List<KolonAyakCiz> kolonayak, CizimBlok blok, CizimOps o,
				double Olcek, List<List<Vec2>> SurekTemKolonAnkrajOlcuNokta, List<Vec2> SurekTemKolonAnkrajDir)
			{
				// Each foot with a base plate on the plan with its anchors; its dimension points
				// (the column's axis, then the anchors' middles) and the plate's main direction on
				// the plan kept for its dimensions.
				foreach (KolonAyakCiz k in kolonayak.Where(k => k.AyakVar))
				{
					List<Vec2> nokta = new List<Vec2> { k.PlanP(k.Ayak, Olcek) };
					PlandaLevhaAnkCiz(blok.AEC, o, Olcek, k, nokta);
					SurekTemKolonAnkrajOlcuNokta.Add(nokta);
					SurekTemKolonAnkrajDir.Add(k.Plan.Mod2PapV(k.TabanLevha.MainDirection).NormalisedVal());
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static List<KolonAyakCiz> BirlesimleBagliAyaklar(StructureElement elm, Vector3d PlaneNormal, double OlcekEksen, Vec2 Cevir)
			{
				// The feet of the column bases that join columns to the element.
				return elm.StructureElementDetails.OfType<ZENTEZO.Structures.Connections.Foundations.ConnectionCFBase>().Where(c => c.Columns?.Length > 0)
					.Select(c => new KolonAyakCiz(c.Columns, PlaneNormal, OlcekEksen, Cevir)).ToList();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void AnktajCiz(AllEntityCollections d, CizimOps o, double Olcek, double TemelUstY, 
				Vector3d LookDir, List<double> CizimYerX, double MidPlanePosition, bool SilikCiz, out double TabanLevhaUstY)
			{
				// The foot in a section seen along LookDir, on the footing's top (TemelUstY on the
				// sheet), a model point p at (p · (LookDir x Z) - MidPlanePosition) Olcek across
				// it: the concrete under the plate and the plate (faint with SilikCiz), each
				// anchor's axis through them (down its shape's length L from the plate's top, into
				// the footing; to the footing's top when it has none) and its hole's sides through
				// the plate; the anchors' places added to CizimYerX. NaN without a plate.
				TabanLevhaUstY = double.NaN;
				if (!AyakVar) return;
				Vector3d sag = LookDir.Cross(Vector3d.ZAxis).Normalize();
				double X(Vector3d p) => (p.Dot(sag) - MidPlanePosition) * Olcek;
				double levhaAlt = TemelUstY + (ColBaseConc?.Thickness ?? 0) * Olcek, ust = TabanLevhaUstY = levhaAlt + TabanLevha.Thickness * Olcek;
				void Kutu(PartPlate l, double y0, double y1, Layer lay)
				{
					if (!(l?.PlatePoints?.Length > 0) || y1 <= y0) return;
					List<double> x = l.ConvertPoint_2d_to_3d(l.PlatePoints).Select(p => X(l.Position + p)).ToList();
					d.PoliLines.Add(true, new Vec2(x.Min(), y0), new Vec2(x.Max(), y0), new Vec2(x.Max(), y1), new Vec2(x.Min(), y1)).Layer = SilikCiz ? o.ds.LayGizli : lay;
				}
				Kutu(ColBaseConc, TemelUstY, levhaAlt, o.ds.LayConc);
				Kutu(TabanLevha, levhaAlt, ust, o.ds.LayLevDet);
				double r = (Anchor?.CutDiameter ?? 0) / 2 * Olcek, alt = Anchor?.Shape?.L > 0 ? ust - Anchor.Shape.L * Olcek : TemelUstY;
				foreach (double x in (Anchor?.Calculate3dBoltPositions() ?? new Vector3d[0]).Select(p => System.Math.Round(X(p), 9)).Distinct())
				{
					d.AddLine(new Vec2(x, alt), new Vec2(x, ust), o.ds.LayElmEksen);
					d.AddLine(new Vec2(x - r, levhaAlt), new Vec2(x - r, ust), o.ds.LayBir);
					d.AddLine(new Vec2(x + r, levhaAlt), new Vec2(x + r, ust), o.ds.LayBir);
					CizimYerX.Add(x);
				}
			}
		}

		internal class AnkrajAcilim
		{
			/// <summary>
			/// These fields have no modifier, so they are private to AnkrajAcilim.
			/// </summary>
			ZENTEZO.Structures.Connections.Connectors.AnchorFoundBasePlate Anchor;
			double TabanLevhaUstY;

			#region Boş

			double TemelUstY;
			double Olcek;
			PartPlateColumnBase TabanLevha;

			/// <summary>
			/// This constructor has no access modifier, so it is private. Only code inside
			/// AnkrajAcilim, such as BirlAnkAc, can create an instance.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			AnkrajAcilim(double Olcek, ZENTEZO.Structures.Connections.Connectors.AnchorFoundBasePlate Anchor,
				PartPlate ColBasePlate, PartPlateColumnBaseConcrete ColBaseConc)
			{
				// The column base is in mm, the sheet in metres as the model: the scale takes both.
				this.Olcek = Olcek / 1000;
				this.Anchor = Anchor;
				TabanLevha = ColBasePlate as PartPlateColumnBase;
				TemelUstY = 0;
				TabanLevhaUstY = (ColBaseConc?.Thickness ?? 0) + ColBasePlate.Thickness;
			}

			#endregion Boş

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static AnkrajAcilim BirlAnkAc(DetailBase cnn, double Olcek)
			{
				// A column base with its plate and anchors.
				return cnn is ZENTEZO.Structures.Connections.Foundations.ConnectionCFBase cf && cf.BasePlate != null && cf.Anchor != null
					? new AnkrajAcilim(Olcek, cf.Anchor, cf.BasePlate, cf.concrete) : null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void AnkrajAcilimCiz(AllEntityCollections d, CizimOps o, bool SilikCiz, bool Metrajli)
			{
				// The base plate seen from above, its middle at (0, 0) (faint with SilikCiz), the
				// anchors' holes in it, their places dimensioned in a chain under it and left of it
				// and the plate's sides beyond those; Metrajli writes the anchors' count under it,
				// with their diameter and length where they have a shape.
				Vector3d m = ((PartPlate)TabanLevha).Position;
				List<Vec2> yer = Anchor.Calculate3dBoltPositions().Select(p => new Vec2((p - m).Dot(TabanLevha.MainDirection), (p - m).Dot(TabanLevha.TopDirection)) * Olcek).ToList();
				double bx = TabanLevha.Height / 2 * Olcek, by = TabanLevha.Width / 2 * Olcek;
				d.PoliLines.Add(true, new Vec2(-bx, -by), new Vec2(bx, -by), new Vec2(bx, by), new Vec2(-bx, by)).Layer = SilikCiz ? o.ds.LayGizli : o.ds.LayLevDet;
				foreach (Vec2 p in yer)
					d.Circles.Add(p, Anchor.CutDiameter / 2 * Olcek).Layer = o.ds.LayBir;
				void Zincir(IEnumerable<double> v, System.Func<double, Vec2> P, Vec2 kay, double kenar)
				{
					List<double> s = v.Select(x => System.Math.Round(x, 9)).Distinct().OrderBy(x => x).ToList();
					for (int i = 1; i < s.Count; i++)
						GenelCizim.OlcuEkle(d, P(s[i - 1]), P(s[i]), P(s[i - 1]) + kay, this.Olcek * 1000, o);
					GenelCizim.OlcuEkle(d, P(-kenar), P(kenar), P(-kenar) + kay * 2, this.Olcek * 1000, o);
				}
				Zincir(yer.Select(p => p.X), x => new Vec2(x, -by), new Vec2(0, -o.OlcuCizUzak), bx);
				Zincir(yer.Select(p => p.Y), y => new Vec2(-bx, y), new Vec2(-o.OlcuCizUzak, 0), by);
				if (!Metrajli) return;
				Text yazi = d.AddText(new Vec2(-bx, -by - 3 * o.OlcuCizUzak), yer.Count + " ANKRAJ" + (Anchor.Shape == null ? "" : " M" + Anchor.Shape.D + " L=" + Anchor.Shape.L));
				yazi.Height = o.ds.txtKucuk.Height;
				yazi.TextStyle = o.ds.txtKucuk;
				yazi.Layer = o.ds.LayTxt;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static PoliLine TekTekTemCiz(FoundationSingle tektem, List<string> GrupTemIsim, AllEntityCollections d,
			CizimOps o, double Olcek, bool KesitAcilimi, bool AnkrajAcilimAtla, Structure str)
		{
			// The footing's plan in its own axes (turned back by its RotateAngle), its middle at (0, 0): its base, its top step inside, its anchors'
			// holes unless AnkrajAcilimAtla, its widths dimensioned under and left of it and the
			// names of the footings alike over it; with KesitAcilimi its section across X beside
			// the plan, with its base width and height. Gives the base's outline. The model's
			// sizes reach the sheet at m (Olcek by the model's length unit); dimensions read Olcek.
			double m = Olcek * str.LengthScale;
			double bx = tektem.ShapeX.BT / 2 * m, by = tektem.ShapeY.BT / 2 * m;
			PoliLine Kutu(double x0, double y0, double x1, double y1, Layer lay)
			{
				PoliLine k = d.PoliLines.Add(true, new Vec2(x0, y0), new Vec2(x1, y0), new Vec2(x1, y1), new Vec2(x0, y1));
				k.Layer = lay;
				return k;
			}
			PoliLine cevre = Kutu(-bx, -by, bx, by, o.ds.LayTemel);
			if (tektem.ShapeX.BB > 0 && tektem.ShapeY.BB > 0)
				Kutu(-tektem.ShapeX.BB / 2 * m, -tektem.ShapeY.BB / 2 * m, tektem.ShapeX.BB / 2 * m, tektem.ShapeY.BB / 2 * m, o.ds.LayTemel);
			if (!AnkrajAcilimAtla)
				foreach (AnchorBolt a in Ankrajlar(tektem, str))
					foreach (Vector3d p in a.Calculate3dBoltPositions())
						d.Circles.Add(Yerel(tektem, p) * m, a.CutDiameter / 2 * m).Layer = o.ds.LayBir;
			GenelCizim.OlcuEkle(d, new Vec2(-bx, -by), new Vec2(bx, -by), new Vec2(-bx, -by - o.OlcuCizUzak), Olcek, o);
			GenelCizim.OlcuEkle(d, new Vec2(-bx, -by), new Vec2(-bx, by), new Vec2(-bx - o.OlcuCizUzak, -by), Olcek, o);
			Text yazi = d.AddText(new Vec2(-bx, by + o.ds.txtKucuk.Height / 2), string.Join(", ", GrupTemIsim));
			yazi.Height = o.ds.txtKucuk.Height;
			yazi.TextStyle = o.ds.txtKucuk;
			yazi.Just = Text.Justify.BottomLeft;
			yazi.Layer = o.ds.LayTxt;
			if (!KesitAcilimi || tektem.H <= 0) return cevre;
			// The section across its X: the base step P1 high, the slope T1 up to the top step BB wide
			// (the base's width without one), P2 high.
			FoundationSingleShape s = tektem.ShapeX;
			double x0 = 2 * bx + 3 * o.OlcuCizUzak, hb = s.BT / 2, ht = s.BB > 0 ? s.BB / 2 : hb;
			Vec2 K(double x, double y) => new Vec2(x0 + x * m, -by + y * m);
			d.PoliLines.Add(true, K(-hb, 0), K(hb, 0), K(hb, s.P1), K(ht, s.P1 + s.T1), K(ht, tektem.H), K(-ht, tektem.H), K(-ht, s.P1 + s.T1), K(-hb, s.P1)).Layer = o.ds.LayTemel;
			GenelCizim.OlcuEkle(d, K(-hb, 0), K(hb, 0), K(-hb, 0) - new Vec2(0, o.OlcuCizUzak), Olcek, o);
			GenelCizim.OlcuEkle(d, K(hb, 0), K(hb, tektem.H), K(hb, 0) + new Vec2(o.OlcuCizUzak, 0), Olcek, o);
			// The column bases on it, their anchors' places dimensioned in a chain over them.
			List<double> yerX = new List<double>();
			double ust = K(0, tektem.H).Y;
			Vec2 ex = new Vec2(tektem.RotateAngle);
			Vector3d ey = new Vector3d(-ex.Y, ex.X, 0);
			foreach (KolonAyakCiz k in KolonAyakCiz.BirlesimleBagliAyaklar(tektem, ey, m, Vec2.ux))
			{
				k.AnktajCiz(d, o, m, K(0, tektem.H).Y, ey, yerX, tektem.X * ex.X + tektem.Y * ex.Y - x0 / m, false, out double levhaUst);
				if (!double.IsNaN(levhaUst)) ust = System.Math.Max(ust, levhaUst);
			}
			yerX = yerX.Distinct().OrderBy(x => x).ToList();
			for (int i = 1; i < yerX.Count; i++)
				GenelCizim.OlcuEkle(d, new Vec2(yerX[i - 1], ust), new Vec2(yerX[i], ust), new Vec2(yerX[i - 1], ust + o.OlcuCizUzak), Olcek, o);
			return cevre;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double BinaFaydaliAlani(Structure str)
		{
			// The plan's area within the outer grid lines, in m².
			AksCevreBelirle(str, str.LengthScale, out _, out _, out List<Vec2> cevre, new List<List<Vec2>>());
			double alan = 0;
			for (int i = 2; i < cevre.Count; i++)
				alan += Tools2D.AreaSin(cevre[0], cevre[i - 1], cevre[i]);
			return alan / 2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AksCevreBelirle(Structure str, double OlcekEksen, out Vec2[][] CevreBil, out List<Vec2> GenisCevreOlEks,
			out List<Vec2> AksCevreOlEks, List<List<Vec2>> TemelDisHepsi)
		{
			// The grid lines' outline on the paper (the model's origin at the paper's, OlcekEksen
			// to it): the hull of their crossings, anticlockwise (AksCevreOlEks), its sides
			// (CevreBil), and the box about it and the foundations' outlines (GenisCevreOlEks).
			ZENTEZO.Structures.Grids.GridLine[] aks = str.AksSystem.Axes;
			List<Vec2> kes = new List<Vec2>();
			for (int i = 0; i < aks.Length; i++)
				for (int j = i + 1; j < aks.Length; j++)
					if (aks[i].IntersectInfinite(aks[j]) is Vector2d k)
						kes.Add(new Vec2(k.X, k.Y) * OlcekEksen);
			// The lower chain of the crossings along X, then the upper one back (monotone chain).
			kes = kes.OrderBy(p => p.X).ThenBy(p => p.Y).ToList();
			List<Vec2> h = AksCevreOlEks = new List<Vec2>();
			foreach (IEnumerable<Vec2> zincir in new[] { kes, Enumerable.Reverse(kes) })
			{
				int bas = h.Count;
				foreach (Vec2 p in zincir)
				{
					while (h.Count >= bas + 2 && Tools2D.AreaSin(h[h.Count - 2], h[h.Count - 1], p) <= 0)
						h.RemoveAt(h.Count - 1);
					h.Add(p);
				}
				if (h.Count > 0) h.RemoveAt(h.Count - 1);
			}
			CevreBil = h.Select((p, i) => new[] { p, h[(i + 1) % h.Count] }).ToArray();
			List<Vec2> hepsi = h.Concat(TemelDisHepsi.SelectMany(t => t)).ToList();
			GenisCevreOlEks = hepsi.Count == 0 ? new List<Vec2>() : new List<Vec2> { new Vec2(hepsi.Min(p => p.X), hepsi.Min(p => p.Y)), new Vec2(hepsi.Max(p => p.X), hepsi.Min(p => p.Y)),
				new Vec2(hepsi.Max(p => p.X), hepsi.Max(p => p.Y)), new Vec2(hepsi.Min(p => p.X), hepsi.Max(p => p.Y)) };
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double TemelAplCiz(Structure str, CizimBlok blok, CizimOps o, string FirmaIsim, Bilgi mt)
		{
			// The column feet on the setting-out plan (the model's origin at the paper's, the
			// block's scale to it): each base plate with its anchors, their places dimensioned in
			// a chain from the column's axis along the plate's two directions. Gives the
			// building's area.
			List<List<Vec2>> nokta = new List<List<Vec2>>();
			List<Vec2> yon = new List<Vec2>();
			KolonAyakCiz.PlandaCiz(str.Elements.Where(e => e is IFoundation).SelectMany(e => KolonAyakCiz.BirlesimleBagliAyaklar(e, -Vector3d.ZAxis, blok.Olcek * str.LengthScale, Vec2.ux)).ToList(),
				blok, o, blok.Olcek * str.LengthScale, nokta, yon);
			for (int i = 0; i < nokta.Count; i++)
				foreach (Vec2 u in new[] { yon[i], yon[i].Ccw90() })
				{
					Vec2 c = nokta[i][0], v = -u.Ccw90();
					List<double> s = nokta[i].Select(p => System.Math.Round((p - c) % u, 9)).Distinct().OrderBy(x => x).ToList();
					Vec2 yer = c + v * (nokta[i].Max(p => (p - c) % v) + o.OlcuCizUzak);
					for (int j = 1; j < s.Count; j++)
						GenelCizim.OlcuEkle(blok.AEC, c + u * s[j - 1], c + u * s[j], yer + u * s[j - 1], blok.Olcek, o);
				}
			return BinaFaydaliAlani(str);
		}

		#region Temel Uzunlamasına Adi Çizme

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SurekTemCizBasit(FoundationContinuous surek, AllEntityCollections d, CizimOps o, double Olcek,
			List<List<Vec2>> KenarCizgiler, List<List<Vec2>> OrtaCizgiler, List<Text> SurekTemIsim)
		{
			// The strip on the plan, the model's origin at the paper's: its outline B wide about
			// its axis, the axis as its middle line, its name by the middle.
			Vec2 a = new Vec2(surek.DrawStart.x, surek.DrawStart.y) * Olcek, b = new Vec2(surek.DrawEnd.x, surek.DrawEnd.y) * Olcek;
			Vec2 yan = (b - a).Normalize().Ccw90() * (surek.B / 2 * Olcek);
			List<Vec2> kenar = new List<Vec2> { a - yan, b - yan, b + yan, a + yan };
			d.PoliLines.Add(true, kenar.ToArray()).Layer = o.ds.LayTemel;
			d.AddLine(a, b, o.ds.LayAksCizgi);
			Text yazi = d.AddText((a + b) * 0.5 + yan, Metraj.MetrajYonet.PozIsim(surek));
			yazi.Height = o.ds.txtKucuk.Height;
			yazi.TextStyle = o.ds.txtKucuk;
			yazi.Just = Text.Justify.BottomLeft;
			yazi.Layer = o.ds.LayTxt;
			KenarCizgiler.Add(kenar);
			OrtaCizgiler.Add(new List<Vec2> { a, b });
			SurekTemIsim.Add(yazi);
		}

		/// <summary>
		/// This method must stay private. It takes the private KolonAyakCiz, and a wider access
		/// level would cause an inconsistent-accessibility compile error.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static PoliLine PlandaLevhaAnkCiz(AllEntityCollections d, CizimOps o, double Olcek, KolonAyakCiz kolay,
			List<Vec2> AnkrajOlcuNokta)
		{
			// The foot's base plate on the plan and its anchors' holes in it, their middles added
			// to AnkrajOlcuNokta. Gives the plate's outline.
			PartPlate l = kolay.TabanLevha;
			PoliLine cevre = d.PoliLines.Add(true, l.ConvertPoint_2d_to_3d(l.PlatePoints).Select(p => kolay.PlanP(l.Position + p, Olcek)).ToArray());
			cevre.Layer = o.ds.LayLevDet;
			foreach (Vector3d p in kolay.Anchor?.Calculate3dBoltPositions() ?? new Vector3d[0])
			{
				Vec2 m = kolay.PlanP(p, Olcek);
				d.Circles.Add(m, kolay.Anchor.CutDiameter / 2 * Olcek).Layer = o.ds.LayBir;
				AnkrajOlcuNokta.Add(m);
			}
			return cevre;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<Vec2[]> AksCiz(Structure str, AllEntityCollections d, CizimOps o, double Olcek,
			List<Vec2> GenisCevre, out List<Text[]> AksIsim, out List<Line> AksCizLn)
		{
			// Each grid line of the structure across the box of GenisCevre's points (the model's
			// origin at the paper's, Olcek to it), reaching OlcuCizUzak3 beyond it, its name in a
			// circle at each end. Gives each line's ends.
			AksIsim = new List<Text[]>();
			AksCizLn = new List<Line>();
			List<Vec2[]> uclar = new List<Vec2[]>();
			double r = o.ds.txtOrta.Height;
			foreach (ZENTEZO.Structures.Grids.GridLine g in str.AksSystem.Axes)
			{
				Vec2 p0 = new Vec2(g.FirstPoint.X, g.FirstPoint.Y) * Olcek, yon = new Vec2(g.Direction.X, g.Direction.Y);
				Vec2 a = p0 + yon * (GenisCevre.Min(p => (p - p0) % yon) - o.OlcuCizUzak3), b = p0 + yon * (GenisCevre.Max(p => (p - p0) % yon) + o.OlcuCizUzak3);
				AksCizLn.Add(d.AddLine(a, b, o.ds.LayAksCizgi));
				AksIsim.Add(new[] { a - yon * r, b + yon * r }.Select(m =>
				{
					d.Circles.Add(m, r).Layer = o.ds.LayAksCizgi;
					Text t = d.AddText(m, g.GridName);
					t.Height = o.ds.txtOrta.Height;
					t.TextStyle = o.ds.txtOrta;
					t.Layer = o.ds.LayTxt;
					t.MoveByJustfy(Text.MoveJustfy.MiddleMiddle, 1);
					return t;
				}).ToArray());
				uclar.Add(new[] { a, b });
			}
			return uclar;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SurekTemOnc(Structure str, IList<StructureElement> members, bool ClearKarsilasBilgi, out List<FoundationContinuous> tems, Bilgi mt)
		{
			// The continuous footings among members (all the structure's without them).
			tems = (members ?? str.Elements).OfType<FoundationContinuous>().ToList();
		}
		/// <summary>
		/// Tek sürekli temel çizimi.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void TekSurekTemCiz(Structure str, FoundationContinuous tem, AllEntityCollections d,
			CizimOps o, double Olcek, YeniKesitIsim KesitIsimGen)
		{
			// The strip's section across it: its base B wide and D2 high, on it its web B0 wide up
			// to D (the base's width where it has no web); its width and depth dimensioned, and
			// under it the next section's letter. The model's sizes reach the sheet at Olcek by
			// the model's length unit; dimensions read Olcek.
			double hb = tem.B / 2, hw = tem.B0 > 0 ? tem.B0 / 2 : hb, m = Olcek * str.LengthScale;
			Vec2 K(double x, double y) => new Vec2(x * m, y * m);
			d.PoliLines.Add(true, K(-hb, 0), K(hb, 0), K(hb, tem.D2), K(hw, tem.D2), K(hw, tem.D), K(-hw, tem.D), K(-hw, tem.D2), K(-hb, tem.D2)).Layer = o.ds.LayTemel;
			GenelCizim.OlcuEkle(d, K(-hb, 0), K(hb, 0), K(-hb, 0) - new Vec2(0, o.OlcuCizUzak), Olcek, o);
			GenelCizim.OlcuEkle(d, K(hb, 0), K(hb, tem.D), K(hb, 0) + new Vec2(o.OlcuCizUzak, 0), Olcek, o);
			string harf = KesitIsimGen.KesitHarfYeni();
			Text yazi = d.AddText(K(0, 0) - new Vec2(0, 2 * o.OlcuCizUzak), "KESİT " + harf + "-" + harf);
			yazi.Height = o.ds.txtOrta.Height;
			yazi.TextStyle = o.ds.txtOrta;
			yazi.Layer = o.ds.LayTxt;
			yazi.MoveByJustfy(Text.MoveJustfy.MiddleMiddle, 1);
		}

		#endregion Temel Uzunlamasına Adi Çizme
	}
}
