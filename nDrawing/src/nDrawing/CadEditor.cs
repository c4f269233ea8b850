/*
 * Builds and edits drawing blocks. A CizimBlok owns an AllEntityCollections made from the drawing
 * format, may hold nested sub-blocks, and keeps typed lists of annotation groups. Its bounds come
 * from its own entities plus those of every sub-block, recursively. A rectangular frame is built
 * from those bounds grown by an offset, and Move shifts only the origin and the sheet corners.
 * Grup subclasses keep their drawn entities in one list and refer to special members by ushort
 * index, with ushort.MaxValue meaning unset. KaynakBil keeps the vertices of its arrow polyline
 * consistent through chained property setters, and PafAlan sizes a rectangular sheet area.
 */
using Genel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace nDrawing
{
	public partial class CadEditor
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CadEditor()
		{
		}

		/// <summary>
		/// Sheet block whose constructor only passes the drawing format on to the CizimBlok
		/// constructor.
		/// </summary>
		public class PaftaBil : CadEditor.CizimBlok
		{
			public PaftaBil(DrawingFormats Format)
				: base(Format)
			{
			}

			/// <summary>
			/// A rectangle given by its four edges Sol, Sag, Alt and Ust, with WdHepsi and HgHepsi
			/// as its width and height, plus three sub-area heights.
			/// </summary>
			public class PafAlan
			{
				/// <summary>
				/// HgPafDetay, HgUstAciklama and HgDeprAciklama are set only by copying from ozelAl
				/// in the edge constructor; the text-height constructor leaves them at 0.
				/// </summary>
				internal double HgPafDetay;

				internal double HgUstAciklama;

				internal double HgDeprAciklama;

				internal double WdHepsi;

				internal double HgHepsi;

				public double Sol;

				public double Sag;

				public double Ust;

				public double Alt;

				[MethodImpl(MethodImplOptions.NoInlining)]
				internal PafAlan(double MinYazYuk, CadEditor.Pafta.EkBilgi ebil)
				{
					// Five rows of text two text heights apart, as wide as the longest of them needs
					// but at least 60 text heights.
					int enUzun = new[] { string.Join(" ", ebil.FirmKelime), ebil.ProjeKelime[0], ebil.CizimKonu }.Max(s => s?.Length ?? 0);
					// With MinYazYuk 2.5 and a longest string of 70 characters, the width is
					// Math.Max(60, 74) * 2.5 = 185; if every string has 56 characters or fewer,
					// the floor gives 60 * 2.5 = 150. A null string counts as length 0, but
					// ProjeKelime needs at least one element.
					WdHepsi = Math.Max(60, enUzun + 4) * MinYazYuk;
					// Ten text heights, so 25 for MinYazYuk 2.5; Sol and Alt keep their default 0,
					// so the rectangle starts at the origin and Sag and Ust equal the width and
					// height.
					HgHepsi = 5 * 2 * MinYazYuk;
					Sag = WdHepsi;
					Ust = HgHepsi;
				}

				/// <summary>
				/// Swapped edges, Sag below Sol or Ust below Alt, give negative sizes here; when
				/// ozelAl is given it supplies only the three sub-area heights.
				/// </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal PafAlan(double Sol, double Sag, double Alt, double Ust, CadEditor.PaftaBil.PafAlan ozelAl)
				{
					this.Sol = Sol;
					this.Sag = Sag;
					this.Alt = Alt;
					this.Ust = Ust;
					WdHepsi = Sag - Sol;
					HgHepsi = Ust - Alt;
					// A null ozelAl leaves the sub-area heights at 0.
					if (ozelAl != null)
					{
						HgPafDetay = ozelAl.HgPafDetay;
						HgUstAciklama = ozelAl.HgUstAciklama;
						HgDeprAciklama = ozelAl.HgDeprAciklama;
					}
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				internal double SolSinir()
				{
					return Sol;
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				internal double AltSinir()
				{
					return Alt;
				}

				/// <summary>
				/// Corners run lower left, lower right, upper right, upper left, which is
				/// counter-clockwise when Sag &gt; Sol and Ust &gt; Alt.
				/// </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal Vec2[] KoseNoktalari()
				{
					return new Vec2[] { new Vec2(Sol, Alt), new Vec2(Sag, Alt), new Vec2(Sag, Ust), new Vec2(Sol, Ust) };
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				internal void YukseklikAyarla(double yukseklik)
				{
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				internal bool SigmiyorMu(double genislik, double yukseklik)
				{
					return true;
				}
			}
		}

		public abstract partial class BlockAlt
		{
			/// <summary>
			/// Created once by the constructor from the drawing format; the frame code adds and
			/// removes its polyline through this collection.
			/// </summary>
			public AllEntityCollections AEC;

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected BlockAlt(DrawingFormats Format)
			{
				AEC = new AllEntityCollections(Format);
			}
		}

		public partial class CizimBlok : BlockAlt, BlockAlt.IDisCevre, ITanimNok
		{
			public CizimBlok.BlokCizKonu Konu;

			public ITanimNok Pafta;

			public List<CizimBlok.KaynakBil> Kaynaklar;

			public List<CizimBlok.OkUzakBil> Oklar;

			public List<CizimBlok.DimBil> Olculer;

			public List<CizimBlok.OnemNok> OnemNoklar;

			public List<CizimBlok.KotBil> Kotlar;

			/// <summary>
			/// Stays null until FrameCizBilEkle creates it on first use.
			/// </summary>
			public List<CizimBlok.FrameCizBil> Frames;

			public List<CizimBlok.KisaltmaBilgi> Kisaltmalar;

			public List<CizimBlok.YapiElemani> YapiElemanlari;

			public List<CizimBlok.AksCizBil> Akslar;

			public List<CizimBlok.MoveStickBil> MoveStick;

			public List<CizimBlok.ReferansBil> Referanslar;

			public List<CizimBlok.KesitBil> Kesitler;

			/// <summary>
			/// May be null; AllEntWithAltBlok then treats the block as having no sub-blocks.
			/// </summary>
			public List<CizimBlok> AltBloklar;

			public int OptimizasyonSirasi;

			public double Olcek;

			public double Olcek2;

			/// <summary>
			/// Null until CerceveEkle runs, and CerceveTekrarDuzenle does nothing while it is null.
			/// </summary>
			public PoliLine Cerceve;

			public object Metraj;

			public object EkBilgiler;

			public string IcerikTanitici;

			/// <summary>
			/// ToString shows Name, falling back to IcerikTanitici when Name is null.
			/// </summary>
			public string Name;

			/// <summary>
			/// The start box is inverted, with MaxValue at the lower left and MinValue at the upper
			/// right. Entities of sub-blocks take part too, since the loop runs over
			/// AllEntWithAltBlok.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Vec2[] CalcBounds()
			{
				// {lower left, upper right} of the entities, in the block's own coordinates.
				Vec2[] e = { new Vec2(double.MaxValue, double.MaxValue), new Vec2(double.MinValue, double.MinValue) };
				foreach (Entity ent in AllEntWithAltBlok())
					Entity.AddExtremesTo(ref e, ent.Bounds());
				// With no entities the loop never runs and e[0].X stays above e[1].X, so the
				// method returns two zero vectors instead of the inverted box.
				if (e[0].X > e[1].X) e = new Vec2[] { Vec2.zero, Vec2.zero };
				return e;
			}

			/// <summary>
			/// Depth-first: the block's own Entities come first, then each sub-block's full list in
			/// AltBloklar order. Each call builds a new list, so adding to it or removing from it
			/// leaves Entities alone, though the entity objects are the same. The sub-block graph
			/// must be free of cycles or the recursion never ends.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public List<Entity> AllEntWithAltBlok()
			{
				List<Entity> ret = new List<Entity>(Entities);
				if (AltBloklar != null)
					foreach (CizimBlok b in AltBloklar) ret.AddRange(b.AllEntWithAltBlok());
				return ret;
			}

			/// <summary>
			/// The definition point ITanimNok asks for is the block origin Orjin.
			/// </summary>
			public Vec2 TanimNok
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return Orjin;
				}
			}

			/// <summary>
			/// Corners of the bounds grown by offset on every side, ordered lower left, lower
			/// right, upper right, upper left. Bounds (0,0)-(10,5) with offset 2 give (-2,-2),
			/// (12,-2), (12,7), (-2,7). A negative offset shrinks the box, and an empty block
			/// yields a square of half-side offset around the origin.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Vec2[] DisCevreOffset(double offset)
			{
				Vec2[] b = CalcBounds();
				Vec2 o = new Vec2(offset, offset);
				return new Vec2[] { b[0] - o, new Vec2(b[1].X + offset, b[0].Y - offset), b[1] + o, new Vec2(b[0].X - offset, b[1].Y + offset) };
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void AfterEdit(bool callinner = true)
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string ToString()
			{
				return Name ?? IcerikTanitici;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public List<CizimBlok.Grup> Gruplar(byte skip = 0)
			{
				return null;
			}

			/// <summary>
			/// Rebuilds the frame at a new offset on the same layer; the layer is taken first
			/// because Cerceve is cleared before the new frame is made.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void CerceveTekrarDuzenle(double CercEk)
			{
				if (Cerceve == null) return;
				Layer lay = Cerceve.Layer;
				// The old frame leaves both PoliLines and Entities, and Cerceve is nulled, before
				// CerceveEkle measures the bounds again.
				AEC.PoliLines.Remove(Cerceve);
				AEC.Entities.Remove(Cerceve);
				Cerceve = null;
				CerceveEkle(CercEk, lay);
			}

			/// <summary>
			/// Only corners 0 and 2 of the offset box, lower left and upper right, are passed on;
			/// the overload rebuilds the other two.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void CerceveEkle(double BndOffset, Layer lay)
			{
				Vec2[] c = DisCevreOffset(BndOffset);
				CerceveEkle(c[0], c[2], lay);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void CerceveEkle(Vec2 p0, Vec2 p1, Layer lay, bool UpdateBounds = true)
			{
				// The frame is a rectangle round the block; CerPnt holds its corners on the sheet.
				Vec2[] c = { p0, new Vec2(p1.X, p0.Y), p1, new Vec2(p0.X, p1.Y) };
				Cerceve = AEC.PoliLines.Add(c, true);
				Cerceve.Layer = lay;
				// With UpdateBounds false, CerPnt keeps its old corners and may no longer match
				// the new Cerceve. Otherwise each point is a frame corner plus Orjin, so corner
				// (-2,-2) with Orjin (100,50) becomes (98,48).
				if (UpdateBounds)
					CerPnt = c.Select(p => p + Orjin).ToList();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public CizimBlok.AksCizBil AksCizBilEkle(Vec2 TanimNok, Vec2 DisYon, string AksIsim, Vec2 YazYon, Layer lay, TextStyle txt)
			{
				return null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public CizimBlok.AksCizBil AksCizBilEkle(CizimBlok.AksCizBil ters)
			{
				return null;
			}

			/// <summary>
			/// Frames is created on first use, and the new group's Parent is this block.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public CizimBlok.FrameCizBil FrameCizBilEkle(Vec2 p0, Vec2 p1, List<Entity> Entities, object Source)
			{
				// The member drawn from p0 to p1 with its entities, recorded so that the editor's
				// commands find it.
				CizimBlok.FrameCizBil f = new CizimBlok.FrameCizBil(p0, p1, Entities, Source) { Parent = this };
				(Frames ?? (Frames = new List<CizimBlok.FrameCizBil>())).Add(f);
				return f;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public CizimBlok.KisaltmaBilgi KisaltmaBilgiEkle()
			{
				return null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public CizimBlok.YapiElemaniKaynak KaynakIziEkle(object Weld)
			{
				return null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public CizimBlok.KotBil KotEkle(Vec2 NesneNok, Vec2 IsaretUcu, Vec2 OkYon, Vec2 KirYon, string Kot, bool NoktaKont, AllEntityCollections aec, Layer lay, TextStyle txt, double MinYazYuk)
			{
				return null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public CizimBlok.DimBil OlcuEkle(Vec2 OlcYon, Vec2 OlcDik, bool ParalelOlcu, List<double> SiraliNoktalar, Vec2[] NesneBnds, int Yerles, double EkNesneUz, double OlcCizNesUzak, AllEntityCollections aec, Layer lay, DimStyle style)
			{
				return null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public CizimBlok.DimBil[] OlcuEkle(Vec2 OlcYon, Vec2 OlcDik, bool ParalelOlcu, List<double> SiraliNoktalar, Vec2[] NesneBnds, int Yerles, double EkNesneUz, double OlcCizNesUzak, AllEntityCollections aec, Layer lay, DimStyle style, double OlcCizNesUzak2)
			{
				return null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public CizimBlok.DimBil OlcuEkle(CizimBlok.DimBil eski, Vec2[] NesneBnds, int Yerles, double EkNesneUz, double OlcCizNesUzak, AllEntityCollections aec, Layer lay, DimStyle style)
			{
				return null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public CizimBlok.KaynakBil KaynakEkle(double KayNokOr0, Vec2 DirsekNok, Vec2 Lim0, Vec2 Lim1, bool ForceKenarFullWeld, string a1, AllEntityCollections aec, Layer lay, TextStyle txst, CizimBlok.KaynakBil.WeldNonStrElm weld, object YapElm)
			{
				return null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public CizimBlok.OkUzakBil OkEkle(PoliLine ok, Vec2 OkDir, byte Flag)
			{
				return null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public CizimBlok.MoveStickBil MoveStickEkle(int FromEnt)
			{
				return null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public CizimBlok.KesitBil KesitBilEkle(CizimBlok.KesitBil ekle)
			{
				return null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public CizimBlok.ReferansBil ReferansBilEkle(Text txt, string Isaret)
			{
				return null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private CizimBlok.OnemNok YeniOnemNok()
			{
				return null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public CizimBlok.OnemNok OnemNokEkle(CizimBlok.OnemNok k)
			{
				return null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public CizimBlok.OnemNokYapEl OnemNokEkle(object YapiElemani)
			{
				return null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public CizimBlok.OnemNokYapEl OnemNokEkle(object YapiElemani, int FromBlokAECEnt)
			{
				return null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public CizimBlok.OnemNok OnemNokEkle(List<Entity> Entities)
			{
				return null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public CizimBlok.OnemNokYapEl OnemNokEkle(object YapiElemani, List<Entity> Entities)
			{
				return null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Move(Vec2 move)
			{
				// The entities stay in the block's coordinates; the block's origin on the sheet moves.
				Orjin += move;
				// CerPnt must be set before Move is called, as Select on a null list throws; a
				// move of (5,0) shifts every sheet corner 5 along X.
				CerPnt = CerPnt.Select(p => p + move).ToList();
			}

			public abstract partial class Grup : IContainEntities
			{
				/// <summary>
				/// The same ushort.MaxValue the subclasses store in their index fields to mark an
				/// entity as absent.
				/// </summary>
				protected const ushort DisabledNo = ushort.MaxValue;

				public byte Flag;

				private List<Entity> entityList = new List<Entity>();

				public object Tag;

				public List<Entity> Entities
				{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get
					{
						return entityList;
					}
					[MethodImpl(MethodImplOptions.NoInlining)]
					set
					{
						// A null assignment becomes an empty list, so Entities is never null.
						entityList = value ?? new List<Entity>();
					}
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void AfterEdit()
				{
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				protected Grup()
				{
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				public Vec2[] Bounds()
				{
					// Axis-aligned directions; the ref overload receives them as locals, so no
					// caller variable can change.
					Vec2 DirX = new Vec2(1.0, 0.0);
					Vec2 DirY = new Vec2(0.0, 1.0);
					Vec2[] result;
					result = Bounds(ref DirX, ref DirY);
					return result;
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				public Vec2[] Bounds(ref Vec2 DirX, ref Vec2 DirY)
				{
					return null;
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				public List<Vec2[]> LineSearch()
				{
					// One line-based bound array per entity, skipping entities on the layer named
					// "Yazı"; an entity with a null Layer would throw here.
					return (from m in Entities
							where m.Layer.Name != "Yazı"
							select m.Selection().LineBasedBounds()).ToList();
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				public void RemoveFromBlock(CizimBlok blok, bool RemoveEntitiesFromBlock, bool CallAfterEdit)
				{
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void RemoveEntity(CizimBlok blok, Entity item, bool CallAfterEdit)
				{
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				public void AddToBlock(CizimBlok blok, bool CallAfterEdit)
				{
				}
			}

			public partial class AksCizBil : Grup
			{
				/// <summary>
				/// Indices for the second name, its outline and the last main line; ushort.MaxValue
				/// means unset.
				/// </summary>
				private ushort Name2No;

				private ushort Cevre2No;

				private ushort LastMainLineNo;

				public Text Name
				{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get
					{
						return null;
					}
				}

				public PoliLine NameCev
				{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get
					{
						return null;
					}
				}

				public Text Name2
				{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get
					{
						return null;
					}
				}

				public PoliLine NameCev2
				{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get
					{
						return null;
					}
				}

				public Line LastMainLine
				{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get
					{
						return null;
					}
				}

				/// <summary>
				/// Builds a line across the axis, the name text, and an outline polyline from
				/// CadEditor.Boy.ElipsCiz, then adds all three to Entities.
				/// </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				public AksCizBil(Vec2 TanimNok, Vec2 DisYon, string AksIsim, Vec2 YazYon, AllEntityCollections aec, Layer lay, TextStyle txt)
				{
					// All three indices start unset; AddName2 refuses to add a second name once
					// either of the first two is set.
					Name2No = ushort.MaxValue;
					Cevre2No = ushort.MaxValue;
					LastMainLineNo = ushort.MaxValue;
					// Normalising makes every offset below a fixed drawing length, whatever the
					// length of the given DisYon.
					DisYon = DisYon.Normalized;
					Vec2 ter;
					Vec2 vec = (ter = DisYon.Cw90());
					// 5.6 * 25.4 / 1000 * 1000 = 142.24, so the line is centred 142.24 along
					// DisYon from TanimNok and reaches 142.24 to each side across it, 284.48 long
					// in all.
					Vec2 vec2 = TanimNok + DisYon * 5.6 * 25.4 / 1000.0 * 1000.0;
					LastMainLineNo = aec.LinesNo;
					Line line = aec.AddLine(vec2 - ter * 5.6 * 25.4 / 1000.0 * 1000.0, vec2 + ter * 5.6 * 25.4 / 1000.0 * 1000.0, lay);
					// A zero vector counts as no text direction given, and a direction is then
					// chosen from the two perpendiculars of DisYon.
					if (YazYon.X == 0.0 && YazYon.Y == 0.0)
					{
						YazYon = Tol4b4Yab4(-vec, vec, DisYon);
					}
					// YonHesapla reassigns ter only; vec stays the clockwise perpendicular of
					// DisYon and is used as the text's second direction.
					YonHesapla(ref ter, ref vec, 10.0, -0.025f);
					// The name sits 10.7 * 25.4 = 271.78 along DisYon, beyond the line, and the
					// text height is 2.5 * 25.4 = 63.5.
					Vec2 vec3 = TanimNok + DisYon * 10.7 * 25.4 / 1000.0 * 1000.0;
					Text text = aec.AddText(AksIsim, vec3, YazYon, vec, 2.5 * 25.4 / 1000.0 * 1000.0, 0.0, txt.SysTextMode, 0.85, 95f, 0, lay);
					text.Font = txt.Font;
					Vec2[] array = text.Boundary();
					YonHesapla(ref ter, ref vec, 10.0, -0.05f);
					// num = 0.65 * 25.4 = 16.51 scales vec for the outline, while YazYon is scaled
					// by the text width.
					double num = 0.65 * 25.4 / 1000.0 * 1000.0;
					PoliLine cev = CadEditor.Boy.ElipsCiz(vec3, YazYon * text.Width, vec * num);
					cev.OrderizeFront(aec);
					cev.Layer = lay;
					// vec4 is the midpoint of text boundary corners 0 and 2. The MLStart points
					// run from it 10 along vec, then along YazYon by the length of that
					// corner-to-corner diagonal.
					Vec2 vec4 = (array[0] + array[2]) / 2.0;
					Notation.MLStart(vec4, vec * 10.0, vec4 + vec * 10.0, vec4 + vec * 10.0 + YazYon * (text.Boundary()[2] - text.Boundary()[0]).Length, cev, vec3, DisYon * (num * 1.6));
					// This order gives Entities[0] the text, [1] the outline and [2] the main
					// line.
					Entities.Add(text);
					Entities.Add(cev);
					Entities.Add(line);
				}

				/// <summary>
				/// Starts ter as the clockwise perpendicular of yon when aci is below 90 or above
				/// 270, else the counter-clockwise one, then replaces it through Tol4b4Yab4; yon is
				/// read but never reassigned. Both constructor calls pass negative angles, so the
				/// clockwise branch is taken. aci must not be a multiple of 180, where the tangent
				/// and sine used as divisors are zero.
				/// </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				private static void YonHesapla(ref Vec2 ter, ref Vec2 yon, double uzaklik, float aci)
				{
					if (aci < 90f || aci > 270f)
					{
						ter = yon.Cw90();
					}
					else
					{
						ter = yon.Ccw90();
					}
					Vec2 vec = (ter / Math.Tan(((double)aci + 0.0) / 180.0 * Math.PI) + yon) * uzaklik;
					ter = Tol4b4Yab4(tm.Sip4cyaq2h(), (vec + yon * (1.0 / Math.Sin(((double)aci + 0.0) / 180.0 * Math.PI) * 10.0)).DiketAyak(vec), yon);
				}

				/// <summary>
				/// Starts with all three indices unset and an empty entity list.
				/// </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				public AksCizBil(AksCizBil ters)
					: base()
				{
					Name2No = ushort.MaxValue;
					Cevre2No = ushort.MaxValue;
					LastMainLineNo = ushort.MaxValue;
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				public Line AddMainLine(Vec2 p0, Vec2 p1, AllEntityCollections aec)
				{
					// As in the constructor, the index is stored before the line is added so it
					// names the new line; the layer of the previous main line is read before the
					// index is moved ahead.
					Layer layer = LastMainLine.Layer;
					LastMainLineNo = aec.LinesNo;
					Line result;
					result = aec.AddLine(p0, p1, layer);
					return result;
				}

				/// <summary>
				/// Returns null when a second name or its outline already exists. Otherwise the
				/// copy of Name is placed beside it, on the side chosen by the signs of the two
				/// components of NesneDir.
				/// </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				public Text AddName2(Vec2 TanimNok, Vec2 DisYon, AllEntityCollections aec)
				{
					Text result;
					if (Name2No != ushort.MaxValue || Cevre2No != ushort.MaxValue)
					{
						result = null;
						return result;
					}
					DisYon = DisYon.Normalized;
					Vec2 ter;
					Vec2 vec = (ter = DisYon.Cw90());
					Vec2 NesneDir = TanimNok - Name.Position;
					NesneDir = NesneDir.Aci(nDrawing.Text.TextBoundsAlign(Name.Position, Name.Height, true, Name.TextMode, Name.Width, Name.Justification, Name.Font, Name.text, Name.RotationInRad).CloseBounds(1u, 1u, 1u)).Dik(Name.RotationInRad);
					double NesneUzak = NesneDir * DisYon;
					double NesneUzak2 = NesneDir.ZYon * vec;
					// Only the signs matter: a positive NesneUzak2 gives DikUz = 27 * 25.4 = 685.8
					// and a negative one -685.8, and YatUz is ±7 * 25.4 = ±177.8 by the sign of
					// NesneUzak. A zero component gives 0/0 and so a NaN position.
					double DikUz = NesneUzak2 / Math.Abs(NesneUzak2) * 27.0 * 25.4 / 1000.0 * 1000.0;
					double YatUz = NesneUzak / Math.Abs(NesneUzak) * 7.0 * 25.4 / 1000.0 * 1000.0;
					return Name.Clone(aec, Name.Position + YatUz * DisYon + DikUz * DisYon.Cw90());
				}

				/// <summary>
				/// Shifts an existing second outline by move. Only when neither second-name index
				/// is set does it return a copy of Name at Name.Position + move; otherwise it
				/// returns null.
				/// </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				public Text AddName2(Vec2 move, AllEntityCollections aec)
				{
					if (NameCev2 != null)
					{
						NameCev2.Move(move);
					}
					Text result = null;
					if (Name2No == ushort.MaxValue && Cevre2No == ushort.MaxValue)
					{
						result = Name.Clone(aec, Name.Position + move);
					}
					return result;
				}
			}

			public class FrameCizBil : Grup, IKaydirYazVar, IYaziVar, IYapiElmEnties, IContainEntities, IYapiElemani
			{
				private object yapElm;

				/// <summary>
				/// FrameNameNo0 and FrameNameNo1 bound the run of name texts in Entities; all four
				/// indices use ushort.MaxValue for unset.
				/// </summary>
				private ushort FrameNameNo0;

				private ushort FrameNameNo1;

				private ushort PozCevreNo;

				private ushort FrameNameRefNo;

				private string textEnabledLayer;

				public object YapElm
				{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get
					{
						return yapElm;
					}
					[MethodImpl(MethodImplOptions.NoInlining)]
					set
					{
						yapElm = value;
					}
				}

				/// <summary>
				/// The member's axis on the drawing, in the block's coordinates.
				/// </summary>
				public Vec2[] Eksen;

				public string TextEnabledLayer
				{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get
					{
						return null;
					}
					[MethodImpl(MethodImplOptions.NoInlining)]
					set
					{
					}
				}

				public Text[] FrameName
				{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get
					{
						return null;
					}
				}

				public PoliLine FrameNameCevre
				{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get
					{
						return null;
					}
				}

				public PoliLine FrameNameRef
				{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get
					{
						return null;
					}
				}

				public Text Yazi
				{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get
					{
						return null;
					}
				}

				/// <summary>
				/// Without a name index, the bounds come from the name outline's points, or from
				/// those of Entities[1] when there is no outline, so Entities then needs at least
				/// two entries. With a name, they are the closed bounds of Yazi's text box. The
				/// value is recomputed on every read.
				/// </summary>
				public Vec2[] P0P1
				{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get
					{
						if (FrameNameNo0 == ushort.MaxValue)
						{
							if (FrameNameCevre == null)
							{
								return base.Entities[1].PointSample().ToArray();
							}
							return FrameNameCevre.PointSample().ToArray();
						}
						return nDrawing.Text.TextBoundsAlign(Yazi.Position, Yazi.Height, true, Yazi.TextMode, Yazi.Width, Yazi.Justification, Yazi.Font, Yazi.text, Yazi.RotationInRad).CloseBounds(1u, 1u, 1u);
					}
				}

				/// <summary>
				/// Bounds of the first name text, closed with the same CloseBounds arguments as
				/// P0P1.
				/// </summary>
				public Vec2[] YaziCevre
				{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get
					{
						return FrameName[0].Boundary().CloseBounds(1u, 1u, 1u);
					}
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				public override void AfterEdit()
				{
				}

				/// <summary>
				/// All four indices start unset; the Entities argument must not be null, as
				/// AddRange throws on null.
				/// </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				public FrameCizBil(Vec2 p0, Vec2 p1, List<Entity> Entities, object YapElm)
				{
					FrameNameNo0 = ushort.MaxValue;
					FrameNameNo1 = ushort.MaxValue;
					PozCevreNo = ushort.MaxValue;
					FrameNameRefNo = ushort.MaxValue;
					this.YapElm = YapElm;
					Eksen = new Vec2[] { p0, p1 };
					base.Entities.AddRange(Entities);
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				public Text AddFrameName(Text txt)
				{
					return null;
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				public Text AddFrameName(Text txt0, Text txt1)
				{
					return null;
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				public Text AddFrameName2(Text txt1)
				{
					return null;
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				public PoliLine AddFrameNameCevre(PoliLine pl)
				{
					return null;
				}

				/// <summary>
				/// Adds three short lines and a polyline, all on layer "Yardımcı", which must exist
				/// in AEC.Layers, and appends them to this group in that order. Each distance is a
				/// factor times 25.4: the lines run from -88.9 to -101.6, 101.6 to 88.9 and -88.9
				/// to -127 along YaziYon from wh. BndsYazYonDik needs four corners; the polyline
				/// starts 17.78 along both YaziYon and YaziDik, passes wh + 254 along YaziYon and
				/// ends on those corners.
				/// </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				public PoliLine AddFrameNameRef(Vec2 wh, Vec2 YaziYon, Vec2 YaziDik, Vec2[] BndsYazYonDik, AllEntityCollections AEC)
				{
					Line line = AEC.AddLine(wh + YaziYon * -3.5 * (25.4 / 1000.0) * 1000.0, wh + YaziYon * -4.0 * (25.4 / 1000.0) * 1000.0, AEC.Layers["Yardımcı"]);
					Line line2 = AEC.AddLine(wh + YaziYon * 4.0 * (25.4 / 1000.0) * 1000.0, wh + YaziYon * 3.5 * (25.4 / 1000.0) * 1000.0, AEC.Layers["Yardımcı"]);
					Line line3 = AEC.AddLine(wh + YaziYon * -3.5 * (25.4 / 1000.0) * 1000.0, wh + YaziYon * -5.0 * (25.4 / 1000.0) * 1000.0, AEC.Layers["Yardımcı"]);
					List<Vec2> list = new List<Vec2>
					{
						wh + (YaziYon * 0.7 * (25.4 / 1000.0) * 1000.0 + YaziDik * 0.7 * (25.4 / 1000.0) * 1000.0),
						wh + YaziYon * 10.0 * (25.4 / 1000.0) * 1000.0,
						BndsYazYonDik[0] + YaziYon * -BndsYazYonDik[0].YakinlikDogrusuzluk(BndsYazYonDik[3], BndsYazYonDik[1]) * (25.4 / 1000.0) * 1000.0,
						BndsYazYonDik[0],
						BndsYazYonDik[1],
						BndsYazYonDik[2],
						BndsYazYonDik[3]
					};
					PoliLine poliLine = PoliLine.Create(AEC, list, AEC.Layers["Yardımcı"], Format1: false, 32768u, new double[2]
					{
					0.0,
					double.MaxValue
					}, 0, null, new uint[1] { 16845824u });
					base.Entities.Add(line);
					base.Entities.Add(line2);
					base.Entities.Add(line3);
					base.Entities.Add(poliLine);
					return poliLine;
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				public Vec2[] SelectTxtBnds()
				{
					return P0P1.CopyA();
				}

				/// <summary>
				/// Moves every entity from FrameNameNo0 through FrameNameNo1 inclusive; each must
				/// be a Text or the cast throws.
				/// </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				public void MoveText(Vec2 move)
				{
					for (int i = FrameNameNo0; i <= FrameNameNo1; i++)
					{
						((Text)base.Entities[i]).Position += move;
					}
				}

				/// <summary>
				/// With no name index set, or when TekProjeBulucu0 returns 0, move passes through
				/// unchanged. Otherwise the rotation of the first name text is combined with move.Y
				/// plus move.X when b.Bit00() is true, with move.X alone for b of 2, 3 or 6, and
				/// with move.X plus move.Y for any other value.
				/// </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				public Vec2 MoveVector(Vec2 move)
				{
					Vec2 result;
					if (FrameNameNo0 == ushort.MaxValue)
					{
						result = move;
						return result;
					}
					byte b = Vec2.TekProjeBulucu0(((Text)base.Entities[FrameNameNo0]).RotationInRad, move);
					if (b != 0)
					{
						byte b2;
						move = ((!b.Bit00()) ? ((b2 = b) ==2 || b2 == 3 || b2 == 6) ? ((Vec2)move.X * ((Text)base.Entities[FrameNameNo0]).RotationInRad) : ((Vec2)move.X * ((Text)base.Entities[FrameNameNo0]).RotationInRad + move.Y) : ((Vec2)move.Y * ((Text)base.Entities[FrameNameNo0]).RotationInRad + move.X));
					}
					result = move;
					return result;
				}

				/// <summary>
				/// An exact comparison with FrmDir picks the corner order: P0P1 [1,0,3,2] when they
				/// differ and [0,3,1,2] when equal. YaziDikKayd is YaziYon.Dik(FrmDir()) or
				/// YaziYon.Cw90() respectively, divided by FrmDir's length and scaled by 50.8 * 3.5
				/// = 177.8. For unit vectors the clockwise case is 177.8 long.
				/// </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				public Vec2[] YaziYonBnds(Vec2 YaziYon, out Vec2 YaziDikKayd)
				{
					if (YaziYon != FrmDir())
					{
						YaziDikKayd = YaziYon.Dik(FrmDir()) / FrmDir().Length * 50.8 * 3.5;
						return new Vec2[4]
						{
						P0P1[1],
						P0P1[0],
						P0P1[3],
						P0P1[2]
						};
					}
					YaziDikKayd = YaziYon.Cw90() / FrmDir().Length * 50.8 * 3.5;
					return new Vec2[4]
					{
					P0P1[0],
					P0P1[3],
					P0P1[1],
					P0P1[2]
					};
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				public double LEksen()
				{
					return 0.0;
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				public Entity[] EditorCanHide()
				{
					return null;
				}

				/// <summary>
				/// Unit vector from P0P1[1] toward P0P1[0]; P0P1 is recomputed for both reads.
				/// </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				public Vec2 FrmDir()
				{
					return (Vec2)(P0P1[0] - P0P1[1]).Normalized;
				}
			}

			public class KisaltmaBilgi : Grup
			{
				public List<KisaltmaBilgi.Kesim> Kesimler;

				[MethodImpl(MethodImplOptions.NoInlining)]
				public KisaltmaBilgi()
				{
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				public void KesimEkle(Line ln, double kslt)
				{
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				public void GecerliCevreAyar(Entities entities, int EntBas, double offset)
				{
				}

				/// <summary>
				/// Pairs a Line with a Kisalt amount; KisaltmaBilgi keeps these in Kesimler.
				/// </summary>
				public class Kesim
				{
					public Line Line;

					public double Kisalt;

					[MethodImpl(MethodImplOptions.NoInlining)]
					public Kesim()
					{
					}
				}
			}

			public partial class KaynakBil : Grup, IYapiElemani
			{
				private WeldType wt1;

				private WeldType wt2;

				private ConnectorCreatingType ct;

				private WeldPositionType pt;

				public string a1;

				public float KayCizYuk;

				private byte ozellik;

				private WeldNonStrElm weld;

				private object yapElmNesne;

				public PoliLine Ok
				{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get
					{
						return null;
					}
				}

				public Text Yazi
				{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get
					{
						return null;
					}
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				public PoliLine Semb(int no)
				{
					return null;
				}

				/// <summary>
				/// Reads and writes Ok's vertex 2 for Dirsek welds and vertex 3 for all other
				/// position types.
				/// </summary>
				public Vec2 DirsekNoktasi
				{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get
					{
						return Ok.Vertices[(pt == WeldPositionType.Dirsek) ? 2 : 3].Point;
					}
					[MethodImpl(MethodImplOptions.NoInlining)]
					set
					{
						int num = ((pt == WeldPositionType.Dirsek) ? 2 : 3);
						Vec2 vec = KayNok0;
						Vec2 vec2 = Ok.Vertices[num].Point - KayNok0;
						Vec2 vec3 = value - vec;
						double num2 = tm.u9YLb38BRNl();
						if (Math.Abs(Math.Cos(0.0) - Math.Cos(num2)) < Math.Abs(Math.Cos(0.0) - Math.Cos(0.0 - num2)))
						{
							num2 = -num2;
						}
						// The new bend lies along the direction from KayNok0 to value, at the
						// length of the old KayNok0-to-bend vector rotated by num2, not at value
						// itself.
						value = vec2.RotatedVal(num2).Length * vec3.Normalized + vec;
						Ok.Vertices[num].Point = value;
						// For non-Dirsek welds, vertex 2 is then placed beside KayNok1, across
						// vec3 scaled by SideStrokeRatio.
						if (pt != WeldPositionType.Dirsek)
						{
							Ok.Vertices[2].Point = KayNok1 + vec3.Ccw90() * KaynakBil.SideStrokeRatio();
						}
					}
				}

				public Vec2 KayNok0
				{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get
					{
						return Ok.Vertices[0].Point;
					}
					[MethodImpl(MethodImplOptions.NoInlining)]
					set
					{
						// vec must be read before vertex 0 moves, because the bend setter called
						// below works from the new KayNok0; vec then sets vertex 2 for non-Dirsek
						// welds.
						Vec2 vec = KayNok1 - DirsekNoktasi;
						Ok.Vertices[0].Point = value;
						DirsekNoktasi = KayNok1 - value;
						if (pt != WeldPositionType.Dirsek)
						{
							Ok.Vertices[2].Point = KayNok0 + vec.Ccw90() * KaynakBil.SideStrokeRatio();
						}
					}
				}

				public Vec2 KayNok1
				{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get
					{
						return Ok.Vertices[1].Point;
					}
					[MethodImpl(MethodImplOptions.NoInlining)]
					set
					{
						// For non-Dirsek welds, vertex 2 is set perpendicular to KayNok0→value;
						// for Dirsek welds, the bend setter is run again.
						Ok.Vertices[1].Point = value;
						if (pt != WeldPositionType.Dirsek)
						{
							Ok.Vertices[2].Point = KayNok0 + (value - KayNok0).Ccw90() * KaynakBil.SideStrokeRatio();
						}
						else
						{
							DirsekNoktasi = value - KayNok0;
						}
					}
				}

				public bool SoldanSaga
				{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get
					{
						return true;
					}
				}

				public bool FullWeld
				{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get
					{
						return true;
					}
					[MethodImpl(MethodImplOptions.NoInlining)]
					set
					{
					}
				}

				public bool YaziYok
				{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get
					{
						return true;
					}
					[MethodImpl(MethodImplOptions.NoInlining)]
					set
					{
					}
				}

				public object YapElm
				{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get
					{
						return null;
					}
					[MethodImpl(MethodImplOptions.NoInlining)]
					set
					{
					}
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				public KaynakBil(double KayNokOr0, Vec2 DirsekNok, Vec2 Lim0, Vec2 Lim1, bool ForceKenarFullWeld, string a1, AllEntityCollections aec, Layer lay, TextStyle txst, WeldNonStrElm weld, object YapElm)
				{
					this.weld = weld;
					this.a1 = a1;
				}
			}
		}
	}
}
