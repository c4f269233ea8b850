/*
 * Builds the drawing sheets of a steel structure. Each job gathers members, connections, footings
 * or groups and projects them through a GenelCizimYonet, which holds the look and up directions,
 * the cut plane with its depths, and the model-to-paper scale and origin. It draws their
 * front-facing edges into a CizimBlok with names, dimensions and a part list, and wraps the blocks
 * into PaftaYonet sheets titled through YapiBilgiAl. GenelYerlesim3D is the shared core:
 * GenelCizimYap, CubukCiz, BakisToplu and TemelPlani call it, and it uses BakisCizTeknik and
 * AddParts. Member surfaces are built once per setting by FrameCizimYN.EkleGetir and cached in the
 * StrctDataHolder; CubukCizInfo.Farkli folds alike members so each is drawn once with its count.
 * Views that map points get Origin and SetPaper(drawing scale × LengthScale) first, which lets
 * OlcuEkle turn paper lengths back into mm.
 */
using Genel;
using static Genel.MyM.PoligonChecks;
using Genel.Tools3D;
using nDrawing;
using static nDrawing.CadEditor;
using static nDrawing.DrawingGeneratorTools;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.Angles;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Connections.SpaceTrussConnections;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Structures.StructureGroups;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using YapiCizim.Forms;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.StructureGroups.BraceGroups;
using ZENTEZO.Structures.StructureGroups.Truses;
using static YapiCizim.Forms.WPFDrawer;
using Area = nDrawing.DrawingGeneratorTools.BackLineFinder.ProjObjBase.Area;
using EkBilgi = nDrawing.CadEditor.Pafta.EkBilgi;
using PaftaYonet = nDrawing.CadEditor.Pafta.PaftaYonet;
using Plane = Genel.Plane;
using ProjObjBase = nDrawing.DrawingGeneratorTools.BackLineFinder.ProjObjBase;

// The drawing jobs are internal; the tests call them as the drawing window does.
[assembly: InternalsVisibleTo("Tests")]
[assembly: InternalsVisibleTo("ZENTEZO.Editor.General")]

namespace YapiCizim
{
    public static partial class GenelCizim
    {
        #region Methods

        /// <summary>
        /// Gives a view and draws nothing; SecimListesi builds one for each grid line and each
        /// offered member. The cut plane passes through the start point: LookKesim is that point's
        /// distance along look. With the default 0.6 m depths on both sides, the view takes what
        /// lies within 0.6 m of the vertical plane through the line.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static GenelCizimYonet AksCiz(Object frmORgrd)
        {
            // The elevation along a grid line or a member: seen level and square to it, cut at it.
            Vector3d p0, yon;
            string isim;
            // A grid line lies in plan, so its point is taken at Z 0 and its direction is kept
            // horizontal; only the plane's position across the line matters for the cut.
            if (frmORgrd is GridLine g)
            {
                p0 = new Vector3d(g.FirstPoint.X, g.FirstPoint.Y, 0);
                yon = new Vector3d(g.Direction.X, g.Direction.Y, 0);
                isim = "AKS " + g.GridName;
            }
            else
            {
                // Anything that is not a GridLine must be a Frame, because the cast throws
                // InvalidCastException otherwise. The member's drawing start and axis then stand
                // in for the grid line's point and direction.
                Frame f = (Frame)frmORgrd;
                p0 = f.DrawStart;
                yon = f.DirectionX;
                isim = Metraj.MetrajYonet.PozIsim(f);
            }
            // look is the horizontal normal of the vertical plane through the line. Example: a
            // line along X, direction (1,0,0), gives (1,0,0)×(0,0,1) = (0,−1,0), so the elevation
            // looks along −Y. The constructor then takes right as look×Z = (−1,0,0), so model X
            // runs leftward on the paper.
            Vector3d look = yon.Cross(Vector3d.ZAxis).Normalize();
            // Z is passed as up and the constructor keeps it, since it is square to look. Origin
            // is the start point, which therefore lands on the paper's origin.
            return new GenelCizimYonet(look, Vector3d.ZAxis) { LookKesim = look.Dot(p0), Origin = p0, Aciklama = isim };
        }

        /// <summary>
        /// Up is passed as DirectionX×Look. For a unit Look square to the member, the constructor's
        /// right, Look×(DirectionX×Look), comes out as DirectionX itself, and that is how the
        /// member comes to run along paper X. The cut plane passes through frm0's start.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static GenelCizimYonet PlanCiz(Frame frm0, Frame frm1, Vector3d Look)
        {
            // The plan through two members: along the first, cut deep enough to hold the second.
            // The cut depths are in metres: the distance between the members is taken from model
            // units by the structure's LengthScale (mm when it has none).
            GenelCizimYonet y = PlanCiz(Look, frm0.DirectionX.Cross(Look), Look.Dot(frm0.DrawStart));
            // d is how far frm1's start lies beyond the cut plane along Look, in metres. Example:
            // cut at 1000 mm, frm1 at 3000 mm and LengthScale 0.001 give d = 2000 × 0.001 = 2 m.
            double d = (Look.Dot(frm1.DrawStart) - y.LookKesim) * (frm0.Structure?.LengthScale ?? 0.001);
            // The forward depth grows enough to reach frm1 plus the default margin, and it never
            // shrinks below what PlanCiz set. With d = 2 m this gives max(0.6, 2.6) = 2.6 m
            // forward, and the next line keeps max(0.6, −1.4) = 0.6 m behind. A negative d grows
            // the backward depth instead.
            y.KesimDerinIleri = Math.Max(y.KesimDerinIleri, d + GenelCizimYonet.DefaultKesimDerin);
            y.KesimDerinGeri = Math.Max(y.KesimDerinGeri, -d + GenelCizimYonet.DefaultKesimDerin);
            // The origin is set after the cut so that frm0's start is the paper's origin; the
            // private PlanCiz leaves the origin at the zero vector.
            y.Origin = frm0.DrawStart;
            return y;
        }

        /// <summary>
        /// Shared by the plan overloads: it builds the view, sets the cut distance and marks the
        /// view as a plan through PlanCizimi. The depths stay at DefaultKesimDerin and the origin
        /// is left to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static GenelCizimYonet PlanCiz(Vector3d LookDir, Vector3d UpDir, double LookKesimYonet)
        {
            return new GenelCizimYonet(LookDir, UpDir) { LookKesim = LookKesimYonet, PlanCizimi = true };
        }

        /// <summary>
        /// Only the plane's position is read. The cut plane passes through that point square to
        /// Look, whatever the plane's own normal is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static GenelCizimYonet PlanCiz(Vector3d Look, Vector3d Up, Plane pln)
        {
            // Cut at the plane, its point at the paper's origin.
            Vector3d p = new Vector3d(pln.Position.X, pln.Position.Y, pln.Position.Z);
            GenelCizimYonet y = PlanCiz(Look, Up, Look.Dot(p));
            y.Origin = p;
            return y;
        }

        /// <summary>
        /// Uses the same Up construction as the two-member overload, so the member lies along paper
        /// X. The plane still sets the cut, and the origin set by the plane overload is replaced
        /// with the member's start.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static GenelCizimYonet PlanCiz(Frame frm, Vector3d Look, Plane pln)
        {
            // The member along the paper's X, from its start.
            GenelCizimYonet y = PlanCiz(Look, frm.DirectionX.Cross(Look), pln);
            y.Origin = frm.DrawStart;
            return y;
        }

        /// <summary>
        /// Each part is listed once even when the member sits in several connections, in the order
        /// the structure's connections give them. A connection whose ConnectionStructureElements is
        /// null is passed over through the ?. == true test.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<Part> AddParts(Frame f)
        {
            // The parts of the connections the member is in.
            List<Part> ret = new List<Part>();
            // A member that is not attached to a structure has no connections to search and gets
            // an empty list.
            if (f.Structure == null) return ret;
            // Every connection of the structure is scanned, and ret.Contains is a linear search,
            // so the cost grows with connections times parts. BakisCizTeknik and GenelYerlesim3D
            // call this once per member.
            foreach (DetailBase d in f.Structure.Connections)
                if (d.ConnectionStructureElements?.Contains(f) == true)
                    foreach (Part p in d.JointParts)
                        if (!ret.Contains(p)) ret.Add(p);
            return ret;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddParts(Frame f, List<YuzeyliNesne> ButunNesneler, bool AddPartHoles, out List<Part> DrawParts, StrctDataHolder strHld)
        {
            DrawParts = default;
        }

        #region GorunumCiz

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GorunumCiz(Structure str, Vector3d Look, Vector3d Up, params Object[] bilgi)
        {
        }

        /// <summary>
        /// Returns null when BirlesGrup yields no group. Otherwise it returns the first group's
        /// sheets, with every later sheet appended to them through Ekle(…, true).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static PaftaYonet BirlesCizHepsi(StrctDataHolder str, out DrawingFormats format, CizimOps o, string FirmaIsim)
        {
            // Each connection with its members and parts, seen from the side of its first member;
            // alike ones (BirlesimCizim.BirlesGrup) drawn once with their count.
            format = o.CizimFormati();
            PaftaYonet ret = null;
            foreach (BirlesimCizim.BirlesimGrp bir in BirlesimCizim.BirlesGrup(str, false, null))
            {
                // The first connection of a group stands for all of it. The group's size is passed
                // on as KopyaSa, so the title and part list cover every alike connection. Each
                // group is taken to hold at least one connection.
                DetailBase con = bir.hepsi[0];
                // The first Frame among the joined elements sets the view; a null element list
                // counts as empty.
                Frame ana = (con.ConnectionStructureElements ?? new StructureElement[0]).OfType<Frame>().FirstOrDefault();
                // Looking along the member's DirectionY with DirectionZ up shows its side. A
                // connection with no Frame falls back to the model's Y and Z axes. Tip BirlesHepsi
                // makes GenelCizimYap title the sheet BİRLEŞİM.
                PaftaYonet p = GenelCizimYap(con, (int)WPFDrawer.EkranKomut.BirlesHepsi, ana?.DirectionY ?? Vector3d.YAxis, ana?.DirectionZ ?? Vector3d.ZAxis, str, out _, o, FirmaIsim, format, bir.hepsi.Count);
                // A column base with its anchor layout beside it.
                TemelCizim.AnkrajAcilim ank = TemelCizim.AnkrajAcilim.BirlAnkAc(con, o.OlcekKesit);
                // BirlAnkAc gives null for a connection it has no anchor layout for, and then no
                // extra sheet is made.
                if (ank != null)
                {
                    CizimBlok blk = new CizimBlok(format) { Olcek = o.OlcekKesit, Name = "ANKRAJ YERLEŞİMİ" };
                    ank.AnkrajAcilimCiz(blk.AEC, o, false, true);
                    PaftaYonet a = new PaftaYonet(new List<CizimBlok> { blk }, o.PaftaEbatUse, o.ds.txtOrta, true, format, o, 2 * o.MinYazYuk, YapiBilgiAl(str.Yapi, 0, "ANKRAJ YERLEŞİMİ", "ANK", FirmaIsim), null);
                    // A null connection sheet is replaced by the anchor sheet; otherwise the
                    // anchor sheet is appended to it.
                    if (p == null) p = a;
                    else p.Ekle(a, true);
                }
                // The first sheet found becomes the result and every later one is chained onto it.
                if (ret == null) ret = p;
                else ret.Ekle(p, true);
            }
            return ret;
        }
        #endregion

        #region GenelCiz

        /// <summary>
        /// A null structure gives an empty project name, and a null firm gives an empty firm text.
        /// EkAciklamalar are handed on as they are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static EkBilgi YapiBilgiAl(Structure str, uint debug, string CizimKonu, string PaftaKisaltma, string Firma, params string[] EkAciklamalar)
        {
            // The title block's texts: the subject, the structure's project name, the firm.
            return new EkBilgi(CizimKonu, PaftaKisaltma, str?.ProjectName ?? "", Firma ?? "", EkAciklamalar);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static PaftaYonet TemelAplikasyon(Structure str, out DrawingFormats format, CizimOps o, string FirmaIsim)
        {
            // The foundation plan with the footings' middles set out: their places across the plan
            // dimensioned in a chain under it, and up the plan in a chain left of it; the column
            // feet's anchors set out from the columns' axes; the building's area under it.
            format = o.CizimFormati();
            // TemelPlani returns the plan block, the footings' middles on the paper, and kaydir,
            // the paper point of the model origin. The footing list is not needed here.
            CizimBlok blk = TemelPlani(str, format, o, out _, out List<Vec2> orta, out Vec2 kaydir);
            // The column feet with their anchors, drawn with the model's origin at the paper's.
            int bas = blk.AEC.Entities.Count;
            // TemelAplCiz returns the building area that is written at the end, as m² with two
            // decimals.
            double alan = TemelCizim.TemelAplCiz(str, blk, o, FirmaIsim, null);
            foreach (nDrawing.Entity e in blk.AEC.Entities.GetRange(bas, blk.AEC.Entities.Count - bas))
                e.Move(kaydir.X, kaydir.Y);
            Vec2[] bnd = blk.CalcBounds();
            // Sirali sorts one coordinate of the footing middles. It keeps a value only when that
            // value lies more than MeasurementTolerance × Olcek past the last kept one, so
            // footings in one row give one station. Example with a step of 0.5: the values 10,
            // 10.2 and 30 give the stations 10 and 30.
            List<double> Sirali(Func<Vec2, double> f) => orta.Select(f).OrderBy(v => v).Aggregate(new List<double>(), (l, v) => { if (l.Count == 0 || v - l[l.Count - 1] > MakasCizim.MeasurementTolerance * blk.Olcek) l.Add(v); return l; });
            List<double> xs = Sirali(p => p.X), ys = Sirali(p => p.Y);
            // Each pair of adjacent stations gives one dimension along the plan's lower edge, with
            // its line OlcuCizUzak further down. n stations give n−1 dimensions, and a single
            // station gives none.
            for (int i = 1; i < xs.Count; i++)
                OlcuEkle(blk.AEC, new Vec2(xs[i - 1], bnd[0].Y), new Vec2(xs[i], bnd[0].Y), new Vec2(xs[i - 1], bnd[0].Y - o.OlcuCizUzak), blk.Olcek, o);
            // The same chain for the Y stations, along the plan's left edge, with its line
            // OlcuCizUzak further left.
            for (int i = 1; i < ys.Count; i++)
                OlcuEkle(blk.AEC, new Vec2(bnd[0].X, ys[i - 1]), new Vec2(bnd[0].X, ys[i]), new Vec2(bnd[0].X - o.OlcuCizUzak, ys[i - 1]), blk.Olcek, o);
            // The area text goes twice the dimension offset below the lower left corner of the
            // bounds that were taken before these chains were added.
            Text yazi = blk.AEC.AddText(new Vec2(bnd[0].X, bnd[0].Y - 2 * o.OlcuCizUzak), "BİNA ALANI " + alan.ToString("0.00") + " m²");
            yazi.Height = o.ds.txtKucuk.Height;
            yazi.TextStyle = o.ds.txtKucuk;
            yazi.Layer = o.ds.LayTxt;
            blk.Name = "TEMEL APLİKASYON PLANI";
            return new PaftaYonet(new List<CizimBlok> { blk }, o.PaftaEbatUse, o.ds.txtOrta, true, format, o, 2 * o.MinYazYuk,
                YapiBilgiAl(str, 0, "TEMEL APLİKASYON PLANI", "APL", FirmaIsim), null);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static PaftaYonet TemelCizHepsi(Structure str, out DrawingFormats format, CizimOps o, string FirmaIsim)
        {
            // The foundation plan, seen from above: each single foundation's outline with its name,
            // the columns standing on the foundations, and the plan's overall dimensions.
            format = o.CizimFormati();
            // Only the single footings are needed here; their middles and the origin shift are
            // dropped.
            CizimBlok blk = TemelPlani(str, format, o, out List<FoundationSingle> temeller, out _, out _);
            // With KopyaSa 1, each footing counts once in the part list.
            ElemanAltMetraj em = new ElemanAltMetraj { KopyaSa = 1, Yapi = str };
            foreach (FoundationSingle t in temeller) em.AddMetrEski(t);
            blk.Name = "TEMEL PLANI";
            Vec2[] bnd = blk.CalcBounds();
            // The footing table is anchored at the plan's right x, OlcuCizUzak3 below its lower
            // edge.
            em.DetailNameTablo(bnd[1].X, bnd[0].Y - o.OlcuCizUzak3, blk.AEC, o.ds.LayMetFrm, o.ds.txtKucuk);
            // Then each footing once, with the count of those alike: its plan and section.
            List<CizimBlok> bloklar = new List<CizimBlok> { blk };
            // TekTemGrp sorts the footings into alike groups. benzer[i] is the footing drawn for
            // group i, grup[i] holds indexes into tems for all of the group's footings, and
            // ankrajAtla[i] is passed on to TekTekTemCiz for that group.
            TemelCizim.TekTemGrp(str, null, false, blk.AEC, o, out List<FoundationSingle> tems, out List<FoundationSingle> benzer, out List<List<int>> grup, out bool[] ankrajAtla, null);
            for (int i = 0; i < benzer.Count; i++)
            {
                List<string> isimler = grup[i].Select(k => Metraj.MetrajYonet.PozIsim(tems[k])).Distinct().ToList();
                // The first distinct name goes in the title, and the count is added only for a
                // group larger than one. Example: grup[i] = [0, 3, 5] with names T1, T1 and T2
                // gives "TEMEL T1 (3 ADET)", and TekTekTemCiz gets both T1 and T2.
                CizimBlok det = new CizimBlok(format) { Olcek = o.OlcekKesit, Name = "TEMEL " + isimler[0] + (grup[i].Count > 1 ? " (" + grup[i].Count + " ADET)" : "") };
                TemelCizim.TekTekTemCiz(benzer[i], isimler, det.AEC, o, o.OlcekKesit, true, ankrajAtla[i], str);
                bloklar.Add(det);
            }
            // Each section of the continuous footings once, with the names of those that have it.
            TemelCizim.SurekTemOnc(str, null, false, out List<FoundationContinuous> sureks, null);
            // One YeniKesitIsim is shared by every TekSurekTemCiz call below.
            YeniKesitIsim kesitIsim = new YeniKesitIsim();
            // Continuous footings whose B, B0 and D compare equal as floats share a section. The
            // first footing of each group is drawn, and the title lists the distinct names of all
            // footings in the group.
            foreach (IGrouping<(float, float, float), FoundationContinuous> g in sureks.GroupBy(s => (s.B, s.B0, s.D)))
            {
                CizimBlok det = new CizimBlok(format) { Olcek = o.OlcekKesit, Name = "SÜREKLİ TEMEL " + string.Join(", ", g.Select(Metraj.MetrajYonet.PozIsim).Distinct()) };
                TemelCizim.TekSurekTemCiz(str, g.First(), det.AEC, o, o.OlcekKesit, kesitIsim);
                bloklar.Add(det);
            }
            return new PaftaYonet(bloklar, o.PaftaEbatUse, o.ds.txtOrta, true, format, o, 2 * o.MinYazYuk,
                YapiBilgiAl(str, 0, "TEMEL PLANI", "TEMEL", FirmaIsim), null);
        }

        /// <summary>
        /// The foundation plan seen from above: each single foundation (temeller) outlined, turned by its RotateAngle, with
        /// its name at its middle (orta, on the sheet), and the columns standing on them; kaydir
        /// is where the model's origin is on the sheet.
        /// </summary>
        static CizimBlok TemelPlani(Structure str, DrawingFormats format, CizimOps o, out List<FoundationSingle> temeller, out List<Vec2> orta, out Vec2 kaydir)
        {
            // A fresh holder is loaded with the structure, so the surfaces built for this plan are
            // kept in it and not in any holder the caller has.
            StrctDataHolder strHld = new StrctDataHolder();
            strHld.YapiYukle(str);
            List<FoundationSingle> hepsi = temeller = str.Elements.OfType<FoundationSingle>().ToList();
            TemelCizim.SurekTemOnc(str, null, false, out List<FoundationContinuous> sureks, null);
            // The levels of all footings, single and continuous; a column belongs on the plan when
            // its lower end is at one of these levels.
            List<double> kotlar = hepsi.Select(t => t.Z).Concat(sureks.Select(t => t.Z)).ToList();
            // Keeps near-vertical members, with |DirectionX.z| above 0.99, whose lower end is
            // within 1e-3 model units of a footing level. Example: a column from z 0 to 3000 over
            // a footing at Z 0 is kept. A column starting at 3000 is left out unless some footing
            // sits at 3000.
            List<Frame> kolonlar = str.Frames.OfType<Frame>().Where(fr => Math.Abs(fr.DirectionX.z) > 0.99 && kotlar.Any(z => Math.Abs(Math.Min(fr.DrawStart.z, fr.DrawEnd.z) - z) < 1e-3)).ToList();
            // A list of members takes GenelYerlesim3D's list case: axis scale, with the first
            // column's start as origin. OlcuVer is false because this method draws its own
            // dimensions further down.
            CizimBlok blk = GenelYerlesim3D(-Vector3d.ZAxis, Vector3d.YAxis, strHld, format, o, null, kolonlar, OlcuVer: false);
            // This view repeats the one GenelYerlesim3D used, with the same look, up, origin and
            // scale, so the footings land in register with the columns. With look −Z and up Y, the
            // constructor gives right +X and up +Y, so the plan is not mirrored.
            GenelCizimYonet yonet = new GenelCizimYonet(-Vector3d.ZAxis, Vector3d.YAxis) { Origin = kolonlar.Count > 0 ? kolonlar[0].DrawStart : Vector3d.Zero };
            // The same scale GenelYerlesim3D set: the block's scale times LengthScale, in paper
            // units per model unit.
            yonet.SetPaper(blk.Olcek * str.LengthScale);
            orta = new List<Vec2>();
            foreach (FoundationSingle t in temeller)
            {
                // Half sizes of the footing along its two sides.
                double bx = t.ShapeX.BT / 2, by = t.ShapeY.BT / 2;
                // Builds the four corners around the middle, turns them by RotateAngle, moves them
                // to the footing's X and Y at its level, and projects them. Before turning,
                // kose[3] is the corner at minus half ShapeX and plus half ShapeY.
                Vec2[] kose = new[] { new Vec2(-bx, -by), new Vec2(bx, -by), new Vec2(bx, by), new Vec2(-bx, by) }.Select(k => k.RotatedVal(t.RotateAngle)).Select(k => yonet.Mod2PapP(new Vector3d(t.X + k.X, t.Y + k.Y, t.Z))).ToArray();
                blk.AEC.PoliLines.Add(kose, true).Layer = o.ds.LayTemel;
                // The name sits half a text height above that corner, justified bottom left.
                Text yazi = blk.AEC.AddText(kose[3] + new Vec2(0, o.ds.txtKucuk.Height / 2), Metraj.MetrajYonet.PozIsim(t));
                yazi.Height = o.ds.txtKucuk.Height;
                yazi.TextStyle = o.ds.txtKucuk;
                yazi.Just = Text.Justify.BottomLeft;
                yazi.Layer = o.ds.LayTxt;
                // The projected middle, which TemelAplikasyon uses for its setting-out chains.
                orta.Add(yonet.Mod2PapP(new Vector3d(t.X, t.Y, t.Z)));
            }
            // The continuous footings, then the grid lines across the plan: drawn with the model's
            // origin at the paper's, then moved to where the plan has it.
            kaydir = yonet.Mod2PapP(Vector3d.Zero);
            // bas marks the first continuous footing entity, so that only those entities are
            // moved.
            int bas = blk.AEC.Entities.Count;
            foreach (FoundationContinuous s in sureks)
                TemelCizim.SurekTemCizBasit(s, blk.AEC, o, blk.Olcek * str.LengthScale, new List<List<Vec2>>(), new List<List<Vec2>>(), new List<Text>());
            foreach (nDrawing.Entity e in blk.AEC.Entities.GetRange(bas, blk.AEC.Entities.Count - bas))
                e.Move(kaydir.X, kaydir.Y);
            Vec2[] bnd = blk.CalcBounds();
            bas = blk.AEC.Entities.Count;
            // The grid lines are drawn in the unshifted frame, so the plan's bounds are moved back
            // by kaydir before AksCevreBelirle sizes the lines. genis is the result that AksCiz
            // then uses.
            TemelCizim.AksCevreBelirle(str, blk.Olcek * str.LengthScale, out _, out List<Vec2> genis, out _, new List<List<Vec2>> { new List<Vec2> { bnd[0] - kaydir, bnd[1] - kaydir } });
            TemelCizim.AksCiz(str, blk.AEC, o, blk.Olcek * str.LengthScale, genis, out _, out _);
            foreach (nDrawing.Entity e in blk.AEC.Entities.GetRange(bas, blk.AEC.Entities.Count - bas))
                e.Move(kaydir.X, kaydir.Y);
            // Under and left of the plan: the grid lines' spacings (those along Y across it, those
            // along X up it) in a chain, then the footings' overall length and width.
            Vec2[] tem = blk.AEC.Entities.Where(e => e.Layer == o.ds.LayTemel).SelectMany(e => e.Bounds()).ToArray();
            bnd = blk.CalcBounds();
            // yon 0 puts a horizontal chain under the plan using X values, and yon 1 puts a
            // vertical chain left of it using Y values. u picks the coordinate, and P builds a
            // point with the two roles swapped.
            for (int yon = 0; yon < 2; yon++)
            {
                Func<Vec2, double> u = p => yon == 0 ? p.X : p.Y;
                Func<double, double, Vec2> P = (a, v) => yon == 0 ? new Vec2(a, v) : new Vec2(v, a);
                // For yon 0, the grid lines running along Y (|Direction.Y| > 0.999) give their X
                // on the paper; for yon 1, the lines along X give their Y. The values are sorted
                // and exact duplicates dropped, so n lines give n−1 dimensions.
                List<double> aks = str.AksSystem.Axes.Where(g => Math.Abs(yon == 0 ? g.Direction.Y : g.Direction.X) > 0.999)
                    .Select(g => u(yonet.Mod2PapP(new Vector3d(g.FirstPoint.X, g.FirstPoint.Y, 0)))).OrderBy(v => v).Distinct().ToList();
                // The chain starts from the plan's lower edge (or left edge), using the bounds
                // taken after the grid lines were added.
                double v0 = yon == 0 ? bnd[0].Y : bnd[0].X;
                for (int i = 1; i < aks.Count; i++)
                    OlcuEkle(blk.AEC, P(aks[i - 1], v0), P(aks[i], v0), P(aks[i - 1], v0 - o.OlcuCizUzak), blk.Olcek, o);
                // Only when some footing is drawn: one dimension over all of them, twice as far
                // out as the grid chain.
                if (tem.Length > 0)
                    OlcuEkle(blk.AEC, P(tem.Min(u), v0), P(tem.Max(u), v0), P(tem.Min(u), v0 - 2 * o.OlcuCizUzak), blk.Olcek, o);
            }
            return blk;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool NoAssmType(IDrawingPart item)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static PaftaYonet AllAssm_FrameDetay(StrctDataHolder strHld, List<DrawingAssembly> GroupedAssemblies, nDrawing.DrawingFormats format, Genel.MTProgress.Bilgi mt, CizimOps o, string FirmaIsim, DrawingAssembly[] DiffAssmAll)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<IDrawingPart> AllParts(DrawingAssembly assm)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AssmbBilgiCerceve(PartAssmCiz SameParts, StrctDataHolder strHld, CizimBlok blok, DrawingFormats format, CizimOps o, double StaWeight, string Material, DrawingAssembly[] DiffAssmAll, double Length = 0)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static PaftaYonet AssmVeDetayCiz(StrctDataHolder strHld, Object[] Secili, out DrawingFormats format, CizimOps o, string FirmaIsim, bool UcBoyutGorCiz)
        {
            // The assemblies of the selected members (of all steel members without a selection),
            // those that are the same drawn once: the member with its parts from its side, with
            // UcBoyutGorCiz also seen from a corner; then each plate once, square to its face, with
            // its sizes.
            format = o.CizimFormati();
            // No selection means every steel frame of the structure. A selection keeps only its
            // Frame items, so other selected objects are passed over.
            IEnumerable<Frame> secili = Secili == null || Secili.Length == 0 ? strHld.Yapi.GetSteelFrames().Select(s => s.frame) : Secili.OfType<Frame>();
            // Alike members fold into one CubukCizInfo, so each distinct member gets one set of
            // sheets.
            List<CubukCizInfo> farkli = CubukCizInfo.Farkli(secili, strHld);
            PaftaYonet ret = null;
            // Ekle keeps the first sheet and appends each later one to it; ret stays null when
            // nothing is drawn.
            void Ekle(PaftaYonet p)
            {
                if (ret == null) ret = p;
                else ret.Ekle(p, true);
            }
            // Keys of the plates already drawn, across all members.
            HashSet<string> levhalar = new HashSet<string>();
            foreach (CubukCizInfo c in farkli)
            {
                // Looking along DirectionY with DirectionZ up shows the member's side; Tip AssmTek
                // titles it MONTAJ.
                Ekle(GenelCizimYap(c.Frame, (int)WPFDrawer.EkranKomut.AssmTek, c.Frame.DirectionY, c.Frame.DirectionZ, strHld, out _, o, FirmaIsim, format));
                if (UcBoyutGorCiz)
                    Ekle(GenelCizimYap(c.Frame, (int)WPFDrawer.EkranKomut.Genel3D, c.Frame.DirectionY - c.Frame.DirectionX - c.Frame.DirectionZ, c.Frame.DirectionZ, strHld, out _, o, FirmaIsim, format));
                foreach (PartPlate plt in AddParts(c.Frame).OfType<PartPlate>())
                {
                    var satir = Metraj.MetrajYonet.TabloPoz3_15.Satir(plt);
                    // The key joins Poz, Profil and Boy. HashSet.Add returns false for a key
                    // already drawn, so a plate alike to an earlier one, on this member or
                    // another, is skipped.
                    if (!levhalar.Add(satir.Poz + satir.Profil + satir.Boy)) continue;
                    CizimBlok blk = new CizimBlok(format) { Olcek = o.OlcekKesit, Name = satir.Poz };
                    // DrawPlate with OlcuVer true dimensions the plate's width and height. The
                    // description reads the profile, then " L=", then the length from the table
                    // row.
                    DrawPlate(plt, o.OlcekKesit, true, blk, o, satir.Poz, satir.Profil + " L=" + satir.Boy, null, false, strHld);
                    Ekle(new PaftaYonet(new List<CizimBlok> { blk }, o.PaftaEbatUse, o.ds.txtOrta, true, format, o, 2 * o.MinYazYuk,
                        YapiBilgiAl(strHld.Yapi, 0, "LEVHA DETAYI", "LEVHA", FirmaIsim), null));
                }
            }
            return ret;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static PaftaYonet AllAssm_AssmAcilim(StrctDataHolder strHld, List<DrawingAssembly> GroupedAssemblies, nDrawing.DrawingFormats format, Genel.MTProgress.Bilgi mt, CizimOps o, string FirmaIsim, PaftaYonet CizilmisPaftalar, int PIsimNo, bool UcBoyutGorCiz)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static PaftaYonet AllAssm_DetayLevhBirlPro(StrctDataHolder strHld, List<DrawingAssembly> GroupedAssemblies, nDrawing.DrawingFormats format, Genel.MTProgress.Bilgi mt, CizimOps o, string FirmaIsim, int PIsimNo, DrawingAssembly[] DiffAssmAll)
        {
            return default;
        }
        #endregion

        #region CubukCiz

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static PaftaYonet CubukCizHepsi(StrctDataHolder strHld, out DrawingFormats format, CizimOps o, string FirmaIsim)
        {
            // The steel members, those that are the same drawn once: each seen from its side with
            // its web up, on sheets.
            format = o.CizimFormati();
            List<CubukCizInfo> farkli = CubukCizInfo.Farkli(strHld.Yapi.GetSteelFrames().Select(s => s.frame), strHld);
            // An out parameter cannot be used inside a lambda, so the format is copied into a
            // local that the Select can capture.
            DrawingFormats fmt = format;
            // One block per distinct member, each titled with its mark and counting its alike
            // members; PaftaYonet lays the blocks out on sheets.
            List<CizimBlok> bloklar = farkli.Select(c => CubukCiz(c, strHld, c.Frame.DirectionY, c.Frame.DirectionZ, fmt, o, FirmaIsim, null)).ToList();
            return new PaftaYonet(bloklar, o.PaftaEbatUse, o.ds.txtOrta, true, format, o, 2 * o.MinYazYuk,
                YapiBilgiAl(strHld.Yapi, 0, "ÇUBUK ÇİZİMLERİ", "ÇUBUK", FirmaIsim), null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static CizimBlok CubukCiz(CubukCizInfo cinf, StrctDataHolder strHld, Vector3d Look, Vector3d Up, DrawingFormats EntProp, CizimOps o, string FirmaIsim, BenzerElemanBil beb)
        {
            // The member's view with its parts, its name and its part list for all its copies.
            Frame fr = cinf.Frame;
            // A single Frame target draws at the section scale, with the member's start at the
            // paper origin.
            CizimBlok blk = GenelYerlesim3D(Look, Up, strHld, EntProp, o, null, fr);
            blk.Name = Metraj.MetrajYonet.PozIsim(fr);
            // GenelYerlesim3D always leaves an ElemanAltMetraj in blk.Metraj, which is why this
            // cast holds.
            ElemanAltMetraj em = (ElemanAltMetraj)blk.Metraj;
            // KopyaSa is Benzer.Count, which includes the member itself, so the part list is
            // multiplied by it.
            em.KopyaSa = cinf.KopyaSa;
            Vec2[] bnd = blk.CalcBounds();
            // The name line goes OlcuCizUzak2 plus one text height below the drawing. IlkEntityNo
            // 0 makes the table's right edge follow the whole block.
            IsimMetrajYaz(fr, strHld.Yapi, cinf.Benzer.Select(c => c.Frame).ToList(), 0, em, new Vec2(bnd[0].X, bnd[0].Y - o.OlcuCizUzak2 - o.ds.txtOnemli.Height), blk.AEC, o);
            return blk;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void IsimMetrajYaz(Frame beam, Structure str, List<Frame> Benzer, int IlkEntityNo, ElemanAltMetraj ElemMetr, Vec2 KirIsimYer, nDrawing.AllEntityCollections aec, CizimOps o)
        {
            // "mark  section  L=length  n ADET" at KirIsimYer, and the part list under it, its right
            // edge at the right of what was drawn from IlkEntityNo on.
            double h = o.ds.txtOnemli.Height;
            // kesit is null when the member has no section.
            string poz = Metraj.MetrajYonet.PozIsim(beam), kesit = beam.Section?.SectionName;
            // The section is left out when it reads the same as the mark. Example: mark K1,
            // section HEA200, Boy 3000 and four alike members give "K1  HEA200  L=3000  4 ADET".
            Text t = aec.AddText(KirIsimYer, poz + (kesit != poz ? "  " + kesit : "") + "  L=" + Metraj.MetrajYonet.TabloPoz3_15.Satir(beam).Boy + "  " + Benzer.Count + " ADET");
            t.Height = (float)h;
            t.TextStyle = o.ds.txtOnemli;
            t.Just = Text.Justify.BottomLeft;
            t.Layer = o.ds.LayTxt;
            // The table's right edge is the rightmost x of what was drawn from IlkEntityNo on, but
            // at least 40 minimum text heights right of the name, so a narrow drawing still leaves
            // room for the table.
            double sag = Math.Max(EntityListManipule.GetMaxX(aec, IlkEntityNo), KirIsimYer.X + 40 * o.MinYazYuk);
            // The table's top is one important-text height under the name's baseline.
            ElemMetr.DetailNameTablo(sag, KirIsimYer.Y - h, aec, o.ds.LayMetFrm, o.ds.txtKucuk);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static String FrmAks(Frame f, Structure str)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LevhaAcilim(List<Part> AllDrawParts, HashSet<PartPlate> PltTanimGoster, double Olcek, CizimBlok blok, CizimOps o, BenzerElemanBil beb, List<YuzeyliNesne> ButunNesneler, bool ArayaSikistir, bool MutlakaCiz, StrctDataHolder strHld, int DetayAcilimSekliOverwrite = -1)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DrawPart(ConnectionElement BirElm, CizimBlok blok, double Olcek, CizimOps o, StrctDataHolder strHld, Vec3 PrefLook = default)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetPartFrameProp(Object partfrm, out Frame PartFrame, out Cut[] Cuts, out NamingOption Naming)
        {
            PartFrame = default;
            Cuts = default;
            Naming = default;

            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool DrawPartClipAngle(Object partfrm, double Olcek, CizimBlok blok, CizimOps o, StrctDataHolder strHld, Vec3 PrefLook = default)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void DrawPartClipAngle(Object partfrm, CizimBlok blok, FrameDrawData ddat, Vec3 Look, Vec3 Up, double Olcek, CizimOps o, Area.GorOz[] gciz)
        {
        }

        /// <summary>
        /// A dimension from p0 to p1 with its line through yer, on the dimension layer, showing
        /// the model length in mm at the drawing's scale; its text is not laid out on screen here.
        /// </summary>
        internal static void OlcuEkle(AllEntityCollections aec, Vec2 p0, Vec2 p1, Vec2 yer, double Olcek, CizimOps o)
        {
            Dimension d = new DimAligned { LockCalculations = true, DefPoint1 = p0, DefPoint2 = p1, LinePosition = yer };
            d.Style = o.ds.dimDet;
            // All callers map points with SetPaper(Olcek × LengthScale), so the paper length
            // divided by Olcek gives metres; ×1000 gives mm. Math.Round rounds to whole mm, with
            // halves going to the even number. Example: 6000 mm at Olcek 0.02 and LengthScale
            // 0.001 is 0.12 on paper, and 0.12 / 0.02 × 1000 = 6000.
            d.Text = Math.Round((p1 - p0).Length / Olcek * 1000).ToString();
            d.Layer = o.ds.LayDim;
            aec.Dimensions.Add(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawPlate(PartPlate plt, double Olcek, bool OlcuVer, CizimBlok blok, CizimOps o, String Poz, String Aciklama, List<YuzeyliNesne> LevhaDisiNesneler, bool TanimNokVer, StrctDataHolder strHld)
        {
            // The plate seen square to its face, its mark and description under it; with OlcuVer
            // its width and height dimensioned.
            GenelCizimYonet yonet = new GenelCizimYonet(-plt.Normal, plt.TopDirection) { Origin = plt.Position };
            // Paper units per model unit: drawing scale times LengthScale, which matches what
            // OlcuEkle divides back out.
            yonet.SetPaper(Olcek * strHld.Yapi.LengthScale);
            // A fresh key set, so none of the plate's edges are checked against lines drawn
            // earlier in the block.
            yonet.GorunenKenarlariCiz(LevhaCizimYN.FromPlate(null, plt, false), blok.AEC, o.ds.LayLevDet, new HashSet<string>());
            // These are the bounds of the whole block, so when the block already holds other
            // drawings, the dimensions and text are placed around all of it.
            Vec2[] bnd = blok.CalcBounds();
            // Dimensions are added only when the bounds have width; an empty block gets none.
            if (OlcuVer && bnd[1].X > bnd[0].X)
            {
                // Width along the lower edge, with its line OlcuCizUzak below.
                OlcuEkle(blok.AEC, bnd[0], new Vec2(bnd[1].X, bnd[0].Y), new Vec2(bnd[0].X, bnd[0].Y - o.OlcuCizUzak), Olcek, o);
                // Height up the right edge, with its line OlcuCizUzak to the right.
                OlcuEkle(blok.AEC, new Vec2(bnd[1].X, bnd[0].Y), bnd[1], new Vec2(bnd[1].X + o.OlcuCizUzak, bnd[0].Y), Olcek, o);
            }
            // Mark and description go under the drawing, OlcuCizUzak2 plus one text height below
            // it.
            Text t = blok.AEC.AddText(new Vec2(bnd[0].X, bnd[0].Y - o.OlcuCizUzak2 - o.ds.txtOrta.Height), Poz + "  " + Aciklama);
            t.Height = o.ds.txtOrta.Height;
            t.TextStyle = o.ds.txtOrta;
            t.Just = Text.Justify.BottomLeft;
            t.Layer = o.ds.LayTxt;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<BulonCizBil> BulonDelikIsaretle(IEnumerable<CutBolts> cutbolts, Vector3d Look, Vector3d Right, Vector3d Up, double Olcek, AllEntityCollections aec, CizimOps o, out Double BulDelTol)
        {
            BulDelTol = default;

            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CubukCizYon(CubukCizInfo cinf, GenelCizimYonet yonet, YuzeyliNesne.DerinlikYuzey[][] SiraYuzFrm_Heps, List<Part> DrawParts, List<CizimBlok.OnemNokBulon.BulonAyar> CrcTanim, List<YuzeyliNesne> ButunNesneler, CizimOps o, CizimBlok blok, out Vec2[] FrmGpCizim, out List<CutBolts> PartCutsDrawed, StrctDataHolder strHld)
        {
            FrmGpCizim = default;
            PartCutsDrawed = default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Entity[] PlateMarkaEkle(CizimBlok.OnemNok pltGrp, AllEntityCollections AEC, EmptyAreaFinder2 eaf, Vec2 OrtaCizim, double EndArrSize)
        {
            return default;
        }
        #endregion

        #region GenelCizimYap
        /// <summary>
        /// Returns one PaftaYonet holding a single block. BirlesCizHepsi, AssmVeDetayCiz,
        /// SeciliCiz, IskeleCizHepsi and MakCapCizHepsi call it and chain its sheets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static PaftaYonet GenelCizimYap(Object YapiElm, int Tip, Vector3d Look, Vector3d Up, StrctDataHolder strHld,

            out DrawingFormats format, CizimOps o, string FirmaIsim, Object CizHedef = null, int KopyaSa = 1)
        {
            // One drawing of YapiElm on its own sheet: its view, a title under it and its part
            // list for KopyaSa copies; CizHedef, when given, is the drawing formats to draw with.
            format = CizHedef as DrawingFormats ?? o.CizimFormati();
            // The drawing target handed to GenelYerlesim3D is YapiElm. A null YapiElm, as passed
            // for Genel3D, draws the whole structure.
            CizimBlok blk = GenelYerlesim3D(Look, Up, strHld, format, o, null, YapiElm);
            // A truss also gets MakasDetayCiz's details drawn into the same block, on top of its
            // view.
            if (YapiElm is Truss makas)
                MakasCizim.MakasDetayCiz(makas, blk, o);
            ((ElemanAltMetraj)blk.Metraj).KopyaSa = KopyaSa;
            string konu;
            // Tip picks the subject word for the title and the title block. Tips not listed, such
            // as PlanToplu passed by MakCapCizHepsi or Genel3D, fall to the default: a group gets
            // MAKAS - ÇAPRAZ and anything else gets GENEL.
            switch (Tip)
            {
                case (int)WPFDrawer.EkranKomut.AssmTek:
                case (int)WPFDrawer.EkranKomut.AssmToplu:
                    konu = "MONTAJ";
                    break;
                case (int)WPFDrawer.EkranKomut.BirlesHepsi:
                    konu = "BİRLEŞİM";
                    break;
                case (int)WPFDrawer.EkranKomut.IskeleToplu:
                    konu = "İSKELE";
                    break;
                case (int)WPFDrawer.EkranKomut.KolonHepsi:
                    konu = "KOLON";
                    break;
                case (int)WPFDrawer.EkranKomut.CubTek:
                    konu = "ÇUBUK";
                    break;
                default:
                    konu = YapiElm is StructureGroup ? "MAKAS - ÇAPRAZ" : "GENEL";
                    break;
            }
            // A connection titled by the marks of the members it joins, a group by its name.
            string baslik = YapiElm is DetailBase bir ? string.Join(" - ", (bir.ConnectionStructureElements ?? new StructureElement[0]).OfType<Frame>().Select(Metraj.MetrajYonet.PozIsim).Distinct())
                : YapiElm is StructureGroup grp ? GrupIsim(grp) : Metraj.MetrajYonet.PozIsim(YapiElm);
            // The title is the subject followed by the heading. For a connection, the heading is
            // the distinct marks of its Frames joined with " - "; for a group, GrupIsim; otherwise
            // the element's mark. A count over 1 adds " (n ADET)". Example: a connection of K1 and
            // B3 with KopyaSa 4 gives "BİRLEŞİM K1 - B3 (4 ADET)".
            blk.Name = konu + " " + baslik + (KopyaSa > 1 ? " (" + KopyaSa + " ADET)" : "");
            Vec2[] bnd = blk.CalcBounds();
            double h = o.ds.txtOnemli.Height;
            // The title goes OlcuCizUzak2 plus one text height under the drawing's bounds.
            Text t = blk.AEC.AddText(new Vec2(bnd[0].X, bnd[0].Y - o.OlcuCizUzak2 - h), blk.Name);
            t.Height = (float)h;
            t.TextStyle = o.ds.txtOnemli;
            t.Just = Text.Justify.BottomLeft;
            t.Layer = o.ds.LayTxt;
            ((ElemanAltMetraj)blk.Metraj).DetailNameTablo(Math.Max(bnd[1].X, bnd[0].X + 40 * o.MinYazYuk), t.Point1.Y - h, blk.AEC, o.ds.LayMetFrm, o.ds.txtKucuk);
            // The title block reads the subject followed by " ÇİZİMİ", and the subject doubles as
            // the sheet's short code.
            return new PaftaYonet(new List<CizimBlok> { blk }, o.PaftaEbatUse, o.ds.txtOrta, true, format, o, 2 * o.MinYazYuk,
                YapiBilgiAl(strHld.Yapi, 0, konu + " ÇİZİMİ", konu, FirmaIsim), null);
        }

        /// <summary>
        /// A group's name, else its kind's (a truss's or a brace group's type).
        /// </summary>
        static string GrupIsim(StructureGroup g) => string.IsNullOrWhiteSpace(g.Name) ? g.GetType().Name : g.Name;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool TekFrameMontaj(Object MainFrm, StrctDataHolder strHld, DrawingFormats format, Vector3d Look, CizimOps o, List<CizimBlok> Bloklar, DrawingAssembly[] DiffAssmAll)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<YuzeyliNesne> YapiNesneleri(StrctDataHolder strHld, bool MultiThread, Genel.MTProgress.Bilgi mt)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void MTUpdate(Genel.MTProgress.Bilgi mt, string Acik, object YapiElm, IList<Int32> plnK, Int32 iOnPlnK, Int32 AllDataSa)
        {
        }

        /// <summary>
        /// CubukCiz, GenelCizimYap, BakisToplu and TemelPlani build their blocks here. The returned
        /// block carries its scale in Olcek and its part list in Metraj.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static CizimBlok GenelYerlesim3D(Vector3d Look, Vector3d Up, StrctDataHolder strHld, DrawingFormats format, CizimOps o, Genel.MTProgress.Bilgi mt, Object CizHedef, double BuyutOran = 1, bool KaynakCiz = true, bool OlcuVer = true)
        {
            // The members of the target (a member, a group, a connection, a list of members; all
            // of the structure without one), seen along Look: a member or a connection at the
            // section scale, more at the axis scale, with the overall dimensions, the members'
            // names when there are several, and the parts counted into the block's part list; a
            // connection's welds marked when KaynakCiz; the overall dimensions left out without
            // OlcuVer.
            List<Frame> frames = new List<Frame>();
            // A target that matches no case, a string for instance, leaves the list empty: nothing
            // is drawn, and the origin falls to the zero vector.
            switch (CizHedef)
            {
                case Frame fr:
                    frames.Add(fr);
                    break;
                case StructureGroup g:
                    // A group's members are the Frames whose ParentGroup is the group, followed by
                    // any Frames among its exploded elements that are not yet listed. A null
                    // exploded list counts as empty. Contains is linear, so large groups cost
                    // more.
                    frames.AddRange(strHld.Yapi.Frames.OfType<Frame>().Where(fr => fr.ParentGroup == g));
                    frames.AddRange((g.GetExplodedElements() ?? new StructureBaseElement[0]).OfType<Frame>().Where(fr => !frames.Contains(fr)));
                    break;
                case DetailBase d:
                    frames.AddRange((d.ConnectionStructureElements ?? new StructureElement[0]).OfType<Frame>());
                    break;
                // Any Frame sequence, such as the List<Frame> from BakisToplu or TemelPlani, is
                // taken as given, duplicates included.
                case IEnumerable<Frame> liste:
                    frames.AddRange(liste);
                    break;
                // A null target draws every Frame in the structure.
                case null:
                    frames.AddRange(strHld.Yapi.Frames.OfType<Frame>());
                    break;
            }
            // A single member or a connection is drawn at the section scale, anything else at the
            // axis scale, and BuyutOran multiplies either. Example: OlcekKesit 0.1 with BuyutOran
            // 2 gives 0.2.
            double olcek = (CizHedef is Frame || CizHedef is DetailBase ? o.OlcekKesit : o.OlcekEksen) * BuyutOran;
            // The first member's start is the paper origin, which is what lets TemelPlani rebuild
            // the same mapping from its own first column.
            GenelCizimYonet yonet = new GenelCizimYonet(Look, Up) { Origin = frames.Count > 0 ? frames[0].DrawStart : Vector3d.Zero };
            // Paper units per model unit, so OlcuEkle can turn paper lengths back into mm using
            // olcek alone.
            yonet.SetPaper(olcek * strHld.Yapi.LengthScale);
            // The target's text is kept with the block; a null target leaves it null.
            CizimBlok blk = new CizimBlok(format) { Olcek = olcek, IcerikTanitici = CizHedef?.ToString() };
            // Members and the plates on them are drawn first. Ayar Yok leaves BAElemanIptal clear,
            // so layers come from KatmanGetir(fr, true).
            BakisCizTeknik(yonet, KesimCizBil.CizimAyar.Yok, strHld, blk, o, false, mt, frames, null, null, false);
            // For a connection, lines outside its grown box are cut away, and kutu keeps the box
            // for placing names below. Other targets keep all their lines, and kutu stays null.
            Vec2[] kutu = CizHedef is DetailBase kutulu ? KutuyaKirp(kutulu, frames, yonet, blk) : null;

            // A fresh part list with one copy, tied to the structure; callers raise KopyaSa
            // afterwards.
            ElemanAltMetraj em = new ElemanAltMetraj { KopyaSa = 1, Yapi = strHld.Yapi };
            foreach (Frame fr in frames)
            {
                em.AddMetrEski(fr);
                // A connection lists its own parts alone (below).
                if (!(CizHedef is DetailBase)) foreach (Part p in AddParts(fr)) em.AddMetrEski(p);
            }
            // A connection's own parts join the list. Its plates are drawn again with their own
            // empty key set, so their edges are not checked against lines drawn before.
            if (CizHedef is DetailBase con)
                foreach (Part p in con.JointParts)
                {
                    em.AddMetrEski(p);
                    if (p is PartPlate plt)
                        yonet.GorunenKenarlariCiz(LevhaCizimYN.FromPlate(null, plt, false), blk.AEC, o.ds.KatmanGetir(plt, true), new HashSet<string>());
                }
            // A connection's anchors: each one's axis down its shape's length L from the top of
            // the plate it holds (the plate's normal points down).
            if (CizHedef is DetailBase ankli)
                foreach (AnchorFoundBasePlate a in ankli.Anchors.OfType<AnchorFoundBasePlate>().Where(a => a.Shape?.L > 0 && a.Plates[0] != null))
                    foreach (Vector3d p in a.Calculate3dBoltPositions())
                    {
                        // The bolt point is taken at the plate's mid-thickness and moved against
                        // the normal by half the thickness, to the top face. Example: thickness 30
                        // with normal (0,0,−1) moves the point 15 up, and the next line then runs
                        // L downward from there.
                        Vector3d ust = p - a.Plates[0].Normal * (a.Plates[0].Thickness / 2);
                        blk.AEC.AddLine(yonet.Mod2PapP(ust), yonet.Mod2PapP(ust + a.Plates[0].Normal * a.Shape.L), o.ds.LayElmEksen);
                    }
            // Its bolts: each one's shank, d wide, along its axis Length from the face of the plate
            // it holds (seen end on, a circle of d).
            if (CizHedef is DetailBase bulonlu)
                foreach (BoltConnector b in bulonlu.Bolts.OfType<BoltConnector>())
                {
                    // The axis is normalised, so the shank's Length is measured along it in model
                    // units.
                    Vector3d n = b.BoltAxis().Normalize();
                    // The first connected plate sets where the shank starts. With no plate the
                    // thickness counts as 0, and the shank starts at the bolt point.
                    PartPlate plt = b.ConnectedPart?.OfType<PartPlate>().FirstOrDefault();
                    foreach (Vector3d p in b.Calculate3dBoltPositions())
                    {
                        Vector3d bas = p - n * ((plt?.Thickness ?? 0) / 2);
                        // The radius on the paper is half the diameter times the same factor
                        // SetPaper used. Example: d 20 mm, olcek 0.1 and LengthScale 0.001 give 10
                        // × 0.1 × 0.001 = 0.001.
                        double r = b.Diameter / 2 * olcek * strHld.Yapi.LengthScale;
                        Vec2 a = yonet.Mod2PapP(bas), e = yonet.Mod2PapP(bas + n * b.Length);
                        // When the projected shank is shorter than its radius, the bolt is seen
                        // end on and shows as a circle at its start.
                        if ((e - a).Length < r)
                        {
                            blk.AEC.Circles.Add(a, r).Layer = o.ds.LayBir;
                            continue;
                        }
                        // Otherwise the shank is a closed rectangle reaching r to each side of the
                        // projected axis; the side vector is the unit direction turned a quarter
                        // turn.
                        Vec2 yan = (e - a).NormalisedVal().Ccw90() * r;
                        blk.AEC.PoliLines.Add(new[] { a - yan, e - yan, e + yan, a + yan }, true).Layer = o.ds.LayBir;
                    }
                }
            // Weld marks are added only for a connection, and only when KaynakCiz is set.
            if (CizHedef is DetailBase kaynakli && KaynakCiz)
                KaynakIsaretleriCiz(kaynakli, yonet, blk, o);
            // The list is attached only now, after members, parts and the connection's parts are
            // all in it.
            blk.Metraj = em;

            double h = o.ds.txtKucuk.Height;
            // Names are written only when there is more than one member.
            if (frames.Count > 1)
                foreach (Frame fr in frames)
                {
                    Vec2 a = yonet.Mod2PapP(fr.DrawStart), b = yonet.Mod2PapP(fr.DrawEnd);
                    // Inside a connection's box, each axis is clipped first, so the name sits at
                    // the middle of the part that shows. An axis wholly outside the box gets no
                    // name.
                    if (kutu != null && !Kirp(ref a, ref b, kutu[0], kutu[1])) continue;
                    Vec2 yon = (b - a).NormalisedVal();
                    // The direction is turned to point right, or up when the axis is vertical, so
                    // names never read upside down. Example: (−0.6, −0.8) becomes (0.6, 0.8).
                    if (yon.X < -1e-9 || (Math.Abs(yon.X) <= 1e-9 && yon.Y < 0)) yon = -yon;
                    // The name goes at the axis middle, moved one text height along the left
                    // normal (−y, x), so the text sits just off the line on its upper side.
                    Text t = blk.AEC.AddText((a + b) / 2 + new Vec2(-yon.Y, yon.X) * h, Metraj.MetrajYonet.PozIsim(fr));
                    t.Height = (float)h;
                    t.TextStyle = o.ds.txtKucuk;
                    t.Just = Text.Justify.BottomLeft;
                    // Rotated to the axis angle atan2(y, x), which after the flip lies within −90°
                    // to 90°.
                    t.RotationInRad = Math.Atan2(yon.Y, yon.X);
                    t.Layer = o.ds.LayTxt;
                }

            Vec2[] bnd = blk.CalcBounds();
            // An overall width dimension along the lower edge, when the bounds have width.
            if (OlcuVer && bnd[1].X - bnd[0].X > 1e-9)
            {
                OlcuEkle(blk.AEC, bnd[0], new Vec2(bnd[1].X, bnd[0].Y), new Vec2(bnd[0].X, bnd[0].Y - o.OlcuCizUzak), olcek, o);
            }
            // An overall height dimension up the right edge, only when there are several members.
            if (OlcuVer && frames.Count > 1 && bnd[1].Y - bnd[0].Y > 1e-9)
            {
                OlcuEkle(blk.AEC, new Vec2(bnd[1].X, bnd[0].Y), bnd[1], new Vec2(bnd[1].X + o.OlcuCizUzak, bnd[0].Y), olcek, o);
            }
            return blk;
        }
        #endregion

        /// <summary>
        /// Cuts the lines drawn of a connection's members to its box (its parts' box grown by its
        /// deepest member's section) as the view sees it; lines wholly outside it go. Gives the
        /// box's corners on the paper (null for a connection without parts).
        /// </summary>
        static Vec2[] KutuyaKirp(DetailBase con, List<Frame> frames, GenelCizimYonet yonet, CizimBlok blk)
        {
            // The connection's own box, in model units.
            ZENTEZO.Graphics.BoundingBox k = con.BoundingBox;
            // m is the deepest section height among the members, or 0 when there are none; the box
            // grows by m on every side.
            double m = frames.Select(f => f.Section?.Height ?? 0).DefaultIfEmpty(0).Max();
            // A box whose three extents add up to zero or less is treated as no box: nothing is
            // cut, and null comes back.
            if (k.Max.X - k.Min.X + k.Max.Y - k.Min.Y + k.Max.Z - k.Min.Z <= 0) return null;
            List<Vec2> kose = new List<Vec2>();
            // The eight corners of the grown box are projected, and their paper bounds are taken.
            // Example: a box of 0..100 on each axis with m 20 spans −20..120.
            foreach (double x in new[] { k.Min.X - m, k.Max.X + m })
                foreach (double y in new[] { k.Min.Y - m, k.Max.Y + m })
                    foreach (double z in new[] { k.Min.Z - m, k.Max.Z + m })
                        kose.Add(yonet.Mod2PapP(new Vector3d(x, y, z)));
            Vec2 lo = new Vec2(kose.Min(p => p.X), kose.Min(p => p.Y)), hi = new Vec2(kose.Max(p => p.X), kose.Max(p => p.Y));
            // Only Line entities are clipped; circles, polylines and texts stay as they are.
            // ToList makes a copy, so entities can be removed while looping.
            foreach (Line l in blk.AEC.Entities.OfType<Line>().ToList())
            {
                Vec2 a = l.Point1, b = l.Point2;
                // A line that is partly inside keeps only its inside part, with its new ends
                // written back.
                if (Kirp(ref a, ref b, lo, hi))
                {
                    (l.Point1, l.Point2) = (a, b);
                    continue;
                }
                // A line wholly outside is removed from the entity list, the line list and every
                // member group's list, so no group keeps a line that is no longer drawn.
                blk.AEC.Entities.Remove(l);
                blk.AEC.Lines.Remove(l);
                foreach (CizimBlok.FrameCizBil f in blk.Frames ?? new List<CizimBlok.FrameCizBil>()) f.Entities.Remove(l);
            }
            return new[] { lo, hi };
        }

        /// <summary>
        /// The part of the segment a-b within the box lo..hi (Liang-Barsky); false where none is.
        /// </summary>
        static bool Kirp(ref Vec2 a, ref Vec2 b, Vec2 lo, Vec2 hi)
        {
            // The segment is a + t·d for t from 0 to 1, and the range [t0, t1] narrows as each box
            // edge is tested.
            Vec2 d = b - a;
            double t0 = 0, t1 = 1;
            // Each pair is one box edge: p is how fast the segment moves out across it, and q is
            // how far inside it a lies. p near zero means parallel, and the segment is wholly out
            // when q < 0. p < 0 means entering and raises t0 to q/p; p > 0 means leaving and
            // lowers t1. Example: a (−5,5), b (15,5), box 0..10 gives t0 = 0.25 and t1 = 0.75, so
            // (0,5) to (10,5).
            foreach ((double p, double q) in new[] { (-d.X, a.X - lo.X), (d.X, hi.X - a.X), (-d.Y, a.Y - lo.Y), (d.Y, hi.Y - a.Y) })
                if (Math.Abs(p) < 1e-15) { if (q < 0) return false; }
                else if (p < 0) t0 = Math.Max(t0, q / p);
                else t1 = Math.Min(t1, q / p);
            // An empty range means no part is inside. Otherwise both new ends are worked out from
            // the old a before either is stored, which is why they are set in one tuple
            // assignment.
            if (t0 > t1) return false;
            (a, b) = (a + d * t0, a + d * t1);
            return true;
        }

        /// <summary>
        /// The marks of a connection's welds, each up and to the right of the point it shows;
        /// alike welds at one point get one mark.
        /// </summary>
        private static void KaynakIsaretleriCiz(DetailBase con, GenelCizimYonet yonet, CizimBlok blk, CizimOps o)
        {
            // h, the small text height, is also the distance within which two marks count as one
            // point.
            double h = o.ds.txtKucuk.Height;
            // The points marked so far, each with its weld.
            List<(Vec2 nok, Weld w)> cizilen = new List<(Vec2, Weld)>();
            foreach (Weld w in con.Welds.OfType<Weld>())
            {
                // A weld whose place cannot be found gets no mark.
                Vector3d? yer = KaynakYeri(w);
                if (yer == null) continue;
                Vec2 nok = yonet.Mod2PapP(yer.Value);
                // A weld of the same type as one already marked less than h away adds no new mark;
                // a weld of a different type at the same point gets its own mark.
                if (cizilen.Any(c => c.nok.Uzaklik(nok) < h && Functions.KaynakTipAyni(c.w, w))) continue;
                cizilen.Add((nok, w));
                // The mark's text point is 3h right and 3h up from the weld point, and the weld
                // point itself is passed as the second point.
                Functions.KaynakGoster(nok + new Vec2(3 * h, 3 * h), nok, false, true, w, false, blk.AEC, o);
            }
        }

        /// <summary>
        /// Where a weld is: the middle of the welded part's corners that come nearest to what it
        /// is welded to (a member's axis, or the middle of the other part's corners); null when
        /// the welded part has no solid.
        /// </summary>
        internal static Vector3d? KaynakYeri(Weld w)
        {
            // Koseler lists every face boundary point of a connection element's drawing solids, so
            // a point shared by several faces appears once per face. A null solid list, or
            // anything that is not a ConnectionElement, gives no points.
            Vector3d[] Koseler(ZENTEZO.Structures.Models.IContainModel m) => m is ConnectionElement ce
                ? (ce.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()) ?? new ZENTEZO.SolidL.Solid[0]).SelectMany(sl => sl.Faces).SelectMany(f => f.Bound.Points).ToArray()
                : new Vector3d[0];
            Vector3d[] kose = Koseler(w.WeldedPart);
            // A welded part with no points has no place.
            if (kose.Length == 0) return null;
            Func<Vector3d, double> uzak;
            // Against a member, distance is measured to its axis line: the length of p − start
            // once its part along the axis is removed. Example: an axis along X from the origin
            // and p (500, 30, 40) give √(30² + 40²) = 50.
            if (w.MainPart is Frame fr)
            {
                Vector3d x = (fr.DrawEnd - fr.DrawStart).Normalize();
                uzak = p => (p - fr.DrawStart - x * Vector3d.Dot(p - fr.DrawStart, x)).Length;
            }
            else
            {
                Vector3d[] ana = Koseler(w.MainPart);
                if (ana.Length == 0) return null;
                // Otherwise the target is the average of the other part's points; the line before
                // returns no place when that part has none.
                Vector3d orta = ana.Aggregate((a, b) => a + b) / ana.Length;
                uzak = p => p.DistanceTo(orta);
            }
            // The least distance over the welded part's points.
            double enYakin = kose.Min(uzak);
            // All points within a relative tolerance of that least distance, 1e-6 × (1 + least),
            // count as nearest, so a whole edge or face at the same distance is kept. Example: a
            // least distance of 50 gives a tolerance of 0.000051.
            Vector3d[] yakin = kose.Where(p => uzak(p) < enYakin + 1e-6 * (1 + enYakin)).ToArray();
            // Their average is the weld's place; the two nearest corners of an edge give its
            // middle.
            return yakin.Aggregate((a, b) => a + b) / yakin.Length;
        }

        #region Multi

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static PaftaYonet BakisToplu(List<GenelCizimYonet> TopluSecim, StrctDataHolder strHld, out DrawingFormats format, string FirmaIsim)
        {
            // Each view (a plan, an axis elevation) with the members lying within its cut, seen
            // along it with the overall dimensions, names and part list, titled with the view.
            CizimOps o = CizimOps.WorkingOps ?? new CizimOps();
            format = o.CizimFormati();
            List<CizimBlok> bloklar = new List<CizimBlok>();
            foreach (GenelCizimYonet y in TopluSecim)
            {
                double m = strHld.Yapi.LengthScale;
                // A point is inside when its distance along look lies between the back and front
                // cut limits, each widened by MeasurementTolerance. Example: LookKesim 3000,
                // depths of 0.6 m and LengthScale 0.001 give 2400 to 3600 model units.
                bool Icinde(Vector3d p) => y.LookDir.Dot(p) >= y.IzdKesGeri(m) - MakasCizim.MeasurementTolerance && y.LookDir.Dot(p) <= y.IzdKesIleri(m) + MakasCizim.MeasurementTolerance;
                // A member counts only when both of its ends are inside the cut.
                List<Frame> kesik = strHld.Yapi.Frames.OfType<Frame>().Where(fr => Icinde(fr.DrawStart) && Icinde(fr.DrawEnd)).ToList();
                // A view with no member inside gets no block.
                if (kesik.Count == 0) continue;
                // Uses GenelYerlesim3D's list case: axis scale, overall dimensions, and names when
                // there is more than one member.
                CizimBlok blk = GenelYerlesim3D(y.LookDir, y.UpDir, strHld, format, o, null, kesik);
                blk.Name = y.Aciklama;
                bloklar.Add(blk);
            }
            // Null when no view held any member.
            if (bloklar.Count == 0) return null;
            return new PaftaYonet(bloklar, o.PaftaEbatUse, o.ds.txtOrta, true, format, o, 2 * o.MinYazYuk,
                YapiBilgiAl(strHld.Yapi, 0, "GÖRÜNÜŞLER", "GRN", FirmaIsim), null);
        }

        /// <summary>
        /// What the drawer's command Tip (WPFDrawer.EkranKomut) lets the user choose from, each
        /// with its view and whether it starts chosen: the stories' plans and the grid lines'
        /// elevations (a plane, DuzlemToplu), the steel members seen along them (SteelSecili) or
        /// drawn one by one (CubTek, AssmTek), the columns (KolonHepsi, all chosen).
        /// </summary>
        internal static List<(object Kaynak, GenelCizimYonet Yonet, bool Secili)> SecimListesi(int Tip, Structure str)
        {
            var ret = new List<(object, GenelCizimYonet, bool)>();
            // PlanToplu and DuzlemToplu offer one plan per story; only PlanToplu marks them
            // chosen.
            if (Tip == (int)WPFDrawer.EkranKomut.PlanToplu || Tip == (int)WPFDrawer.EkranKomut.DuzlemToplu)
                foreach (Story k in str.AksSystem.Stories)
                {
                    // A horizontal cut at the story elevation, seen from above with Y up, with the
                    // plane's point at the origin.
                    GenelCizimYonet y = PlanCiz(-Vector3d.ZAxis, Vector3d.YAxis, new Plane(new Vec3(0, 0, k.Elevation), new Vec3(0, 0, 1)));
                    // The label shows the elevation in metres with two decimals. Example: 3000
                    // with LengthScale 0.001 gives "PLAN +3.00".
                    y.Aciklama = "PLAN +" + (k.Elevation * str.LengthScale).ToString("0.00");
                    ret.Add((k, y, Tip == (int)WPFDrawer.EkranKomut.PlanToplu));
                }
            if (Tip == (int)WPFDrawer.EkranKomut.AksToplu || Tip == (int)WPFDrawer.EkranKomut.DuzlemToplu)
                ret.AddRange(str.AksSystem.Axes.Select(g => ((object)g, AksCiz(g), Tip == (int)WPFDrawer.EkranKomut.AksToplu)));
            // These four commands offer the steel frames, each with its AksCiz view.
            if (Tip == (int)WPFDrawer.EkranKomut.SteelSecili || Tip == (int)WPFDrawer.EkranKomut.CubTek || Tip == (int)WPFDrawer.EkranKomut.AssmTek || Tip == (int)WPFDrawer.EkranKomut.KolonHepsi)
                foreach (Frame fr in str.GetSteelFrames().Select(s => s.frame))
                    if (Tip != (int)WPFDrawer.EkranKomut.KolonHepsi || Math.Abs(fr.DirectionX.z) > 0.99)
                        ret.Add((fr, AksCiz(fr), Tip == (int)WPFDrawer.EkranKomut.KolonHepsi));
            return ret;
        }

        /// <summary>
        /// The drawings of what was chosen for the command Tip: the members' (CubTek) or
        /// columns' (KolonHepsi) drawings, alike ones once with their count; the members'
        /// assemblies with their plates (AssmTek); the whole structure seen from a corner
        /// (Genel3D); else the views chosen, each with the members within its cut.
        /// </summary>
        internal static PaftaYonet SeciliCiz(int Tip, List<GenelCizimYonet> Yonetler, List<Frame> Cubuklar, StrctDataHolder strHld, out DrawingFormats format, CizimOps o, string FirmaIsim, bool UcBoyutGorCiz)
        {
            switch (Tip)
            {
                case (int)WPFDrawer.EkranKomut.AssmTek:
                    // The out parameter must be set on every path. The null branch returns before
                    // AssmVeDetayCiz could set it, so it is set here first.
                    format = o.CizimFormati();
                    // An empty choice gives null; otherwise the chosen members go in as the
                    // selection array.
                    return Cubuklar.Count == 0 ? null : AssmVeDetayCiz(strHld, Cubuklar.ToArray(), out format, o, FirmaIsim, UcBoyutGorCiz);
                case (int)WPFDrawer.EkranKomut.Genel3D:
                    // The whole structure, as a null target, seen along (1, 1, −1), from above and
                    // a corner, with Z up.
                    return GenelCizimYap(null, Tip, new Vector3d(1, 1, -1), Vector3d.ZAxis, strHld, out format, o, FirmaIsim);
                case (int)WPFDrawer.EkranKomut.CubTek:
                case (int)WPFDrawer.EkranKomut.KolonHepsi:
                    format = o.CizimFormati();
                    PaftaYonet ret = null;
                    // Alike chosen members are drawn once each, and KopyaSa carries the count into
                    // the title and the part list.
                    foreach (CubukCizInfo c in CubukCizInfo.Farkli(Cubuklar, strHld))
                    {
                        // Each member gets its own sheet, chained to the first; the shared format
                        // keeps all of them in one set of layers and styles.
                        PaftaYonet p = GenelCizimYap(c.Frame, Tip, c.Frame.DirectionY, c.Frame.DirectionZ, strHld, out _, o, FirmaIsim, format, c.KopyaSa);
                        if (ret == null) ret = p;
                        else ret.Ekle(p, true);
                    }
                    return ret;
                default:
                    // Other commands draw the views in Yonetler; Cubuklar is not read on this
                    // path.
                    return BakisToplu(Yonetler, strHld, out format, FirmaIsim);
            }
        }

        /// <summary>
        /// Narrows the structure's Frames to LimitFrames and hands them to the list overload, with
        /// null for the cut and surface lists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void BakisCizTeknik(GenelCizimYonet yonet, KesimCizBil.CizimAyar Ayar, StrctDataHolder strHld, CizimBlok blk, CizimOps o, Boolean UseMultiThread, Genel.MTProgress.Bilgi mt, HashSet<Frame> LimitFrames = null, List<Double> KotEkle = null)
        {
            // The members of the structure (only LimitFrames when given) drawn as the view sees them.
            List<Frame> ciz = strHld.Yapi.Frames.OfType<Frame>().Where(fr => LimitFrames == null || LimitFrames.Contains(fr)).ToList();
            BakisCizTeknik(yonet, Ayar, strHld, blk, o, UseMultiThread, mt, ciz, null, null, false);
        }

        /// <summary>
        /// Draws into blk. cizilen is one key set for all members and plates, so a line that two of
        /// them share is drawn once, by whichever comes first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void BakisCizTeknik(GenelCizimYonet yonet, KesimCizBil.CizimAyar Ayar, StrctDataHolder strHld, nDrawing.CadEditor.CizimBlok blk, CizimOps o, Boolean UseMultiThread, Genel.MTProgress.Bilgi mt, List<Frame> FrameCiz, List<FrameKesitCizim> FrameKes, List<SurfaceElement> SrfCiz, bool UcBoyutAciliBakis)
        {
            // Each member with the parts on it: the edges of the surfaces that face the viewer,
            // each line once; a member without a section is drawn as its axis.
            HashSet<string> cizilen = new HashSet<string>();
            // Parts are gathered across all members, so a plate shared by two members is drawn
            // once, after the members.
            HashSet<Part> parcalar = new HashSet<Part>();
            foreach (Frame fr in FrameCiz)
            {
                // Stops at once when the progress handle reports cancellation; what was drawn so
                // far stays in the block.
                if (mt?.Iptal() == true) return;
                // The member's simple surfaces, built once and kept in strHld.
                FrameCizimYN yn = FrameCizimYN.EkleGetir(strHld, fr, false, false, true, 0);
                // bas marks where this member's lines start, for its group below.
                int bas = blk.AEC.Entities.Count;
                // A section that is missing or has no width or height leaves no surfaces, and the
                // member then shows as its axis line. Otherwise its front-facing edges are drawn
                // on the layer KatmanGetir gives, with the flag true unless BAElemanIptal is set
                // in Ayar.
                if (yn.Yuzeyler.Count == 0)
                    blk.AEC.AddLine(yonet.Mod2PapP(fr.DrawStart), yonet.Mod2PapP(fr.DrawEnd), o.ds.LayElmEksen);
                else
                    yonet.GorunenKenarlariCiz(yn, blk.AEC, o.ds.KatmanGetir(fr, (Ayar & KesimCizBil.CizimAyar.BAElemanIptal) == 0), cizilen);
                // The member's group: its axis and the lines drawn of it, for the editor.
                blk.FrameCizBilEkle(yonet.Mod2PapP(fr.DrawStart), yonet.Mod2PapP(fr.DrawEnd), blk.AEC.Entities.GetRange(bas, blk.AEC.Entities.Count - bas), fr);
                foreach (Part p in AddParts(fr)) parcalar.Add(p);
            }
            // Only the plates among the gathered parts are drawn.
            foreach (Part p in parcalar)
                if (p is PartPlate plt)
                    yonet.GorunenKenarlariCiz(LevhaCizimYN.FromPlate(null, plt, false), blk.AEC, o.ds.KatmanGetir(plt, true), cizilen);
        }
        #endregion

        #region Iskele
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static PaftaYonet IskeleCizHepsi(StrctDataHolder strHld, out DrawingFormats format, CizimOps o, string FirmaIsim)
        {
            // Each scaffold from the front, at the axis scale, with its members' names and part
            // list.
            format = o.CizimFormati();
            PaftaYonet ret = null;
            // Scaffolds are the groups that implement IScaffoldInfo; null comes back when there
            // are none.
            foreach (StructureGroup g in strHld.Yapi.Groups.Where(g => g is ZENTEZO.Structures.StructureGroups.Scaffolds.IScaffoldInfo))
            {
                // Looking along +Y with Z up gives right = Y×Z = +X: a front view with model X to
                // the right. Tip IskeleToplu titles it İSKELE.
                PaftaYonet p = GenelCizimYap(g, (int)WPFDrawer.EkranKomut.IskeleToplu, Vector3d.YAxis, Vector3d.ZAxis, strHld, out _, o, FirmaIsim, format);
                if (ret == null) ret = p;
                else ret.Ekle(p, true);
            }
            return ret;
        }
        #endregion

        #region Makas

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static PaftaYonet MakCapCizHepsi(Boolean Makas, StrctDataHolder strHld, out DrawingFormats format, CizimOps o, string FirmaIsim)
        {
            // Each truss (Makas) or brace group square to its plane, with its members' names and
            // part list; alike trusses are drawn once, with their count.
            format = o.CizimFormati();
            PaftaYonet ret = null;
            List<(StructureGroup, int)> gruplar;
            if (Makas)
            {
                // FarkliMakas gives the distinct trusses, each with the list of trusses alike to
                // it.
                MakasCizim.FarkliMakas(strHld.Yapi, false, out _, out List<MakasCizim.MakasCaprazKarsiBil> farkliMak, out _, null);
                // The first truss of each list is drawn, counted by the list's length.
                gruplar = farkliMak.Select(f => ((StructureGroup)f.Trusses[0], f.Trusses.Count)).ToList();
            }
            else
                gruplar = strHld.Yapi.Groups.OfType<BraceGroup>().Select(b => ((StructureGroup)b, 1)).ToList();
            // Brace groups, from the else branch, each count as 1 with no comparison made.
            foreach ((StructureGroup g, int adet) in gruplar)
            {
                // A group's members are the Frames whose ParentGroup is the group; a group with
                // none is skipped.
                Frame[] frames = strHld.Yapi.Frames.OfType<Frame>().Where(fr => fr.ParentGroup == g).ToArray();
                if (frames.Length == 0) continue;
                // Kamera works out the look and up directions from the members themselves.
                Kamera cam = new Kamera(frames);
                // Tip PlanToplu falls to GenelCizimYap's default, so every sheet here is titled
                // MAKAS - ÇAPRAZ.
                PaftaYonet p = GenelCizimYap(g, (int)WPFDrawer.EkranKomut.PlanToplu, cam.LookDir, cam.UpDir, strHld, out _, o, FirmaIsim, format, adet);
                if (ret == null) ret = p;
                else ret.Ekle(p, true);
            }
            return ret;
        }
        #endregion
        #endregion

        /// <summary>
        /// One distinct member for drawing: the member, its surfaces and plate surfaces, the data
        /// it is compared by, and Benzer, the members alike to it. Farkli builds these, and KopyaSa
        /// is the count the drawings multiply by.
        /// </summary>
        internal class CubukCizInfo
        {
            #region Fields

            /// <summary>
            /// The tolerance for lengths and point offsets when members are compared, in model
            /// units.
            /// </summary>
            private static double TolBulon = 0.0001;
            /// <summary>
            /// Its square, for comparing squared distances without roots. Static fields are
            /// initialised in the order written, so TolBulon is already set when this line reads
            /// it.
            /// </summary>
            private static double Tol2 = TolBulon * TolBulon;

            /// <summary>
            /// The members alike to this one, itself first; Farkli adds the others.
            /// </summary>
            internal List<CubukCizInfo> Benzer;
            internal Frame Frame;
            internal List<YuzeyliNesne> ButunNesneler;
            internal YuzeyliNesne.DerinlikYuzey[][][] SelectedCizimModel;
            internal List<GenelCizimYonet> SelectedCams;
            internal HashSet<CutBolts> AllPartCuts;
            internal CubukCizInfo.KarsBil Karsilastir;

            #endregion
            #region Properties

            /// <summary>
            /// Counts as vertical when the size of the axis's Z part is within TolBulon of 1,
            /// whether the axis points up or down.
            /// </summary>
            internal bool Dusey
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Math.Abs(Frame.DirectionX.z) > 1 - TolBulon; }
            }
            /// <summary>
            /// The number of alike members; as Farkli builds them this is at least 1, since Benzer
            /// starts with the member itself.
            /// </summary>
            internal int KopyaSa
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Benzer.Count; }
            }
            #endregion
            #region Methods

            /// <summary>
            /// Builds the member's surfaces and its plate surfaces. IcSistOnly goes into the
            /// surface cache key, so different values build separate surfaces.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CubukCizInfo(Frame f, byte IcSistOnly, StrctDataHolder strHld)
            {
                // The member with the parts on it; Benzer gathers the members drawn with it, itself
                // first.
                Frame = f;
                Benzer = new List<CubukCizInfo> { this };
                // The surfaces of the member itself, taken from the cache in strHld.
                ButunNesneler = new List<YuzeyliNesne> { FrameCizimYN.EkleGetir(strHld, f, false, false, true, IcSistOnly) };
                // Only plates take part in the comparison, each keyed by the plate with all of its
                // 3D points.
                Dictionary<Object, Vector3d[]> nesneler = new Dictionary<object, Vector3d[]>();
                foreach (Part p in AddParts(f))
                    if (p is PartPlate plt)
                    {
                        LevhaCizimYN lev = LevhaCizimYN.FromPlate(null, plt, false);
                        ButunNesneler.Add(lev);
                        nesneler[plt] = lev.AllPoints3D;
                    }
                // The comparison data measures these points in the member's own axes.
                Karsilastir = new KarsBil(f, nesneler);
            }

            /// <summary>
            /// The members, alike ones gathered under the first of them (its Benzer).
            /// </summary>
            internal static List<CubukCizInfo> Farkli(IEnumerable<Frame> Cubuklar, StrctDataHolder strHld)
            {
                // Representatives, in the order they are first met.
                List<CubukCizInfo> farkli = new List<CubukCizInfo>();
                foreach (Frame fr in Cubuklar)
                {
                    // Every member gets full surface data, even one that turns out to be alike to
                    // an earlier member.
                    CubukCizInfo cinf = new CubukCizInfo(fr, 0, strHld);
                    // The first representative whose KarsBil matches takes the member. Members are
                    // compared with representatives only, through a linear search, so the cost
                    // grows with members times distinct kinds.
                    CubukCizInfo ayni = farkli.Find(c => c.Karsilastir.Ayni(cinf.Karsilastir));
                    // The member joins that representative's Benzer, so the representative's
                    // KopyaSa grows; the member itself is not drawn separately.
                    if (ayni != null) ayni.Benzer.Add(cinf);
                    else farkli.Add(cinf);
                }
                return farkli;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal YuzeyliNesne.DerinlikYuzey[][] CizimModel
            (GenelCizimYonet yonet, bool BulonDelikHazirla, out List<CizimBlok.OnemNokBulon.BulonAyar> CrcTanim)
            {
                CrcTanim = default;
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal List<GenelCizimYonet> SelectCams()
            {
                return default;
            }
            #endregion
            /// <summary>
            /// The comparison data of one member: its length, its section name through Frame, and
            /// the points of its plates in its own axes.
            /// </summary>
            internal class KarsBil
            {
                #region Fields

                /// <summary>
                /// The member's length, compared within TolBulon.
                /// </summary>
                private double GP1To2;

                internal Frame Frame;
                private KarsNes[] NesKars;
                internal List<Frame> Benzer;
                #endregion

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal KarsBil(Frame frm, Dictionary<Object, Vector3d[]> ButunNesneler)
                {
                    // What makes two members the same: their length, their section, and the points of
                    // their parts measured along and across the member from its start.
                    Frame = frm;
                    Benzer = new List<Frame> { frm };
                    GP1To2 = frm.Length;
                    // Each point is taken relative to the drawing start and projected on the
                    // member's X, Y and Z directions, so alike members anywhere in the model give
                    // the same numbers. Example: start (0, 5000, 0) with axes along model X, Y and
                    // Z and a point at (500, 5100, 20) gives (500, 100, 20).
                    NesKars = ButunNesneler.Select(kv => new KarsNes(kv.Key)
                    {
                        Yer = kv.Value.Select(p => new Vector3d((p - frm.DrawStart).Dot(frm.DirectionX), (p - frm.DrawStart).Dot(frm.DirectionY), (p - frm.DrawStart).Dot(frm.DirectionZ))).ToArray()
                    }).ToArray();
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal bool Ayni(KarsBil kJ)
                {
                    // The lengths must agree within √Tol2, which is TolBulon, and the plate counts
                    // must match.
                    if (Math.Abs(GP1To2 - kJ.GP1To2) > Math.Sqrt(Tol2) || NesKars.Length != kJ.NesKars.Length) return false;
                    // The section names must be equal; two members without sections compare equal
                    // at this step.
                    if (Frame.Section?.SectionName != kJ.Frame.Section?.SectionName) return false;
                    // Plates are compared by their position in NesKars, so alike members must list
                    // the same plates in the same order.
                    for (int i = 0; i < NesKars.Length; i++)
                    {
                        Vector3d[] a = NesKars[i].Yer, b = kJ.NesKars[i].Yer;
                        // The point lists must have the same length and agree point by point, in
                        // order, each pair within TolBulon.
                        if (a.Length != b.Length) return false;
                        for (int j = 0; j < a.Length; j++)
                            if ((a[j] - b[j]).LengthSquared > Tol2) return false;
                    }
                    return true;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public override String ToString()
                {
                    return Frame + " L=" + GP1To2;
                }
                /// <summary>
                /// One compared object with its points in the member's axes.
                /// </summary>
                internal class KarsNes
                {
                    #region Fields

                    internal Object YapiElm;
                    /// <summary>
                    /// The object's points in the member's axes.
                    /// </summary>
                    internal Vector3d[] Yer;

                    #endregion

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal KarsNes(object YapiElm)
                    {
                        this.YapiElm = YapiElm;
                    }

                    #region Methods

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public override String ToString()
                    {
                        return YapiElm?.ToString();
                    }
                    #endregion

                }
            }
        }
        private class BulonCizBil
        {
            #region Fields

            internal CutBolts Cut;

            #endregion

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal BulonCizBil(CutBolts blnct)
            {
            }

            #region Methods

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void BulonDelikIsimYaz(List<BulonCizBil> BulonDelik4Detay, CizimBlok blok, int DetayCizBas, CizimOps o, double Olcek5mm)
            {
            }
            #endregion
        }
        internal class StaObjCizBil
        {
            #region Fields

            internal Object YapiElemani;

            #endregion

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StaObjCizBil(Object YapiElemani)
            {
            }

            #region Methods

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override String ToString()
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static CizimBlok.OnemNokBulon.BoltNonStrElm BltCnv(BoltAnchorBase blt)
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static CizimBlok.KaynakBil.ConnectorCreatingType WldCnv(ConnectorCreatingType CreatingType)
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static CizimBlok.KaynakBil.WeldPositionType WldCnv(WeldPositionType PositionType)
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static CizimBlok.KaynakBil.WeldType WldCnv(WeldType WeldType, Boolean BevelFullPenetration)
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static CizimBlok.KaynakBil.WeldNonStrElm WldCnv(Weld w)
            {
                return default;
            }
            #endregion
            internal class WldGrpBil
            {
                #region Fields

                internal double CizUz2;
                internal float WeldSize;
                internal Weld WldOzel;
                internal Object StrctElmnt;

                #endregion

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal WldGrpBil(float a1, object StrctElmnt, Weld WldOzel)
                {
                }
            }
        }
        private class LineCizBil
        {
            #region Fields

            internal double ProjDist0;

            internal double ProjDist1;
            internal double Perp0;

            #endregion

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal LineCizBil(nDrawing.Line line)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override String ToString()
            {
                return default;
            }
        }

        private class AlinCizBil
        {
            #region Fields

            internal List<PartPlateFrameEndRectangle> AlinLevh;
            internal List<PartClipAngle> Angles;
            internal Boolean SolTaraf;

            #endregion
            #region Methods

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal List<Object> YuzeyYapiElm()
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal List<Connector> DrawingPartConnectors()
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal List<YuzeyliNesne> YuzeyBilg(StrctDataHolder strHld)
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal List<CutBolts> CutBolts()
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void Metraj(out String MetrIsim, out String PartNameDisplay)
            {
                MetrIsim = default;
                PartNameDisplay = default;
            }
            #endregion
        }

        private class AksCizBil
        {
            #region Fields

            internal String Label;

            internal double Kes0;
            internal double Kes1;

            internal int CevNo0;
            internal int CevNo1;

            internal List<AksCizBil> AksSeri0;
            internal List<AksCizBil> AksSeri1;

            internal double IsimIzak0;
            internal double IsimIzak1;
            internal Object YapiElm;

            private double br;

            #endregion
            #region Properties

            internal Boolean Valid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return true;
                }
            }

            internal Vec2 Kes0Dir
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return default; }
            }

            internal Vec2 Kes1Dir
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return default; }
            }

            public double Kars
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return default; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { }
            }
            #endregion

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal AksCizBil(String Label, double p0x, double p0y, double p1x, double p1y, IList<Vec2> cevYapi, Object YapiElm)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal AksCizBil(String Label, Vec2 p0, Vec2 p1, IList<Vec2> cevYapi, Object YapiElm)
            {
            }

            #region Methods

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Vec2 PointAtLength0(double uzk)
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Vec2 PointAtLength1(double uzk)
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override String ToString()
            {
                return default;
            }
            #endregion
        }

        internal class GrupCizInfo
        {
            #region Fields

            internal List<ViewInf> AllCams;
            private List<KarsBaseFrm> KarsHep;
            protected List<SolidDrawData> GrupYN;
            internal List<FrameDrawData> GrupFrmYN;
            internal BenzerCizBil ButunCiz;
            internal StructureGroup AnaGrup;
            internal bool ForAssambly;

            #endregion
            #region Methods

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal GrupCizInfo(Boolean ForAssambly)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void TekYonetOlustur(DrawingFormats Format, double Olcek)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected void MakasCaprazFrameSec(GrupCizInfo GrpCz, StrctDataHolder strHld)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static void YuzeyliNesneOlus(GrupCizElmSta item, List<SolidDrawData> GrupYN, List<FrameDrawData> GrupFrmYN, StrctDataHolder strHld)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected void SolidDrawDataOlus(bool Ilk, object AraYapElm, StrctDataHolder strHld)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected void KarsBilOlus()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Frame[][] Ayni(GrupCizInfo b)
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void DigerNesneYuzeyOlustur(double Olcek, StrctDataHolder strHld)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void LevhaDetayCiz(HashSet<PartPlate> PltTanimGoster, CizimOps o, StrctDataHolder strHld, int DetayAcilimSekliOverwrite = -1)
            {
            }
            #endregion
            internal class ViewInf
            {
                #region Fields

                internal GenelCizimYonet yonet;
                internal List<SolidDrawData.DataDraw> NesGor;


                private List<FrameDrawData> ViewFrmYN;
                private List<SolidDrawData> ViewYN;
                internal List<Frame> MainFrames;
                internal Dictionary<Frame, MassCntProp> MsCent;
                internal Boolean Valid;

                private int ViewDrawStrt;

                private static double MssCentUzat = 0.4;
                /// <summary>
                /// Static fields are initialised in the order written, so MssCentUzat is already
                /// set when this line negates it.
                /// </summary>
                private static double MssCentUzatN = -MssCentUzat;
                private static double MssCntCizOlcOran = 0.2;
                #endregion

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal ViewInf(GenelCizimYonet yonet)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal void PreSteps(List<FrameDrawData> GrupFrmYN, List<SolidDrawData> GrupYN, double Olcek, Dictionary<Frame, Vector3d[]> FrmGpPntForFilter)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal static Dictionary<Frame, MassCntProp> FindMssCntConn(List<Frame> frames, GenelCizimYonet yonet, double Olcek)
                {
                    return default;
                }

                #region MainCube

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal void GorunumCiz(GrupCizInfo gcinf, StrctDataHolder strHld, CizimOps o, bool UseMultiThread)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                private void CizimTamamla(Dictionary<CizimBlok.FrameCizBil, Vec2[]> GorunFrmBil, List<CizimBlok.OnemNok> GorunPrt, GrupCizInfo gcinf, int EntStrt, StrctDataHolder strHld, CizimOps o, bool UseMultiThread)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                private CizimBlok.FrameCizBil DisCubukAc(Frame Frame, ref Vec2 SonGpKul, GrupCizInfo gcinf, Vec2 DirAra, Vec2 czfrm_Dir, Dictionary<GridLine, Vec2[]> AksBil, Dictionary<CizimBlok.AksCizBil, Vec2[][]> UstFrmAks, int[] SearchPrev, double Olcek, CizimOps o, out List<CizimBlok.Grup> AclimGrup, StrctDataHolder strHld)
                {
                    AclimGrup = default;
                    return default;
                }
                #endregion

                [MethodImpl(MethodImplOptions.NoInlining)]
                public override String ToString()
                {
                    return default;

                }

                #region Motaj2

                internal class MassCntProp
                {
                    internal double Len;
                    internal double LenLimit;

                    internal double IzdLimit0;
                    internal double IzdLimit1;

                    internal double Izd0;
                    internal double Izd1;

                    internal double UzkKullan0;
                    internal double UzkKullan1;

                    internal bool GerKes0;
                    internal bool GerKes1;
                }
                #endregion
            }
            internal class KarsBaseFrm
            {
                #region Fields

                private static double Tol = 0.0001;

                private Frame KarsBase;
                private double LenKars;
                private List<GrupDigerFrm> GrpFrameAll;

                #endregion
                #region Methods

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal KarsBaseFrm(Frame frmAna, Vector3d GP0, Vector3d GP1, List<FrameDrawData> FrmCizBil)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal Frame[][] Ayni(KarsBaseFrm b)
                {
                    return default;
                }
                #endregion

                #region Structs

                private class GrupDigerFrm
                {
                    #region Fields
                    internal Frame Frm;
                    #endregion

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal GrupDigerFrm(Object Frm, Vec3[] DgrCubNok)
                    {
                    }
                }
                #endregion
            }

            #region GrupElmSta
            internal class GrupCizElmSta
            {
                #region Fields

                internal Object YapiElm;
                internal Boolean AnaCubuk;

                internal List<GrupCizElmSta> Connected;
                #endregion
                #region Methods

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal GrupCizElmSta(Object YapiElm, Boolean AnaCubuk)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public override String ToString()
                {
                    return default;
                }
                #endregion
            }
            #endregion
            internal class BenzerCizBil
            {
                private List<BezerGrp> CizimBenzer;
                private List<GrupCizElmSta> AnaGrupStaElmHeps;

                internal IEnumerable<BezerGrp> BenzGez
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return default; }
                }
                internal IEnumerable<GrupCizElmSta> AnaGrupStaElmGez
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get { return default; }
                }

                #region Struct
                internal class BezerGrp
                {
                    #region Fields

                    internal StructureGroup Grup;
                    internal Frame[][] BenzCub;
                    internal GrupCizInfo GrpCz;

                    #endregion
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal BezerGrp(StructureGroup Grup, Frame[][] BenzCub, GrupCizInfo GrpCz)
                    {
                    }
                }
                #endregion

                #region Methods

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal void BenzEkle(StructureGroup Grup, Frame[][] BenzCub, GrupCizInfo GrpCz)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal GrupCizElmSta AnaGrpStaElEkle(Object YapiElm, Boolean AnaCubuk)
                {
                    return default;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal List<GrupCizElmSta> AnaGrpStaElYanElmBirlikteEkle(Frame f, Boolean AnaCubuk, GrupCizInfo GrpCz)
                {
                    return default;

                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal Object ButunCizimNesTanimla(List<Frame> frmAll, GrupCizInfo GrpCz)
                {
                    return default;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                private void CubukNesneleriTamamla(Frame f, List<GrupCizElmSta> Connected, GrupCizInfo GrpCz)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal HashSet<object> TumBenzerGrupYapiElm()
                {
                    return default;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal ElemanAltMetraj TumBenzerlerMetrajHazirla()
                {
                    return default;
                }
                #endregion
            }
        }
        internal class MakasCaprazCizInfo : GrupCizInfo
        {
            internal MakasCaprazCizInfo() : base(false) { }

        }
        internal class AssmCizInf : GrupCizInfo
        {
            internal AssmCizInf() : base(true) { }

            #region Fields

            internal List<Frame> OnemliCubHeps;
            private bool YanYana;
            internal int Adet;

            #endregion
            #region Properties

            internal Boolean Valid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return true;
                }
            }

            #endregion

            [MethodImpl(MethodImplOptions.NoInlining)]
            private List<Int32[]> CizTekProfilMontaj(StrctDataHolder strHld, DrawingFormats Format, double Olcek, CizimOps o, Vec3 LookFor3D)
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void CizTekProfilMontajYon(DetayCizimYonetim CzYon, DetayCizimYonetim.LookFromAxis Eksen, ref Vec2[] BndMev, StrctDataHolder strHld, DrawingFormats Format, CizimOps o, double Olcek, out Boolean GorunmeyenParcaVar)
            {
                GorunmeyenParcaVar = default;
            }

            #region 5-Motaj

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void CizAssmMontaj(StrctDataHolder strHld, DrawingFormats Format, CizimOps o, Vec3 LookFor3D, PaftaYonet CizilmisPaftalar = null)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static bool DrawAssm3D(DrawingAssembly Assm, CizimBlok Blok, Vec3 Look, double Olcek, nDrawing.AllEntityCollections AEC, StrctDataHolder strHld, CizimOps o, Vec2[] BndMevcut = null)
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal List<Int32[]> CizGrupMontaj(StrctDataHolder strHld, DrawingFormats Format, double Olcek, CizimOps o, Vec3 LookFor3D = default)
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static List<ProjObjBase> AssmPrjObjs(DrawingAssembly Assm, StrctDataHolder strHld, BackLineFinder blf)
            {
                return default;
            }
            #endregion
        }

        private class FrameIsimYaz
        {
            #region Fields

            internal int Onem;
            internal String Yaz;
            internal int Kaydir;

            internal bool Valid;

            #endregion

            #region Properties

            internal Frame Frm
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return default; }
            }

            #endregion
            #region Methods

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FrameIsimYaz(int ops, CizimOps.KullaniciOpsiyon.ElemanIsimYaz ElmIsimOps, CizimBlok.FrameCizBil grpFrmCizBil, TextStyle txtCubIs, CizimOps o)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static String Yazi(int ops, Frame frm, CizimOps.KullaniciOpsiyon.ElemanIsimYaz ElmIsimOps)
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void YerBelirle(bool SikisiksaAtla, TextStyle txtCubIs, nDrawing.AllEntityCollections AEC, CizimOps o)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static List<CizimBlok.FrameCizBil> FrameAssmParalelIsimYaz(CizimBlok blk, List<CizimBlok.Grup> NesTan, bool UseMultiThread, CizimOps o)
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static List<CizimBlok.FrameCizBil> FrameParalelIsimYaz(bool TopluCizim, List<CizimBlok.Grup> NesTan, nDrawing.AllEntityCollections AEC, bool UseMultiThread, CizimOps o, bool ButunCubukIsimleriniYaz, int IsimOps = 0)
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static List<CizimBlok.FrameCizBil> FrameParalelIsimYazEski(bool TopluCizim, List<CizimBlok.Grup> NesTan, nDrawing.AllEntityCollections AEC, bool UseMultiThread, CizimOps o, bool ButunCubukIsimleriniYaz, int IsimOps = 0)
            {
                return default;
            }
            #endregion
        }

        internal class TipDetay
        {
            #region Fields

            internal DetayTipi Detay;

            #endregion

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TipDetay(Byte[] TipDXF, double CalisOlcek, DrawingFormats format)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static List<TipDetay> TumDetaylar(double CalisOlcek, DrawingFormats format)
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override String ToString()
            {
                return default;
            }

            #region Enums

            internal enum DetayTipi
            {
                Diger, Hatali, IskeleDetay
            }
            #endregion
        }

        #region Pafta

        internal class Pafta
        {
            /// <summary>
            /// Copies an nDrawing DrawingBase into a WW.Cad DxfModel in three steps: tables, then
            /// blocks, then entities. The dictionaries map the drawing's line types, layers, text
            /// styles and blocks onto their copies by name.
            /// </summary>
            private class WWCopyGenerator
            {
                internal WW.Cad.Model.DxfModel WWDoc;
                private Dictionary<Linetype, WW.Cad.Model.Tables.DxfLineType> Lty;
                private Dictionary<String, WW.Cad.Model.Tables.DxfLayer> Lay;
                private Dictionary<String, WW.Cad.Model.Tables.DxfTextStyle> Tst;
                private Dictionary<String, WW.Cad.Model.Tables.DxfDimensionStyle> Dst;
                private Dictionary<String, WW.Cad.Model.Tables.DxfBlock> Blks;

                /// <summary>
                /// 2D points go into the DXF model at Z 0.
                /// </summary>
                static Vector3d V(Vec2 p) => new Vector3d(p.X, p.Y, 0);

                [MethodImpl(MethodImplOptions.NoInlining)]
                private WWCopyGenerator(DrawingBase drw)
                {
                    // A DXF 2000 model with the drawing's line types, layers, text styles and blocks,
                    // then its entities.
                    WWDoc = new WW.Cad.Model.DxfModel(WW.Cad.Model.DxfVersion.Dxf15);
                    Lty = new Dictionary<Linetype, WW.Cad.Model.Tables.DxfLineType>();
                    Lay = new Dictionary<string, WW.Cad.Model.Tables.DxfLayer>();
                    Tst = new Dictionary<string, WW.Cad.Model.Tables.DxfTextStyle>();
                    Dst = new Dictionary<string, WW.Cad.Model.Tables.DxfDimensionStyle>();
                    Blks = new Dictionary<string, WW.Cad.Model.Tables.DxfBlock>();
                    // A line type is made once for each distinct type other than continuous and
                    // by-layer, and it is added to the model before the layer that uses it.
                    foreach (Layer l in drw.Layers)
                    {
                        if (l.Linetype != Linetype.LineCONTINUOUS && l.Linetype != Linetype.ByLayer && !Lty.ContainsKey(l.Linetype))
                        {
                            // The CENTER type gets its own dash pattern; every other type gets one
                            // shared pattern.
                            Lty[l.Linetype] = new WW.Cad.Model.Tables.DxfLineType(l.Linetype.ToString(), l.Linetype == Linetype.LineCENTER ? new[] { 0.0125, -0.0025, 0.0025, -0.0025 } : new[] { 0.005, -0.0025 });
                            WWDoc.LineTypes.Add(Lty[l.Linetype]);
                        }
                        // The layer's colour index is clamped into the drawing's colour table.
                        // Example: with 256 entries, 300 becomes 255 and −1 becomes 0. Continuous
                        // and by-layer layers get no line type.
                        var ll = new WW.Cad.Model.Tables.DxfLayer(l.Name)
                        {
                            Color = WW.Cad.Model.Color.CreateFrom(drw.ColorIndexCol[Math.Max(0, Math.Min(drw.ColorIndexCol.Length - 1, l.Color))]),
                            LineType = Lty.TryGetValue(l.Linetype, out var lt) ? lt : null
                        };
                        // Kept by name, so CopyEntInfo can put entities on the copied layer.
                        Lay[l.Name] = ll;
                        WWDoc.Layers.Add(ll);
                    }
                    // Text styles, keyed by name for CopyText to look up.
                    foreach (TextStyle t in drw.TextStyles)
                    {
                        Tst[t.Name] = new WW.Cad.Model.Tables.DxfTextStyle(t.Name, t.Font);
                        WWDoc.TextStyles.Add(Tst[t.Name]);
                    }
                    // Blocks are copied before the drawing's entities, so top-level inserts can
                    // find any block in drw.Blocks.
                    foreach (Block b in drw.Blocks) CopyBlock(b);
                    AddEntities(drw.Entities, WWDoc.Entities);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                private WW.Cad.Model.Tables.DxfBlock CopyBlock(Block blk1)
                {
                    // A block is registered by name before its entities are copied. An insert
                    // inside it resolves to the block itself or to blocks copied earlier; an
                    // insert of a block that comes later in drw.Blocks is dropped.
                    var b = new WW.Cad.Model.Tables.DxfBlock(blk1.Name);
                    Blks[blk1.Name] = b;
                    AddEntities(blk1.Entities, b.Entities);
                    WWDoc.Blocks.Add(b);
                    return b;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                private void AddEntities(Entities Entities1, WW.Cad.Model.Entities.DxfEntityCollection Entities2)
                {
                    foreach (nDrawing.Entity e in Entities1)
                    {
                        WW.Cad.Model.Entities.DxfEntity e2;
                        // Each supported kind has its own copy. Any other kind gives null and is
                        // left out, as is an insert whose block is not found.
                        switch (e)
                        {
                            case Line l: e2 = CopyLine(l); break;
                            case Text t: e2 = CopyText(t); break;
                            case Arc a: e2 = CopyArc(a); break;
                            case Circle c: e2 = CopyCircle(c); break;
                            case PoliLine p: e2 = CopyPolyLine(p); break;
                            case Dimension d: e2 = CopyDimension(d); break;
                            case Insert i: e2 = CopyInsert(i); break;
                            default: e2 = null; break;
                        }
                        if (e2 == null) continue;
                        // Layer and colour are carried over before the copy is added.
                        CopyEntInfo(e, e2);
                        Entities2.Add(e2);
                    }
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                private WW.Cad.Model.Entities.DxfDimension CopyDimension(Dimension dim1)
                {
                    // Copies the two measured points, the line location and the text as set. A
                    // dimension without a style gets a text height and arrow size of 0.
                    return new WW.Cad.Model.Entities.DxfDimension
                    {
                        ExtensionLine1StartPoint = V(dim1.DefPoint1),
                        ExtensionLine2StartPoint = V(dim1.DefPoint2),
                        DimensionLineLocation = V(dim1.LinePosition),
                        Text = dim1.Text,
                        TextHeight = dim1.DimStyle?.TextHeight ?? 0,
                        ArrowSize = dim1.DimStyle?.ArrowSize ?? 0
                    };
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                private WW.Cad.Model.Entities.DxfLine CopyLine(Line ln1)
                {
                    return new WW.Cad.Model.Entities.DxfLine(V(ln1.Point1), V(ln1.Point2));
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                private WW.Cad.Model.Entities.DxfText CopyText(Text txt1)
                {
                    // Copies the text, insertion point, height and rotation in radians. The style
                    // is matched by name, and an unknown style gives none.
                    return new WW.Cad.Model.Entities.DxfText(txt1.text, V(txt1.Point1), txt1.Height)
                    {
                        Rotation = txt1.RotationInRad,
                        Style = txt1.TextStyle != null && Tst.TryGetValue(txt1.TextStyle.Name, out var st) ? st : null
                    };
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                private WW.Cad.Model.Entities.DxfArc CopyArc(Arc arc1)
                {
                    return new WW.Cad.Model.Entities.DxfArc(V(arc1.Point1), arc1.R, arc1.AngStInRad, arc1.AngEndInRad);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                private WW.Cad.Model.Entities.DxfCircle CopyCircle(Circle crc1)
                {
                    return new WW.Cad.Model.Entities.DxfCircle(V(crc1.Point1), crc1.R);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                private WW.Cad.Model.Entities.DxfPolyline2D CopyPolyLine(PoliLine pl1)
                {
                    return new WW.Cad.Model.Entities.DxfPolyline2D(pl1.Closed, pl1.Points.Select(p => new Vector2d(p.X, p.Y)).ToArray());
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                private WW.Cad.Model.Entities.DxfInsert CopyInsert(Insert ins1)
                {
                    // An insert with no block, or one whose block was not copied, is dropped.
                    if (ins1.Block == null || !Blks.TryGetValue(ins1.Block.Name, out var b)) return null;
                    // Scale X and Y are carried over with Z set to 1, and RotInDer is turned from
                    // degrees to radians, so 90 gives π/2.
                    return new WW.Cad.Model.Entities.DxfInsert(b, V(ins1.Point1))
                    {
                        ScaleFactor = new Vector3d(ins1.ScaleX, ins1.ScaleY, 1),
                        Rotation = ins1.RotInDer * Math.PI / 180
                    };
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                private void CopyEntInfo(nDrawing.Entity ent1, WW.Cad.Model.Entities.DxfEntity ent2)
                {
                    // The layer of the same name; a colour of its own only when not by layer.
                    if (ent1.Layer != null && Lay.TryGetValue(ent1.Layer.Name, out var l)) ent2.Layer = l;
                    // Only indices 1 to 255 give the entity a colour of its own, read from its
                    // drawing's colour table; an entity with no drawing gets Color.Empty.
                    if (ent1.Color > 0 && ent1.Color < 256)
                        ent2.Color = WW.Cad.Model.Color.CreateFrom(ent1.DrwngMain?.ColorIndexCol[ent1.Color] ?? System.Drawing.Color.Empty);
                }

                /// <summary>
                /// The WW.Cad path returns the name unless the writer throws. The other path
                /// returns null when SaveDXF reports failure.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal static String SaveCAD(String FName, DrawingBase drw, Boolean Copy2WW)
                {
                    // With Copy2WW through a WW.Cad model and its writer, else with the drawing's own
                    // DXF writer; the file's name, or null when it could not be written.
                    if (!Copy2WW)
                        return drw.SaveDXF(FName) ? FName : null;
                    WW.Cad.IO.DxfWriter.Write(FName, new WWCopyGenerator(drw).WWDoc);
                    return FName;
                }
            }

            #region DXF

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static String PaftaKaydet(DrawingFormats Format, IList<nDrawing.CadEditor.Pafta> paftalar, string PrefFileName, double XEkle)
            {
                // The sheets side by side, XEkle apart, in one drawing with Format's layers and
                // styles, written to PrefFileName through WW.Cad.
                DrawingBase drw = new DrawingBase(Format);
                // x is where the next sheet's left edge goes. Example: with two sheets 841 wide
                // and XEkle 50, the second sheet starts at 891.
                double x = 0;
                foreach (nDrawing.CadEditor.Pafta p in paftalar)
                {
                    // Loose sheet entities are copied, shifted by x.
                    foreach (nDrawing.Entity e in p.NonBlockEntities) Ekle(e.CopyTo(x, 0));
                    // Block entities, including those of nested blocks, are shifted by x plus the
                    // block's origin, so every block is flattened into plain entities.
                    foreach (CizimBlok b in p.Blocks)
                        foreach (nDrawing.Entity e in b.AllEntWithAltBlok()) Ekle(e.CopyTo(x + b.Orjin.X, b.Orjin.Y));
                    x += p.EBAT.X + XEkle;
                }
                // Always written through WW.Cad.
                return WWCopyGenerator.SaveCAD(PrefFileName, drw, true);

                void Ekle(nDrawing.Entity e)
                {
                    // CopyTo may give null, which is skipped.
                    if (e != null) drw.Add(e);
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static string AskCadName(out SupportedDxfSave SaveType)
            {
                SaveType = default;
                return default;
            }
            #endregion

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void MetrajHazirla(nDrawing.CadEditor.Pafta p, DrawingFormats f, Layer lay, TextStyle tst)
            {
            }
        }
        #endregion

        #region BenzerElemanBil
        internal class BenzerElemanBil
        {
            #region Fields

            internal List<BenzerEleman> TumElemalar;

            #endregion

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal List<BenzerEleman> BenzerEkle(Object YapiElemani, CizimBlok blok)
            {
                return default;
            }

            internal abstract class BenzerEleman
            {
                #region Fields

                protected double Tol2;
                internal List<Object> ElemanKars;
                #endregion

                [MethodImpl(MethodImplOptions.NoInlining)]
                protected BenzerEleman(Object YapiElm, CizimBlok blok)
                {
                }
                #region Methods

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal virtual bool Ayni(Object kars)
                {
                    return true;
                }
                #endregion
            }

            internal class BenzerLevha : BenzerEleman
            {
            internal BenzerLevha(Object YapiElm, CizimBlok blok) : base(YapiElm, blok) { }

                #region Fields

                private double Thickness;
                private Double[][] UzkKr;

                #endregion
                #region Methods

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal override bool Ayni(Object kars)
                {
                    return true;
                }
                #endregion
            }
        }
        #endregion

        #region KesimCizBil

        private class KesimCizBil
        {
            #region Fields

            internal GenelCizimYonet yonet;
            internal List<double> KotEkle;
            internal CizimAyar Ayar;
            internal HashSet<Frame> LimitFrames;

            #endregion

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal KesimCizBil(GenelCizimYonet yonet, CizimAyar Ayar)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool FrameTamKabul(Vector3d Look, Vector3d Right, Vector3d Up, double IzdKes0, double IzdKes1, double LookKesim, double IzdusumTolerans, double IzdusumToleransRod, Frame frm, bool BAElemanIptal, List<FrameKesitCizim> FrameKes, HashSet<Frame> LimitFrames, StrctDataHolder strHld, bool KesimUret)
            {
                return true;
            }
            #region Enums

            /// <summary>
            /// Each value is its own bit, so settings combine with |; BakisCizTeknik tests
            /// BAElemanIptal with &amp;.
            /// </summary>
            [Flags]
            internal enum CizimAyar
            {
                Yok = 0, SadeKolAks = 1, SadeYatayCubKot = 2, BAElemanIptal = 4
            }
            #endregion
        }
        #endregion

        #region Info

        internal class PartAssmCiz
        {
            #region Fields

            internal IDrawingPart Part;

            #endregion

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PartAssmCiz(IDrawingPart Part)
            {
            }
            #region Methods

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void AddParent(IDrawingPart PartAdd)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Frame Frame()
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static List<PartAssmCiz> Generate<T>(IList<T> AllFrms) where T : IDrawingPart
            {
                return default;
            }
            #endregion
        }

        internal class DetayCizimYonetim
        {
            private const Boolean GorunmeyenBulonCizimiAtla = true;

            #region Fields

            internal Boolean AnaYonYatay;
            internal Double[] OlcuAci;

            private Boolean Part;
            internal Double KesimUzun;
            internal List<LookFromAxis> DrawedLookAxis;

            #endregion

            #region Properties

            internal Double Olcek
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return default;
                }
            }
            #endregion

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal DetayCizimYonetim(Boolean Part)
            {
            }

            #region Assm

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void SingleAssmFrameYandanBakıslarıTamamla(StrctDataHolder strHld, Frame frm, DrawingFormats format, CizimOps o, double Olcek)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void SingleAssmFrame(StrctDataHolder strHld, IDrawingPart frmAsPrt, DrawingFormats format, CizimOps o, bool SadeceGvde, double Olcek4NewBlock, out bool GorunmeyenParcaVar, out bool GorunmeyenBulonAralikVar, LookFromAxis LookAxis = LookFromAxis.None)
            {
                GorunmeyenParcaVar = default;
                GorunmeyenBulonAralikVar = default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void AssmBilTamamla(PartAssmCiz SameFrames, StrctDataHolder strHld, DrawingFormats format, CizimOps o, DrawingAssembly[] DiffAssmAll)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static string ElemanTanitici(IDrawingPart part)
            {
                return default;
            }
            #endregion

            internal enum LookFromAxis
            {
                None, Ax2PLUS, Ax2MINUS, Ax3PLUS, Ax3MINUS
            }
        }
        #endregion

        #region YuzeyCikarCizimNesneleri
        /// <summary>
        /// An object as surfaces: AllPoints3D holds its points, and each YuzeyTanim lists outline
        /// point numbers into that array. FrameCizimYN builds these for members and
        /// LevhaCizimYN.FromPlate gives them for plates; GenelCizimYonet.GorunenKenarlariCiz draws
        /// them.
        /// </summary>
        internal class YuzeyliNesne
        {
            #region Fields

            internal static bool UseInnerSolid = true;

            internal List<YuzeyTanim> Yuzeyler;

            internal object YapiElm;
            /// <summary>
            /// Points closer than this, in model units, are merged by NokNo; BasitYuzeyOlustur also
            /// uses it as the least section width and height.
            /// </summary>
            internal static double TolKapat = 0.0001;

            private Vector3d[] allPoints3D;
            #endregion
            #region Properties

            public Vector3d[] AllPoints3D
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return allPoints3D;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { allPoints3D = value; }
            }
            #endregion

            /// <summary>
            /// Starts with no surfaces and an empty, non-null point array.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected YuzeyliNesne(object YapiElm)
            {
                this.YapiElm = YapiElm;
                Yuzeyler = new List<YuzeyTanim>();
                allPoints3D = new Vector3d[0];
            }
            #region Methods

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static List<GrupluDerYuz> NesneYuzeyleri(DerinlikYuzey[] GorunurCizgi)
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected void GetTechDrawingSolid(IList<Solid2> Solids)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal List<DerinlikYuzey> DerinlikAnaliz(ref Vector3d Look, ref Vector3d Up, ref Vector3d Right, ref Vector3d Origin)
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool NesneSakli(object OrtenNesne, List<DerinlikYuzey> nesneArka, DerinlikYuzey[] YuzKullanHepsi)
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected static int NokNo(Vector3d ekle, List<Vector3d> mevcut)
            {
                return NokNo(ref ekle, mevcut);
            }

            /// <summary>
            /// Linear search in which the first match wins; comparing squared lengths avoids a
            /// root. Example: with TolKapat 0.0001, the point (0, 0, 0.00005) returns the number of
            /// an existing (0, 0, 0).
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected static int NokNo(ref Vector3d ekle, List<Vector3d> mevcut)
            {
                // The number of the point in the list: an earlier point within TolKapat, or the point
                // added at the end.
                for (int i = 0; i < mevcut.Count; i++)
                    if ((mevcut[i] - ekle).LengthSquared <= TolKapat * TolKapat) return i;
                mevcut.Add(ekle);
                return mevcut.Count - 1;
            }
            #endregion

            #region SolidToCizimYuzeyiCizimi
            internal class SolidInfo
            {
                #region Fields

                private static double TolBirl = 0.00001;

                #endregion

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal SolidInfo(Frame frm)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal SolidInfo(PartPlate plate, bool ForCut)
                {
                }

                #region Methods

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal static bool Solid2YuzeyliNesne(YuzeyliNesne ynes, IList<Solid2> Solids)
                {
                    return true;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal bool GetTechDrawingSolid(YuzeyliNesne ynes, bool SolidHataKabul, out List<Solid2> Solids)
                {
                    Solids = default;
                    return true;

                }
                #endregion
            }
            #endregion

            internal class DerinlikYuzey
            {
                #region Fields

                internal float[] CevreDbth;
                internal float[] CevreKenarUz;

                internal float CevreMinDbth;
                internal float CevreMaxDbth;

                internal List<Kenar> KenarCiz;

                internal object YapiElm;

                internal bool Processed;

                internal bool YuzeyDik;

                #endregion

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal DerinlikYuzey(Vec2[] Cevre, float[] CevreDbth, Vec2[][] Holes2D, float[][] HoleDpth, bool YuzeyDik, Solid2.Alan.Ozellik[] Ozellik, Object YapiElm)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                private static List<Kenar> Alan2KenarCiz(Vec2[] Alan, float[] AlanDbth, Vec2[] Bnds, ref Boolean YuzeyDik)
                {
                    return default;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public override String ToString()
                {
                    return default;
                }

                internal class Kenar
                {
                    #region Fields

                    internal float[] Ilkp0p1Dbth;

                    internal double IzdDik;
                    internal List<Parca> Parcalar;

                    #endregion
                    #region Properties

                    internal bool GonmezCizgiVar
                    {
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        get
                        {
                            return true;
                        }
                    }
                    #endregion

                    #region Methods

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal Kenar(Vec2 Dir, Vec2 Dik, Vec2 p0, Vec2 p1, double len, double izd0, double izd1, float[] p0p1Dbth)
                    {
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public override String ToString()
                    {
                        return default;
                    }


                    internal class Parca
                    {
                        #region Fields

                        internal Boolean Visable
                        {
                            [MethodImpl(MethodImplOptions.NoInlining)]
                            get
                            {
                                return true;
                            }
                            [MethodImpl(MethodImplOptions.NoInlining)]
                            set { }
                        }
                        internal Boolean Disabled
                        {
                            [MethodImpl(MethodImplOptions.NoInlining)]
                            get
                            {
                                return true;
                            }
                            [MethodImpl(MethodImplOptions.NoInlining)]
                            set { }
                        }
                        internal Boolean CevreAlti
                        {
                            [MethodImpl(MethodImplOptions.NoInlining)]
                            get
                            {
                                return true;
                            }
                            [MethodImpl(MethodImplOptions.NoInlining)]
                            set { }
                        }

                        internal float[] p0p1Dbth;

                        internal uint YuzeyBasla;

                        internal const uint YuzeyBaslaGorunmez = 0xFFFFFFFF;
                        internal const uint DisabledParca = 0xFFFFFFFE;
                        internal const uint CevreAltiParca = 0xFFFFFFFD;

                        #endregion

                        [MethodImpl(MethodImplOptions.NoInlining)]
                        internal Parca(Vec2[] p0p1, float[] p0p1Dbth, uint YuzeyBasla)
                        {
                        }

                        [MethodImpl(MethodImplOptions.NoInlining)]
                        internal Parca(Vec2 p0, Vec2 p1, ref Vec2 Yon, ref Vec2 Dik, float[] p0p1Dbth, uint YuzeyBasla)
                        {
                        }

                        [MethodImpl(MethodImplOptions.NoInlining)]
                        internal void DegisYukl(out float d0_Min, out float d1_Max, out Vec2 p0, out Vec2 p1, out Double uzLn, out Double Izd0, out Double Izd1, out uint YuzAraBas)
                        {
                            d0_Min = default;
                            d1_Max = default;
                            p0 = default;
                            p1 = default;
                            uzLn = default;
                            Izd0 = default;
                            Izd1 = default;
                            YuzAraBas = default;
                        }
                    }
                    #endregion
                }
            }

            internal class YuzeyTanim
            {
                #region Fields

                internal object Source;
                internal Int32[] CevreNokNo;
                #endregion

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal YuzeyTanim(Int32[] Noktalar, Int32 DelikSa)
                {
                    // The outline's point numbers, counter-clockwise seen from outside the object;
                    // DelikSa holes would follow it, the surfaces made here have none.
                    CevreNokNo = Noktalar;
                }
                #region Methods

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal void NokOzel(Vec2[] AllPoints2D, float[] PointsDpth, out Vec2[] ekleCev, out float[] ekleDbth)
                {
                    ekleCev = default;
                    ekleDbth = default;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal Vec3[] Nok3D(Vector3d[] Points3D)
                {
                    // The point numbers index Points3D, and a number outside it throws. Each point
                    // is copied into a Vec3 in outline order.
                    Vec3[] ret = new Vec3[CevreNokNo.Length];
                    for (int i = 0; i < ret.Length; i++)
                    {
                        Vector3d p = Points3D[CevreNokNo[i]];
                        ret[i] = new Vec3(p.x, p.y, p.z);
                    }
                    return ret;
                }
                #endregion
            }

            #region Gruplu
            internal class GrupluDerYuz
            {
                #region Fields

                internal List<YuzeyliNesne.DerinlikYuzey> Yuzeyler;
                internal Object YapiElm;

                #endregion

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal GrupluDerYuz(object YapiElm)
                {
                }
                #region Methods

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal void ElemanCizgileri(bool GereksizSil, bool Kopya_p0p1, out List<Vec2[]> UstCizgi, out List<Vec2[]> AltCizgi)
                {
                    UstCizgi = default;
                    AltCizgi = default;

                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal void GereksizCizgiSil(List<Vec2[]> UstCizgi, List<Vec2[]> AltCizgi, ref double Tol)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public override String ToString()
                {
                    return default;
                }
                #endregion
            }
            #endregion
        }

        #region FrameCizimYN

        /// <summary>
        /// A member as simple surfaces: its section outline swept along its cut length. EkleGetir
        /// makes and caches them.
        /// </summary>
        internal class FrameCizimYN : YuzeyliNesne
        {
            private FrameCizimYN(Frame frm) : base(frm) { }

            #region Fields

            internal bool Hazirlandi;

            private byte StartParams;

            #endregion

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static FrameCizimYN EkleGetir(StrctDataHolder strHld, Frame frm, Boolean AlwaysFromSolid, Boolean AddHole, Boolean BasitCizim, byte IcSistOnly)
            {
                // A member's surfaces are made once per setting and kept in strHld.
                byte prm = StartParamsHes(AlwaysFromSolid, AddHole, BasitCizim, IcSistOnly);
                // Cache lookup by the same member object and the same setting byte, linear over
                // every cached member.
                FrameCizimYN ret = strHld.HazirFrm.Find(h => h.YapiElm == frm && h.StartParams == prm);
                if (ret == null)
                {
                    ret = new FrameCizimYN(frm) { StartParams = prm };
                    ret.BasitYuzeyOlustur(frm);
                    ret.Hazirlandi = true;
                    // Added to the holder, so later calls with the same member and settings reuse
                    // it.
                    strHld.HazirFrm.Add(ret);
                }
                return ret;
            }

            /// <summary>
            /// Packs the settings into one byte: bit 0 is AlwaysFromSolid, bit 1 AddHole, bit 2
            /// BasitCizim, and IcSistOnly starts at bit 3. Example: BasitCizim alone with
            /// IcSistOnly 0 gives 4; with IcSistOnly 1 it gives 12. The cast keeps the low eight
            /// bits, so IcSistOnly 32 or more loses bits and can share a key with a smaller value.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static byte StartParamsHes(Boolean AlwaysFromSolid, Boolean AddHole, Boolean BasitCizim, byte IcSistOnly)
            {
                return (byte)((AlwaysFromSolid ? 1 : 0) | (AddHole ? 2 : 0) | (BasitCizim ? 4 : 0) | (IcSistOnly << 3));
            }


            [MethodImpl(MethodImplOptions.NoInlining)]
            private void BasitYuzeyOlustur(Frame Frame)
            {
                // The section's outline, counter-clockwise in the member's Y-Z plane, swept from its
                // start to its end as its joints' end cuts leave it (the length the part list
                // weighs): one surface per outline edge and one at each end.
                Vec2[] kesit;
                SectionDesigner.GeometricSection sec = Frame.Section;
                if (sec is ZENTEZO.Structures.FrameSections.SingleSections.WideFlangeSection wf && wf.h > 0)
                {
                    // Half width, half depth, half web thickness and full flange thickness.
                    // Example: b 200, h 300, tw 10 and tf 15 put the flange tips at ±100, the
                    // outer faces at ±150, the inner flange faces at ±135 and the web faces at ±5.
                    double b2 = wf.b / 2, h2 = wf.h / 2, t = wf.tw / 2, f = wf.tf;
                    kesit = new[]
                    {
                        new Vec2(-b2, -h2), new Vec2(b2, -h2), new Vec2(b2, -h2 + f), new Vec2(t, -h2 + f),
                        new Vec2(t, h2 - f), new Vec2(b2, h2 - f), new Vec2(b2, h2), new Vec2(-b2, h2),
                        new Vec2(-b2, h2 - f), new Vec2(-t, h2 - f), new Vec2(-t, -h2 + f), new Vec2(-b2, -h2 + f)
                    };
                }
                else
                {
                    // Any other section is drawn as its bounding rectangle; no section gives the
                    // default bound, with every limit zero.
                    SectionDesigner.SectionBound bnd = sec == null ? default : sec.GetBound();
                    kesit = new[] { new Vec2(bnd.Xmin, bnd.Ymin), new Vec2(bnd.Xmax, bnd.Ymin), new Vec2(bnd.Xmax, bnd.Ymax), new Vec2(bnd.Xmin, bnd.Ymax) };
                    // A rectangle no wider or taller than TolKapat makes no surfaces, and the
                    // member is then drawn as its axis.
                    if (bnd.Xmax - bnd.Xmin <= TolKapat || bnd.Ymax - bnd.Ymin <= TolKapat)
                        return;
                }
                // Outline X runs along DirectionY and outline Y along DirectionZ.
                Vector3d y = Frame.DirectionY, z = Frame.DirectionZ;
                // The two ends lie CutEnd(true) and CutEnd(false) along the axis from the drawing
                // start.
                Vector3d start = Frame.DrawStart + Frame.DirectionX * Frame.CutEnd(true), end = Frame.DrawStart + Frame.DirectionX * Frame.CutEnd(false);
                List<Vector3d> pts = new List<Vector3d>();
                int n = kesit.Length;
                // bas[i] and son[i] are the point numbers of outline point i at the start and at
                // the end.
                int[] bas = new int[n], son = new int[n];
                for (int i = 0; i < n; i++)
                {
                    // NokNo merges points within TolKapat, so a zero-length member shares its
                    // start and end points.
                    bas[i] = NokNo(start + y * kesit[i].X + z * kesit[i].Y, pts);
                    son[i] = NokNo(end + y * kesit[i].X + z * kesit[i].Y, pts);
                }
                for (int i = 0; i < n; i++)
                {
                    // j wraps to 0, so the last side joins the last outline point back to the
                    // first.
                    int j = (i + 1) % n;
                    // Each side is the quad start i, start j, end j, end i. With the outline
                    // counter-clockwise in the Y-Z plane, a right-handed member frame, and the end
                    // beyond the start, this order faces outward, as GorunenKenarlariCiz's facing
                    // test expects.
                    Yuzeyler.Add(new YuzeyTanim(new[] { bas[i], bas[j], son[j], son[i] }, 0) { Source = Frame });
                }
                // The start cap uses the outline reversed, so it faces back along the axis; the
                // end cap uses it as it is and faces forward.
                int[] basTers = (int[])bas.Clone();
                Array.Reverse(basTers);
                Yuzeyler.Add(new YuzeyTanim(basTers, 0) { Source = Frame });
                Yuzeyler.Add(new YuzeyTanim(son, 0) { Source = Frame });
                // All points are set last, after every surface has its numbers.
                AllPoints3D = pts.ToArray();
            }
        }
        #endregion

        #region BultCizimYN

        internal class BulonCizYN : YuzeyliNesne
        {
            private BulonCizYN(object YapiElm) : base(YapiElm) { }

        }
        #endregion
        #endregion

        #region SubSolidDataCizim
        internal abstract class SolidDrawData
        {
            #region Structure
            internal class DataDraw
            {
                #region Fields

                internal object YapiElm;
                internal const double TolAltCizgiSil = 0.00001;
                #endregion

                #region Properties

                internal bool Valid
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return true;
                    }
                }
                #endregion

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal DataDraw(object YapiElm, List<ProjObjBase> ProjObj, Boolean CizgisiOlmayanAlanSeffaf = false)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal void FindLines(nDrawing.DrawingGeneratorTools.BackLineFinder blf, ProjObjBase.SortedPrjObj SiraliAlan, bool AddHidLines, byte Control = 0)
                {
                }

                #region Statics

                private const double YanBakis = 0.02;
                private const double ParalelBakis = 0.98;

                [MethodImpl(MethodImplOptions.NoInlining)]
                private static Vec2[] BirimDaire(int ParSa)
                {
                    return default;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal static DataDraw EkleGetirOzel(Object YapiElm, BackLineFinder blf, Vec3 p0, Vec3 p1, double RDis, double Ric, Boolean CizgisiOlmayanAlanSeffaf)
                {
                    return default;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal static DataDraw EkleGetirOzel(Object YapiElm, BackLineFinder blf, Vec3 p0, Vec3 p1, double R, Boolean CizgisiOlmayanAlanSeffaf)
                {
                    return default;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal static DataDraw EkleGetirOzel(BackLineFinder blf, AnchorBolt ank)
                {
                    return default;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                private static List<ProjObjBase> GenerateProjObj4BulAnk(Dictionary<Vec3[], Vec3[][]> nopos, Vec3 Dir1, Vec3 Dir2, Vector2f[] BoltsPositions, BackLineFinder blf)
                {
                    return default;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal static DataDraw EkleGetirOzel(BackLineFinder blf, BoltConnector bolt)
                {
                    return default;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                private static Dictionary<Vec3[], Vec3[][]> SilindirYanYuzTamamla(BackLineFinder blf, Vec3 Extrd, Vec3[] ekleYakin, bool sadecebassoncizgi, bool devamibuyuk, bool TekAlanZorla = false)
                {
                    return default;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                private static DataDraw GenerateFrameData(StrctDataHolder strHld, Frame frm, BackLineFinder bcklnfnd, bool CutBold)
                {
                    return default;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal static void ClearVisibleBackLines(IList<DataDraw> data, double tol = 0.00001)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal static List<DataDraw> GenerateSolidDataAll(StrctDataHolder strHld, bool MultiThread, Genel.MTProgress.Bilgi mt, int CutBoldOps, bool YuzeyGizle, BackLineFinder bcklnfnd = null, List<Frame> Frame2Draw = null,
                    List<Frame> Frame4Detail = null, List<SurfaceElement> SrfCiz = null, object CizHedef = null)
                {
                    return default;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                private static void GenerateSolidDataSphr(SphereSpaceTrussConnection sphr, List<Frame> Frame2Draw, BackLineFinder bcklnfnd, List<Vec2> DaiBirim, Dictionary<float, Vec2[]> DaiHep, List<DataDraw> ret)
                {
                }

                private static Dictionary<Int32, Vec2[]> BrmDai = new Dictionary<Int32, Vec2[]>();
                #endregion

                #region Optimizasyon
                internal class CubukCizimDuzelt
                {
                    #region Fields

                    internal Frame frm;

                    private const double HatchMesafe = 0.02;
                    private const double Tol = 0.001;


                    #endregion
                    #region Properties

                    internal bool Valid
                    {
                        [MethodImpl(MethodImplOptions.NoInlining)]
                        get
                        {
                            return true;
                        }
                    }
                    #endregion

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal CubukCizimDuzelt(Object YapiElm, BackLineFinder blf)
                    {
                    }
                    #region Methods

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal bool GovdeCizgiSil(Area.Kenar kenar)
                    {
                        return true;
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal List<Vec2[]> PetekKapaliGoz(BackLineFinder blf, params List<Vec2[]>[] LineGroups)
                    {
                        return default;
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal List<Vec2[]> PetekKapaliGoz(BackLineFinder blf, List<Area.Line> DrawedLines)
                    {
                        return default;
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    private List<Vec2[]> PetekKapaliGoz(BackLineFinder blf, List<PoliKenIzdTol> KesKont)
                    {
                        return default;
                    }
                    #endregion
                    #region Statics

                    private static readonly Vec2 HtchYon = new Vec2(1.2217304763960306);
                    private static readonly Vec2 HtchYon90 = HtchYon.RotatedPIb2Val();
                    #endregion
                }
                #endregion
            }
            #endregion

            #region Fields

            internal object YapiElm;

            #endregion


            [MethodImpl(MethodImplOptions.NoInlining)]
            protected SolidDrawData(Object YapiElm)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal List<ProjObjBase> ProjObjects(BackLineFinder blf, bool UseCuts)
            {
                return default;
            }
        }
        #endregion

        #region Data

        internal class OtherDrawData : SolidDrawData
        {
            private OtherDrawData(object YapiElm) : base(YapiElm) { }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static OtherDrawData EkleGetir(StrctDataHolder strHld, StructureElement selm)
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static OtherDrawData EkleGetir(StrctDataHolder strHld, ConnectionElement blt_ank)
            {
                return default;
            }
        }

        internal class FrameDrawData : SolidDrawData
        {
            private FrameDrawData(object YapiElm) : base(YapiElm) { }

            #region Fields

            private byte ozellik;

            private const double Tol = 0.0001;

            private static double TolCizBir = Tol;

            #endregion
            #region Properties

            internal bool CutBold
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return true; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { }
            }
            internal bool CutBoldExtra
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return true; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { }
            }
            #endregion

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void Constr(Frame frm, bool CutBold, IList<Cut> ExtraCuts)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static FrameDrawData EkleGetir(StrctDataHolder strHld, Object frmORPrt, Boolean CutBold = true, IList<Cut> ExtraCuts = null)
            {
                return default;

            }

            #region To2D
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static List<Area.Line> Cizgiler(Frame frm, ProjObjBase PrObj, BackLineFinder blf, ProjObjBase.SortedPrjObj sorter, Area.GorOz[] buffUse)
            {
                return default;

            }
            #endregion

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CubukCizInfo.KarsBil KarsilastirBil()
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static Dictionary<Area.ISekil, object> CizgiBirles(BackLineFinder blf, List<Area.Line> Lines, List<Cut> AllCuts)
            {
                return default;
            }
        }
        #endregion

        #region FrameToSub
        internal class FrameKesitCizim
        {
            #region Fields

            internal Frame Frame;
            #endregion

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FrameKesitCizim(Frame f, Vec3 Look, Vec3 Right, Vec3 Up, double KesIzd, StrctDataHolder strHld)
            {
            }
        }
        #endregion

        #region SinglePart

        internal class SinglePartDraw
        {
            #region Fields

            internal List<IDrawingPart> AllPArts;
            private object keep;

            #endregion
            #region Propertie

            internal NamingOption Naming
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return default; }
            }
            #endregion

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal SinglePartDraw()
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal SinglePartDraw(IDrawingPart part)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal virtual void Ciz(DrawingFormats format, double Olcek, CizimOps o, StrctDataHolder strHld, DrawingAssembly[] DiffAssmAll)
            {
            }
            #region PartSekilCiz

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static List<Entity> CizBLF(PartPlate plt, List<Area.Line> Lines, nDrawing.AllEntityCollections AEC, BackLineFinder blf, double Olcek)
            {
                return default;
            }
            #endregion
        }
        #endregion

        #region Multi

        /// <summary>
        /// One view: the look, up and right directions, the cut plane with its depths, and the
        /// mapping from model points to paper points. Mod2PapP drops the part along look, scales by
        /// olcek, and places the result by the paper axes and origin; Pap2ModP maps paper points
        /// back onto the view plane.
        /// </summary>
        internal class GenelCizimYonet
        {
            #region Fields

            /// <summary>
            /// The direction cosine within which a member counts as lying in the paper's plane or
            /// pointing at the viewer (UcBoyCiz): no unit.
            /// </summary>
            internal const double DefaultIzdusumTolerans = 0.01;
            /// <summary>
            /// The cut's depth behind and before its plane, in metres like KesimDerinGeri and
            /// KesimDerinIleri; IzdKesGeri and IzdKesIleri turn them into model units.
            /// </summary>
            internal const double DefaultKesimDerin = 0.6;

            internal double KesimDerinGeri;
            internal double KesimDerinIleri;
            internal double Perspektif;
            /// <summary>
            /// The cut plane's distance along look, in model units; callers set it as a dot product
            /// with look.
            /// </summary>
            internal double LookKesim;
            internal double IzdusumTolerans;
            /// <summary>
            /// Set by the plan overloads of PlanCiz.
            /// </summary>
            internal bool PlanCizimi;
            internal bool AssamblyCiz;
            internal bool ProfilArkasiGizle;
            internal bool DivideToThreads;



            /// <summary>
            /// Paper units per model unit, as set by SetPaper.
            /// </summary>
            private double olcek;

            private bool EnableOrigin;
            private bool EnablePaper;

            /// <summary>
            /// The view: looking along look, with right and up the paper's X and Y before the paper
            /// turns them (PaperX, PaperY) and moves them (Paper0); origin is the model point at the
            /// paper's origin.
            /// </summary>
            private Vector3d look, up, right, origin;
            private Vec2 paperX, paperY, paper0;

            internal static bool KomsuAlanBirlestir = true;
            internal String Aciklama;
            internal static bool GizliCizgiBirlestir = true;

            #endregion
            #region Properties

            /// <summary>
            /// Setting Origin also marks the origin as set.
            /// </summary>
            internal Vector3d Origin
            {
                get { return origin; }
                set { origin = value; EnableOrigin = true; }
            }

            /// <summary>
            /// The normalised look direction, and the up direction the constructor made square to
            /// it.
            /// </summary>
            internal Vector3d LookDir => look;
            internal Vector3d UpDir => up;

            /// <summary>
            /// Draws the edges of the object's surfaces that face the viewer, on paper; a line drawn
            /// before (its ends' text in cizilen) is not drawn again.
            /// </summary>
            internal void GorunenKenarlariCiz(YuzeyliNesne yn, AllEntityCollections aec, Layer lay, HashSet<string> cizilen)
            {
                Vector3d[] p = yn.AllPoints3D;
                foreach (YuzeyliNesne.YuzeyTanim y in yn.Yuzeyler)
                {
                    int[] c = y.CevreNokNo;
                    // The face normal is the sum of the cross products of consecutive points. For
                    // a flat outline this is twice its area along the normal, whatever the
                    // coordinate origin, and it points outward for an outline that runs
                    // counter-clockwise seen from outside.
                    Vector3d normal = Vector3d.Zero;
                    for (int i = 0; i < c.Length; i++)
                        normal += p[c[i]].Cross(p[c[(i + 1) % c.Length]]);
                    // A face is skipped unless its normal points back against look, toward the
                    // viewer; faces seen edge-on fall within the size-scaled tolerance and are
                    // skipped too. Example: looking down along (0, 0, −1), a top face with normal
                    // (0, 0, 1) gives −1 and is drawn. Facing alone decides; no surface is tested
                    // for hiding another.
                    if (normal.Dot(look) >= -1e-9 * normal.Length) continue;
                    for (int i = 0; i < c.Length; i++)
                    {
                        Vec2 a = Mod2PapP(p[c[i]]), b = Mod2PapP(p[c[(i + 1) % c.Length]]);
                        // Edges that project to a point, such as those running along look, are not
                        // drawn.
                        if ((a - b).Length < 1e-9) continue;
                        // Each end is written to six decimals, and the two ends are ordered so
                        // that a-b and b-a give one key. Example: "1.000000;2.000000
                        // 3.000000;2.000000".
                        string ka = a.X.ToString("0.000000") + ";" + a.Y.ToString("0.000000"), kb = b.X.ToString("0.000000") + ";" + b.Y.ToString("0.000000");
                        // HashSet.Add returns false for a key drawn before, whether in this call
                        // or in an earlier call that shares cizilen.
                        if (cizilen.Add(string.CompareOrdinal(ka, kb) < 0 ? ka + " " + kb : kb + " " + ka))
                            aec.AddLine(a, b, lay);
                    }
                }
            }

            internal Vec2 PaperX
            {
                get { return paperX; }
            }

            internal Vec2 PaperY
            {
                get { return paperY; }
            }

            internal Vec2 Paper0
            {
                get { return paper0; }
            }
            #endregion

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal GenelCizimYonet(Vector3d LookDir, Vector3d UpDir)
            {
                // look is normalised. UpDir only needs to point roughly up, since it is replaced
                // below.
                look = LookDir.Normalize();
                // right = look × UpDir. When UpDir is parallel to look, this is near zero and the
                // model Y axis is used instead, as for a plan looking down −Z with Z given as up.
                right = look.Cross(UpDir);
                if (right.Length < 1e-9)
                    right = look.Cross(Vector3d.YAxis);
                right = right.Normalize();
                // up = right × look is square to both, so right, up and look form an orthonormal
                // frame. Example: look (0, −1, 0) with UpDir Z gives right (−1, 0, 0) and up (0,
                // 0, 1).
                up = right.Cross(look);
                // Both cut depths start at the default of 0.6 m.
                KesimDerinGeri = KesimDerinIleri = DefaultKesimDerin;
                IzdusumTolerans = DefaultIzdusumTolerans;
                // One paper unit per model unit, with the paper axes along right and up, until a
                // caller sets the scale.
                SetPaper(1);
            }
            #region Methods

            /// <summary>
            /// The back limit of the cut, in model units: the depth in metres divided by
            /// LengthScale. Example: LookKesim 5000, depth 0.6 and LengthScale 0.001 give 5000 −
            /// 600 = 4400.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal double IzdKesGeri(double LengthScale)
            {
                return LookKesim - KesimDerinGeri / LengthScale;
            }

            /// <summary>
            /// The front limit, worked the same way: 5000 + 600 = 5600 in that example.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal double IzdKesIleri(double LengthScale)
            {
                return LookKesim + KesimDerinIleri / LengthScale;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool UcBoyCiz(Frame Frame)
            {
                // A member that neither lies in the paper's plane nor points at the viewer is seen
                // slanting, and is drawn in 3D.
                double d = Math.Abs(Frame.DirectionX.Dot(look));
                // Example with a tolerance of 0.01: |cos| 0.5 is slanting and gives true. 0.005
                // lies in the paper's plane and 0.995 points at the viewer, and both give false.
                return d > IzdusumTolerans && d < 1 - IzdusumTolerans;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override String ToString()
            {
                // The description when one is set, otherwise the two directions.
                return Aciklama ?? ("Look " + look + " Up " + up);
            }

            #region DerinlikAnalizi

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal nDrawing.DrawingGeneratorTools.BackLineFinder toBLF()
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal List<YuzeyliNesne.DerinlikYuzey> DerinlikAnaliz(List<YuzeyliNesne> ButunNesneler)
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void Persp(List<YuzeyliNesne.DerinlikYuzey> ret)
            {
            }
            #endregion

            #region AsilCizgi

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal YuzeyliNesne.DerinlikYuzey[] GorunurCizgiBul(YuzeyliNesne Nesne)
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal YuzeyliNesne.DerinlikYuzey[] GorunurCizgiBul(List<YuzeyliNesne> ButunNesneler)
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal YuzeyliNesne.DerinlikYuzey[] GorunurCizgiBul(List<YuzeyliNesne.DerinlikYuzey> CizilecekYuzey, bool IlkAnaliz)
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool Gorunur(Vector3d p03D, Vector3d p13D, IList<YuzeyliNesne.DerinlikYuzey> Yuzeyler)
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static bool KenarGorunumBul_(YuzeyliNesne.DerinlikYuzey yCiz, YuzeyliNesne.DerinlikYuzey yKont, ref float d1_Max, ref Vec2 SolAlt, ref Vec2 SagUst, Vec2[] BndsCevre)
            {
                return true;

            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static void KenarGorunumBul(YuzeyliNesne.DerinlikYuzey.Kenar kCiz, IList<YuzeyliNesne.DerinlikYuzey> DerinlikYuzeyleri, YuzeyliNesne.DerinlikYuzey yCiz)
            {
            }
            #region Statics

            private class KesisNok
            {
                #region Fields

                internal float YuzeyDerin;
                internal float KenarDerin;
                internal double KenarIUzak;
                #endregion
            }
            #endregion
            #endregion

            #region BirSeferlik

            /// <summary>
            /// The paper axes are left unturned, and the paper origin is at zero.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void SetPaper(double Olcek)
            {
                SetPaper(Vec2.ux, Vec2.zero, Olcek, false);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void SetPaper(Vec2 KagitX, Vec2 Kagit0, double Olcek)
            {
                SetPaper(KagitX, Kagit0, Olcek, false);
            }

            /// <summary>
            /// Sets how view coordinates land on the paper: scaled by Olcek, laid along KagitX and
            /// its perpendicular, and shifted by Kagit0.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void SetPaper(Vec2 KagitX, Vec2 Kagit0, double Olcek, bool YTers)
            {
                // Only KagitX's direction counts; its length is dropped.
                paperX = KagitX.NormalisedVal();
                // paperY is paperX turned a quarter turn counter-clockwise, or clockwise with
                // YTers, which mirrors the drawing. Example: KagitX (0, 2) gives paperX (0, 1) and
                // paperY (−1, 0), or (1, 0) with YTers.
                paperY = YTers ? new Vec2(paperX.Y, -paperX.X) : new Vec2(-paperX.Y, paperX.X);
                paper0 = Kagit0;
                olcek = Olcek;
                EnablePaper = true;
            }
            #endregion

            #region Donusum

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Vec2 ApplyPaperP(Vec2 p3DYuzey)
            {
                // A view-plane point turned onto the paper axes, then shifted by paper0.
                return paper0 + ApplyPaperV(p3DYuzey);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Vec2 ApplyPaperV(Vec2 p3DYon)
            {
                // Turns a view-plane vector onto the paper axes without shifting it.
                return paperX * p3DYon.X + paperY * p3DYon.Y;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Vec2 Mod2PapV(Vector3d vec)
            {
                // Keeps the parts along right and up and drops the part along look, scales by
                // olcek, then turns the result onto the paper axes.
                return ApplyPaperV(new Vec2(vec.Dot(right), vec.Dot(up)) * olcek);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Vec2 Mod2PapP(Vector3d point)
            {
                // Measured from origin, so origin maps to paper0. Example: origin (1000, 0, 0),
                // right X, up Y (looking down), olcek 0.001 and an unturned paper at zero map
                // (3000, 500, 7) to (2, 0.5); the 7 along look is lost.
                return paper0 + Mod2PapV(point - origin);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Vector3d Pap2ModV(Vec2 vec)
            {
                // Goes back from the paper onto right and up, divided by olcek. The result has no
                // part along look, so the depth dropped by Mod2PapV does not come back.
                return (right * (vec % paperX) + up * (vec % paperY)) / olcek;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Vector3d Pap2ModP(Vec2 point)
            {
                // Measured from paper0 and added to origin, so paper0 maps back to origin.
                return origin + Pap2ModV(point - paper0);
            }
            #endregion
            #endregion
        }
        #endregion
    }
}
