/*
 * Turns a structural model into design members and keeps the results of checking them. The
 * DesignMap constructor walks the structure's frames and, for each one that has both a section and
 * a material, builds a MapFrame with one Assambly piece, recording it in Frames, DesignFrames,
 * DesFrm2Map and DesignFrames2. A MapFrame takes its material, name, end nodes and length from its
 * pieces, and GenerateDesVar gives it a steel or concrete DesignOut whose SonucYonet collects one
 * HesapSonuc per check in the order the checks ran. Failure flags, safety factors, constructive
 * verdicts and report types are all derived from that list each time they are read. Piece lengths
 * read the static desmap's LengthScale, so that field must be assigned before lengths, buckling
 * lengths or ShowRes are used.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BaseDefinitions;
using static BaseDefinitions.Raporlama;
using Genel;
using Genel.Tools3D;
using static KesitHesap.KesitKontrol.StaticResultOrganiser.ResultFrame;
using nDocument;
using static nDocument.DocObject;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Serialization;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Floors;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups;
using Structure = ZENTEZO.Structures.Structure;

namespace KesitHesap
{
	public partial class DesignMap : Savable
	{
		public const string HesapKontVer = "04 01 2018";
		public List<MapRest> Restrains;
		/// <summary>
		/// The structure the map was built from.
		/// </summary>
		[NonSerialized]
		public Structure Yapi;
		/// <summary>
		/// Holds each frame the constructor turned into a design member. As a HashSet it answers
		/// membership tests in constant time and ignores a frame added a second time.
		/// </summary>
		[NonSerialized]
		public HashSet<Frame> DesignFrames;
		/// <summary>
		/// Maps a structural frame to the design members it belongs to. The constructor stores a
		/// one-element list for each qualifying frame, and Karsilik(Frame) reads from here.
		/// </summary>
		[NonSerialized]
		public Dictionary<Frame, List<MapFrame>> DesFrm2Map;
		[NonSerialized]
		public Dictionary<MapFrame, MapSpecialCalc.MapCapraz> FrmInCapr;
		[NonSerialized]
		public Dictionary<MapFrame, MapSpecialCalc.MapAksSistem> FrmInAksS;
		[NonSerialized]
		internal MapRest[] Node2Restraint;
		/// <summary>
		/// One StaFrame for each design frame. The constructor adds these in the same loop and
		/// order as Frames, so after construction the two lists line up index by index.
		/// </summary>
		internal List<StaFrame> DesignFrames2;
		public List<MapFrame> Frames;
		public List<MapFloor> Floors;
		public Conn.ConnectionGeneral[] Conns;
		[NonSerialized]
		private List<MapBurkulma.Sirali> _surekli;
		internal List<MapBurkulma.Sirali> Surekli { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }
		public List<MapSpecialCalc.MapCapraz> Caprazlar;
		public List<MapSpecialCalc.MapCokParBasCubugu> CokParBasCb;
		public List<MapSpecialCalc.MapAksSistem> AksSistem;
		public MapDiaph[] Diaphs;
		public MapSingleFoundation[] SingFnds;

		[NonSerialized]
		private List<GLBuff> mapbuff;
		[NonSerialized]
		private int MApBuffCizAmac;
		[NonSerialized]
		private VectorFont vfnt;

		[NonSerialized]
		private Dictionary<Frame, List<MapFrame.DesignOut.PlastikOzellikYeni>> PlastikOzellikHeps;

		private MapFrame[] _SaveFrmInCaprA;
		private MapFrame[] _SaveFrmInAksSA;
		private MapSpecialCalc.MapCapraz[] _SaveFrmInCaprB;
		private MapSpecialCalc.MapAksSistem[] _SaveFrmInAksSB;
		private int[] _SaveCiktiSecim;

		#region Çevirmen 
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DesignMap(Structure Yapi, bool ForSave)
		{
			// One design member for each frame that has a section and a material.
			this.Yapi = Yapi;
			// Every collection is created before the loop. Callers therefore see empty lists
			// rather than null when no frame qualifies, and Conns starts as a zero-length array.
			Frames = new List<MapFrame>();
			DesignFrames = new HashSet<Frame>();
			DesFrm2Map = new Dictionary<Frame, List<MapFrame>>();
			DesignFrames2 = new List<StaFrame>();
			Floors = new List<MapFloor>();
			Conns = new Conn.ConnectionGeneral[0];
			Caprazlar = new List<MapSpecialCalc.MapCapraz>();
			CokParBasCb = new List<MapSpecialCalc.MapCokParBasCubugu>();
			AksSistem = new List<MapSpecialCalc.MapAksSistem>();
			// OfType<Frame>() drops entries of other types and null entries. A frame lacking a
			// section or a material is left out entirely: it gets no MapFrame, no StaFrame and no
			// DesFrm2Map entry, and Karsilik(Frame) then returns an empty list for it.
			foreach (Frame frm in Yapi.Frames.OfType<Frame>().Where(f => f.Section != null && f.Material != null))
			{
				// The member's direction is the vector from the frame's Start point to its End
				// point; for example, Start (0,0,0) and End (0,0,3) give (0,0,3). It is copied
				// component by component from Vector3d into Vec3.
				Vector3d yon = frm.End - frm.Start;
				var mf = new MapFrame(new Vec3(yon.X, yon.Y, yon.Z));
				// The single piece runs from the frame's StartNode to its EndNode. This makes the
				// member's StartNode and EndNode those same two nodes.
				mf.Add2End(frm, frm.StartNode, frm.EndNode);
				Frames.Add(mf);
				DesignFrames.Add(frm);
				// This uses indexer assignment rather than Add, so a frame met again replaces its
				// earlier entry instead of throwing.
				DesFrm2Map[frm] = new List<MapFrame> { mf };
				DesignFrames2.Add(new StaFrame(frm));
			}
		}

		/// <summary>
		/// Builds the same map as DesignMap(Structure, bool), passing on Yapi and ForSave. The
		/// finite-element flag takes no part in the shown body.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DesignMap(Structure Yapi, bool CallGetFiniteElementStructure, bool ForSave) : this(Yapi, ForSave)
		{
		} 
		#endregion

		#region Map Üretimi
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Node2RestraintAta(NodeSt[] YapiNodes)
		{ } 
		#endregion

		#region TABAN KURMA
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void ObjectCreated()
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnSaving()
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void ObjectSaved()
		{
		}
		#endregion

		#region Map Oluşturma
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static List<string> CheckErrors(Structure Yapi) { return null; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void StorePrevius(DesignMap old)
		{} 
		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool CanContinueMapFrame(Frame f1, Frame f2) { return true; }

		/// <summary>
		/// The messages of the design run, such as members left without analysis results.
		/// </summary>
		public List<string> CozumHatalari = new List<string>();
		private static int reff;

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SurekliTemelMapUret(Frame tem){}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MapFrameUretKolKir(List<Frame> Surekli, Vector3d PrefMapAx1, int Yontem, double AlanOnemli, List<object> IhmalTipler) {}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private List<Frame> SurekliBul(Vector3d MapAxis1, Frame seed) { return null; }

		#region BeamColumn
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void GenerateMapKolAnaKir(List<Frame> Kol_AnaKir, byte Tip){}
		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Vector3d MapFrameAxis1Sec(Frame frm) { return default(Vector3d); } 

		#region MapFrame Gnerate
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void GenerateMapFrames(MTProgress.Bilgi mt) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void NodeTutOzBul(Structure Yapi, MTProgress.Bilgi mt) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte NodeDyfNo(NodeSt node) { return 0; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool NodeTutGecerli(NodeSt node) { return true; }
		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool FindMakasDirs(IList<Frame> frms, out Vec3 MakasYuzeyNormali, out Vec3 Yatay, out Vec3 Dir3)
		{
			MakasYuzeyNormali = default(Vec3);
			Yatay = default(Vec3);
			Dir3 = default(Vec3);
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool MapSurekAta(ref Frame start, Frame yenidevam, Vector3d YonAsild, ref NodeSt ara, out NodeSt[] SortedNd)
		{
			SortedNd = null;
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MapFrameUretMakCapAsKus(Frame start, Vector3d MapAxis1, MainData mdata) {}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal List<MapFrame> KarsilikHes(Frame frm) {
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<MapFrame> Karsilik(Frame frm, bool check)
		{
			return null;
		}

		/// <summary>
		/// Returns the very list stored in DesFrm2Map, so a caller that adds to it changes the map.
		/// A frame with no entry gets a new empty list that is not stored. A null frame makes the
		/// dictionary lookup throw ArgumentNullException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<MapFrame> Karsilik(Frame frm) => DesFrm2Map.TryGetValue(frm, out var l) ? l : new List<MapFrame>();

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool KarsilikKabul(MapFrame mpfrm, NodeSt[] nodes) { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MapFrame Karsilik(Frame frm, NodeSt bas, NodeSt son) { return null; } 

		#region Görüntü
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Form Goruntu(int amac, object objUse){ return null; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void frm_FormClosed(object sender, FormClosedEventArgs e){}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void gl_DrawModelEvent(object sender, EventArgs e) {}

		public RaporTip IzinVerilenRapor;
		private int rrr;
		/// <summary>
		/// Static, so only one map per process is current. Assambly.Length reads its
		/// Yapi.LengthScale, which makes every piece length, LTop and LCrDesign value depend on
		/// this field having been assigned.
		/// </summary>
		public static DesignMap desmap;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AfterLoadFile() {
		}
		#endregion

		#region Quavivel
		/// <summary>
		/// Single-text form: the Turkish text comes back unchanged, whatever the language setting.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Localize(string tr) => tr;

		/// <summary>
		/// The text in the program's language.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Localize(string tr, string en) => GnlSet.Quavivel == eQuavivel.TR || en == null ? tr : en;

		/// <summary>
		/// Picks the text the way Localize(tr, en) does, then fills {0} with v through
		/// string.Format. Localize(tr, en) keeps the Turkish text when the setting is TR or en is
		/// null: ("Kesme", null) gives "Kesme" in any language, while ("Kesme", "Shear") gives
		/// "Shear" only when the setting is not TR. A text with a {1} placeholder throws
		/// FormatException with this single-value overload.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Localize(string tr, string en, object v) => string.Format(Localize(tr, en), v);

		/// <summary>
		/// Same as the form above, but for several values, as in the section, material and length
		/// line of ShowRes. There a length of 6.12345 prints as 6.123 through the 0.### format.
		/// </summary>
		internal static string Localize(string tr, string en, params object[] v) => string.Format(Localize(tr, en), v);
		#endregion

		#region FileLoadHelper
		public class FileLoadHelper
		{
			public static FileLoadHelper Instance;
			internal List<Frame> YapiFrames;
			internal DetailBase[] Details;
			internal Story[] Stories;
			internal StructureGroup[] StructureGroups;
			internal Floor[] StructureFloors;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public FileLoadHelper(Structure Yapi){}
		}
		#endregion

		#region StaFrame
		/// <summary>
		/// Pairs a structural frame with its design skip rules. The DesignMap constructor makes one
		/// of these for each design frame.
		/// </summary>
		internal class StaFrame : Savable
		{
			[NonSerialized]
			internal Frame Frame;
			private int SaveDesNo;
			/// <summary>
			/// This dictionary is keyed by array reference. A different double[] holding the same
			/// numbers does not find the entry, so lookups must use the array instance that was
			/// stored.
			/// </summary>
			[NonSerialized]
			internal Dictionary<double[], TasarimOzelDurum.SkipType> TasarimAtla;
			private double[][] SaveTasarimAtlaY;
			private TasarimOzelDurum.SkipType[] SaveTasarimAtlaT;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal StaFrame(Frame frm) { Frame = frm; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override void OnSaving() { }

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void LoadedFromFile(HashSet<Frame> DesignFrames) { }
		}
		#endregion

		#region MapRest
		public class MapRest : Savable
		{
			internal static double NearSquare = 0.09;
			internal static double IzdPar = 0.7;
			/// <summary>
			/// These two are derived once, when the class is first used: IzdParN = -0.7 and IzdDik
			/// = 1 - 0.7 = 0.3. They are plain static fields, so a later change to IzdPar does not
			/// update them.
			/// </summary>
			internal static double IzdParN = -IzdPar;
			internal static double IzdDik = 1 - IzdPar;
			internal static double IzdCubukSurek = 0.9;
			private float ForceRatio;
			public bool FixRot;
			public bool FixDisp;
			public List<AlanKuvBilg> TutKosul;
			private int[] SaveNodeDesignNo;

			#region MapRest Generate
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal MapRest(NodeSt node) { }

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void AddDoubleDir(Vec3 Dir) { }

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void AddTutAlanKuvvet(Vec3 Dir, float FrameAreaOrForce, MapFrame ihmal) { }

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void AddTutAlanKuvvet(Vec3 Dir, float FrameAreaOrForce, List<MapFrame> ihmal) { }

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void AddTutElemTip(Vec3 Dir, byte ValidFor) { }

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool TutDisp(Vec3 Dir, float FrameAreaOrForce, MapFrame frame, out List<MapFrame> Sebep)
			{
				Sebep = null;
				return true;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool TutDisp(Vec3 Dir, MapFrame.Assambly assm, MapFrame frame) { return true; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool TutDisp(Vec3 Dir, Frame CheckType) { return true; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool TutDisp(Vec3 Dir, FrameDesignType FrameDesignType) { return true; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool TutDisp_(Vec3 Dir, FrameDesignType FrameDesignType) { return true; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			private bool tutdisp(Vec3 Dir) { return true; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool TutRot(Vec3 Dir) { return true; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static List<Frame> ConnectedFrames(NodeSt node, double tolForNotLinked, bool CheckType) { return null; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static List<Frame> ConnectedFrames(NodeSt node, double tolForNotLinked, bool CheckType, out List<NodeSt> validNodes)
			{
				validNodes = null;
				return null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static List<NodeSt> LinkedNodes(NodeSt node) { return null; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static List<NodeSt> LinkedNodes(NodeSt node, double NotLinkedTolSQUARE) { return null; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Vec3 Center() { return default(Vec3); }
			#endregion

			#region MapRest Save 
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override void OnSaving() { }

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override void CreateInnerdata() { }  
			#endregion

			#region hesaplama
			public class AlanKuvBilg : Savable
			{
				internal List<MapFrame> Sebep;
				internal float AlanKuv;
				internal byte ValidFor; 
				#region AlanKuvvet Generate
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal AlanKuvBilg(Vec3 Dir, byte ValidFor) { }

				[MethodImpl(MethodImplOptions.NoInlining)]
				internal AlanKuvBilg(Vec3 Dir, float AlanKuv, MapFrame frame){}

				[MethodImpl(MethodImplOptions.NoInlining)]
				internal AlanKuvBilg(Vec3 Dir, float AlanKuv, List<MapFrame> frames) {}
				#endregion
			}
			#endregion
		}
		#endregion

		#region MapFrame
		/// <summary>
		/// A design member: an ordered chain of Assambly pieces of structural frames, together with
		/// the output of its checks. Frames[0] supplies the material, section, design type and
		/// name, so reading any of these on a member with no piece throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public class MapFrame : Savable, IShowRes
		{
			/// <summary>
			/// User overrides, read by LCrDesign, and may be null. When owrite is null, the lifted
			/// comparison owrite?.LCrXa &gt; 0 is false, so both buckling lengths fall back to
			/// LTop(). For example, LCrXa 3.5 and LCrYa 0 on a 6 m member give (3.5, 6).
			/// </summary>
			public OverWrites owrite;
			public List<Assambly> Frames;
			/// <summary>
			/// The parts and outline points of a cold-formed section (AISIFrameCheck), and whether
			/// the section is taken turned over.
			/// </summary>
			[NonSerialized]
			internal List<AISIFrameCheck.CldFrmParca> IncCidClds;
			[NonSerialized]
			internal Vec3f[] IncCidKsitNokt;
			internal bool KesitCevir;
			[NonSerialized]
			internal Dictionary<ResultPnt, TasarimOzelDurum> OzelDurumlar;
			public long SaveStrt;
			private List<ResultPnt> SaveOzelDurumlarP;
			private List<TasarimOzelDurum> SaveOzelDurumlarT;
			private byte[] dyfbasson;
			[NonSerialized]
			public object Tag;
			public static double FrameOnemAlanCarp = 5;
			public MapFrame Prev;
			public MapFrame Next;
			/// <summary>
			/// output is replaced on every GenerateDesVar call, while outputFirst keeps the first
			/// output ever made. The two therefore differ once a second output has been generated.
			/// </summary>
			public DesignOut output;
			public DesignOut outputFirst;

			#region Tasarım
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void ShowRes(DocBase dbase)
			{
				// The member's checks are run again, writing their details into the document.
				dbase.AddHeading(2, Name);
				// The section and material use null-conditionals, so a missing one prints as empty
				// text, but Frames[0] must exist. The length is LTop() in m; for example, pieces
				// of 2.5 and 3.5 print as 6.
				dbase.Add(Localize("Kesit: {0}, malzeme: {1}, boy: {2:0.###} m", "Section: {0}, material: {1}, length: {2:0.###} m", Frames[0].Frame.Section?.SectionName, Mat?.Name, LTop()));
				// With no output, Yetersizlik treats the member as Tasarlanmadi and prints its
				// label, and the checks below are skipped.
				if (output == null) { dbase.Add(DesignOut.Yetersizlik(this)); return; }
				SeismStrucCheck.FrameDesign(this, dbase);
				// Each stored result prints through HesapSonuc.ToString as its type name and
				// safety factor, in the order the checks added them.
				foreach (var s in output.Sonuclar.Sonuclar) dbase.Add(s.ToString());
				// The factor is the smallest over all results. The failure text is appended only
				// when Yetersiz is not None; for example, 0.87 with a shear failure prints "Safety
				// factor: 0.87 - Kesme" in English.
				dbase.Add(Localize("Güvenlik katsayısı: {0:0.###}", "Safety factor: {0:0.###}", output.GuvenlikKatsMek) + (output.Yetersiz == DesignOut.FrmYetersizlik.None ? "" : " - " + DesignOut.Yetersizlik(this)));
			}

			public MapFrame UstMpFrm { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }

			/// <summary>
			/// Steel is tested first. A material that is neither steel nor concrete maps to
			/// Unknown.
			/// </summary>
			public MaterialDesign MatDesTypeUN { [MethodImpl(MethodImplOptions.NoInlining)] get => Mat is FrameSteelMaterial ? MaterialDesign.Steel : Mat is FrameConcreteMaterial ? MaterialDesign.Concrete : MaterialDesign.Unknown; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal List<TekilNokta> TekilNoktalar(out double LMapFrm)
			{
				LMapFrm = 0;
				return null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private double[][] AssmLocsOnFrm() { return null; }

			/// <summary>
			/// Concatenates the LoadRes lists of every piece, in chain order, into a new list. A
			/// piece whose LoadRes is null contributes nothing instead of throwing.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal List<ResultPnt> AllResults() => Frames.SelectMany(a => a.LoadRes ?? new List<ResultPnt>()).ToList();

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal List<ResultPnt> AllResults(Frame chckFrm) { return null; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal List<ResultPnt> AllResults(out List<Assambly> ResAssm)
			{
				ResAssm = null;
				return null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void SaveResAndClear(BinaryWriter sw) { }

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool LoadRes(bool Load = true) { return true; }

			/// <summary>
			/// These are typed views of output. Each is null when output is null or belongs to the
			/// other material.
			/// </summary>
			public DesignOutS outputS { [MethodImpl(MethodImplOptions.NoInlining)] get => output as DesignOutS; }
			public DesignOutC outputC { [MethodImpl(MethodImplOptions.NoInlining)] get => output as DesignOutC; }

			/// <summary>
			/// The design type is read from the first piece's frame. A frame with no DesingTyper
			/// counts as NoDesign.
			/// </summary>
			public FrameDesignType DesignType { [MethodImpl(MethodImplOptions.NoInlining)] get => Frames[0].Frame.DesingTyper?.DesingType ?? FrameDesignType.NoDesign; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			public byte[] DyfBasSon() { return null; }

			/// <summary>
			/// The buckling lengths about the member's major (x) and minor (y) axes: the lengths
			/// the user gave, else the member's length.
			/// </summary>
			public Vec2 LCrDesign { [MethodImpl(MethodImplOptions.NoInlining)] get => new Vec2(owrite?.LCrXa > 0 ? owrite.LCrXa : LTop(), owrite?.LCrYa > 0 ? owrite.LCrYa : LTop()); }

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Vec2 NCrDesign() { return default(Vec2); }

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Vec2 PlasStEndLen(bool Axis2, out double LTop)
			{
				LTop = 0;
				return default(Vec2);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Vec2 PlasStEndLen(bool Axis2, out double LTop, Assambly start, Assambly end)
			{
				LTop = 0;
				return default(Vec2);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Tesir[] UcTesir(NodeSt UcNode) { return null; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			public bool YonAyni(Frame f) { return true; }

			/// <summary>
			/// Creates the empty piece list and the special-case table. Add2End needs Frames to
			/// exist, so pieces can only be added after this constructor has run.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal MapFrame(Vec3 Dir)
			{
				Frames = new List<Assambly>();
				OzelDurumlar = new Dictionary<ResultPnt, TasarimOzelDurum>();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public string CheckFrame() { return null; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Vec2 RSunek() { return default(Vec2); }

			/// <summary>
			/// The first piece's material stands for the whole member. GenerateDesVar and
			/// MatDesTypeUN both decide steel or concrete from it.
			/// </summary>
			public FrameMaterial Mat { [MethodImpl(MethodImplOptions.NoInlining)] get => Frames[0].Frame.Material; }

			public Vector3d StaticAxis1 { [MethodImpl(MethodImplOptions.NoInlining)] get => default(Vector3d); }
			public Vector3d StaticAxis2 { [MethodImpl(MethodImplOptions.NoInlining)] get => default(Vector3d); }
			public Vector3d StaticAxis3 { [MethodImpl(MethodImplOptions.NoInlining)] get => default(Vector3d); }

			/// <summary>
			/// The ends of the chain are NodeA of the first piece and NodeB of the last. For a
			/// one-piece member these are the frame's own start and end nodes.
			/// </summary>
			public NodeSt StartNode { [MethodImpl(MethodImplOptions.NoInlining)] get => Frames[0].NodeA; }
			public NodeSt EndNode { [MethodImpl(MethodImplOptions.NoInlining)] get => Frames[Frames.Count - 1].NodeB; }

			public NodeSt TopNode { [MethodImpl(MethodImplOptions.NoInlining)] get => null;  }
			public NodeSt BottomNode { [MethodImpl(MethodImplOptions.NoInlining)] get => null;  }

			/// <summary>
			/// Appends to the end of the chain, so pieces must be added in order from the member's
			/// start. EndNode follows whichever piece was added last.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void Add2End(Frame Frame, NodeSt Start, NodeSt End) { Frames.Add(new Assambly(this, Frame, Start, End)); }

			/// <summary>
			/// A new output for the member's checks, steel or concrete by its material; the first
			/// one is kept in outputFirst.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void GenerateDesVar(bool AfterStaticAnalysis, DesignOut.OptimData odat)
			{
				// Any material that is not FrameSteelMaterial gets a concrete output, including a
				// material that is neither steel nor concrete.
				output = Mat is FrameSteelMaterial ? new DesignOutS(this, odat) : (DesignOut)new DesignOutC(this, odat);
				// Only the first call fills outputFirst. Later calls replace output alone, leaving
				// outputFirst on the earliest design.
				if (outputFirst == null) outputFirst = output;
			}

			/// <summary>
			/// Sums Assambly.Length over the pieces, each already scaled to m. An empty list gives
			/// 0. For example, pieces of 250 and 350 model units with LengthScale 0.01 give 2.5 +
			/// 3.5 = 6.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static double LTop(List<Assambly> Frames) => Frames.Sum(a => a.Length);

			#region Tasarım Katsayıları
			[MethodImpl(MethodImplOptions.NoInlining)]
			/// <summary>
			/// TS 500 7.6.2: whether the column's storey keeps it from swaying in the plane of its
			/// M2 (along its local axis 3) and of its M3 (along its axis 2): the stability index ϕ =
			/// ΣNd Δ / (Vf h) ≤ 0.05 under every TS 500 combination. Ax2Izd is its axis 2 in plan.
			/// </summary>
			public bool[] SwayPreventedColumnLocal(out Genel.Vec2 Ax2Izd)
			{
				// The combinations are those the design manager gives for concrete columns under
				// TS 500. TS500StrucCheck.YanalTutulu returns the two sway verdicts and the axis-2
				// vector.
				var tutulu = TS500StrucCheck.YanalTutulu(this, TasarYonet.Yonet().TasarimKomb(false, FrameDesignType.ConcreteColumn).Combs, out var e2, out _);
				// Only the X and Y components of the axis-2 vector are kept. This gives its
				// direction in plan and drops its vertical part.
				Ax2Izd = new Genel.Vec2(e2.X, e2.Y);
				return tutulu;
			}

			/// <summary>
			/// Instance form of the static sum, applied to this member's pieces.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public double LTop() => LTop(Frames);

			public Genel.Vec2 LSerbEleman { [MethodImpl(MethodImplOptions.NoInlining)] get => default(Genel.Vec2); }

			public double LCrBurulma { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			private static List<FrameFE> ConnectedElementLinkedFE(NodeFE nodeFE) { return null; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal Genel.Vec2 MaxLCr(DocBase dbase) { return default(Genel.Vec2); }
			#endregion
			#endregion

			/// <summary>
			/// Falls back to "F" plus the first frame's Id when that frame's name is null or empty,
			/// so an unnamed frame 17 shows as F17. NameShort and ToString return the same text.
			/// </summary>
			public string Name { [MethodImpl(MethodImplOptions.NoInlining)] get => string.IsNullOrEmpty(Frames[0].Frame.Name) ? "F" + Frames[0].Frame.Id : Frames[0].Frame.Name; }
			public string NameShort { [MethodImpl(MethodImplOptions.NoInlining)] get => Name; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string ToString() => Name;

			#region MapFrame Saving
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override void OnSaving() { }

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override void ObjectSaved() { }

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal FrameDesignType[] TutTypesFrm(byte flag) { return null; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override void ObjectCreated()
			{ } 
			#endregion

			#region MapFrame Generate
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void AssignEndZone(Structure Yapi) { }

			public bool OrjinalCozum { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
			#endregion

			#region DesignOutput
			/// <summary>
			/// Holds one design run's results for a member: the SonucYonet list of checks, the
			/// suggestions and the owning member. DesignOutS and DesignOutC split steel from
			/// concrete, and ToSteel and ToConc cast to them.
			/// </summary>
			public class DesignOut : Savable, StaticFunc.FuncArayuz.IGuvenlikKatsMek
			{
				/// <summary>
				/// A member counts as designed once any check result exists or, for concrete, once
				/// a bar layout (demata) is set. GuvenlikKatsMek gives 0 until then. After that it
				/// takes the minimum of the check factors and the column bar factor, else the beam
				/// bar factor, else +∞. For example, steel results 1.4 and 0.9 give 0.9, and a
				/// concrete beam with no results and a bar factor of 1.2 gives 1.2.
				/// </summary>
				public bool Tasarlandi { [MethodImpl(MethodImplOptions.NoInlining)] get => Sonuclar.Sonuclar.Count > 0 || ToConc?.demata != null; }
				public DesignOutS ToSteel { [MethodImpl(MethodImplOptions.NoInlining)] get => this as DesignOutS; }
				public DesignOutC ToConc { [MethodImpl(MethodImplOptions.NoInlining)] get => this as DesignOutC; }
				public SonucYonet Sonuclar;
				[NonSerialized]
				private FrameCombGen kombgen2;
				public FrameCombGen KombGen2 { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }
				[MethodImpl(MethodImplOptions.NoInlining)]
				public RaporTip FrmGerekliRapor() => Sonuclar.SonucRaporTipleri();

				#region Yeterlilik
				/// <summary>
				/// The getter derives failures from the stored flags plus each failing result,
				/// while the setter writes only the stored flags. Setting None therefore does not
				/// clear failures that come from failing results.
				/// </summary>
				public FrmYetersizlik Yetersiz { [MethodImpl(MethodImplOptions.NoInlining)] get => Sonuclar.Yetersizlik(); [MethodImpl(MethodImplOptions.NoInlining)] set { Sonuclar.yetersiz = value; } }
				#endregion

				#region Öneri
				public List<TasarimOneri> TasarimOnerileri;
				#endregion

				#region Design Factors
				/// <summary>
				/// The smallest safety factor of the member's checks and of a concrete member's
				/// bars; 0 before any check ran.
				/// </summary>
				public float GuvenlikKatsMek { [MethodImpl(MethodImplOptions.NoInlining)] get => !Tasarlandi ? 0 : Sonuclar.Sonuclar.Select(s => s.GuvenlikKatsMek()).Concat(new[] { ToConc?.demata?.ToKol?.GuvenKats ?? ToConc?.demata?.ToKir?.GuvenKats ?? float.PositiveInfinity }).Min(); }
				public bool KonstriktifUygun { [MethodImpl(MethodImplOptions.NoInlining)] get => Sonuclar.KonstriktifUygun; }
				internal double zdata2;
				private float guvenlikkatsMek;
				/// <summary>
				/// This is the section container of the first piece's frame of the owning member.
				/// </summary>
				public SectionContainer SectUse { [MethodImpl(MethodImplOptions.NoInlining)] get => mframe.Frames[0].Frame.SectionContainer; }
				public CastellatedSection PetekTasarimi { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }
				#endregion

				[NonSerialized]
				private List<PlastikOzellikEski> plasoz;
				internal long FileLoc;

				#region Dept
				[NonSerialized]
				internal OptimData OptimizationData;
				[NonSerialized]
				internal FrameCheck.FrameTasarSabit LastCombs;

				/// <summary>
				/// The owning member, set once by the constructor. SectUse reads through it.
				/// </summary>
				private MapFrame mframe;

				/// <summary>
				/// The result list starts empty, so Sonuclar, Yetersiz and GuvenlikKatsMek can be
				/// used at once. odat is kept as OptimizationData.
				/// </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal DesignOut(MapFrame mframe, OptimData odat)
				{
					this.mframe = mframe;
					OptimizationData = odat;
					Sonuclar = new SonucYonet();
				}
				#endregion

				[MethodImpl(MethodImplOptions.NoInlining)]
				internal virtual void ClearAfterDesign() { }

				#region Arayüz Yardım
				[MethodImpl(MethodImplOptions.NoInlining)]
				public static List<string> MenuBilgi(MapFrame frm, out List<Color> SatirRenk)
				{
					SatirRenk = null;
					return null;
				}
				/// <summary>
				/// Builds the comma-separated failure text from the output's flags, treating a
				/// member with no output as Tasarlanmadi. Some flags share a label (KesDay and
				/// VrMaxGecildi both give Kesme), and each label appears once. Flags with no test
				/// here, such as SehimFazla or DepremselTasarim, add nothing, so the text can be
				/// empty while Yetersiz is not None. For example, KesDay | EgilDay gives "Kesme,
				/// Eğilme".
				/// </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				public static string Yetersizlik(MapFrame frm)
				{
					var y = frm.output?.Yetersiz ?? FrmYetersizlik.Tasarlanmadi;
					var l = new List<string>();
					if (y.HasFlag(FrmYetersizlik.Tasarlanmadi) || y.HasFlag(FrmYetersizlik.StatikNoktaYok)) l.Add(FailureLabels.Tasarlanmadı);
					if (y.HasFlag(FrmYetersizlik.KesDay) || y.HasFlag(FrmYetersizlik.VrMaxGecildi)) l.Add(FailureLabels.Kesme);
					if (y.HasFlag(FrmYetersizlik.DemirAlanYet) || y.HasFlag(FrmYetersizlik.CekmeDonMaxAlanOran)) l.Add(FailureLabels.Donatı);
					if (y.HasFlag(FrmYetersizlik.EgilDay)) l.Add(FailureLabels.Eğilme);
					if (y.HasFlag(FrmYetersizlik.BasCekDay)) l.Add(FailureLabels.BasCek);
					if (y.HasFlag(FrmYetersizlik.EksenelNarinlik)) l.Add(FailureLabels.Narinlik);
					if (y.HasFlag(FrmYetersizlik.CokEksenliBurkulma)) l.Add(FailureLabels.CokEkBurk);
					if (y.HasFlag(FrmYetersizlik.KesitTipiYanlis)) l.Add(FailureLabels.Kesit);
					return string.Join(", ", l);
				}
				#endregion

				#region Design Factors
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal void GuvenlikKatsayisiAyarla(params float[] GuvKats) { }

				[MethodImpl(MethodImplOptions.NoInlining)]
				internal void GuvenlikKatsayisiAyarla_ziya(float GuvKats) { }

				[MethodImpl(MethodImplOptions.NoInlining)]
				internal void GuvenlikKatsayisiAyarla(params double[] GuvKats) { }

				[MethodImpl(MethodImplOptions.NoInlining)]
				protected override void ObjectCreated() { }
				#endregion

				#region Arayüz Yardım
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal PlastikOzellikEski PlastOzEski(MapFrame mframe) { return null; }

				[MethodImpl(MethodImplOptions.NoInlining)]
				internal PlastikOzellikEski PlastOzEski(MapFrame mframe, float Fy) { return null; } 
				#endregion

				#region Mc OptimData
				internal class OptimData
				{
					internal SectionContainer SectUse;
					internal FrameCheck.FrameTasarSabit LastCombs;

					[MethodImpl(MethodImplOptions.NoInlining)]
					internal OptimData(SectionContainer SectUse, FrameCheck.FrameTasarSabit LastCombs) { }
				}
				#endregion

				#region Steel Design -Classes
				/// <summary>
				/// Base of every check result. A result fails when its safety factor is below 1 or
				/// its constructive rule fails. The defaults (+∞ and true) mean a subclass that
				/// overrides neither can never fail. SonucYonet keeps these results and maps each
				/// failing one to a failure flag and a report type.
				/// </summary>
				public abstract class HesapSonuc : Savable
				{
					[MethodImpl(MethodImplOptions.NoInlining)]
					public virtual float GuvenlikKatsMek() { return float.PositiveInfinity; }

					public virtual bool KonstriktifUygun { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

					/// <summary>
					/// For example, a factor of 0.95 fails and exactly 1 passes. +∞ passes unless
					/// KonstriktifUygun is false.
					/// </summary>
					[MethodImpl(MethodImplOptions.NoInlining)]
					public bool Yetersiz() => GuvenlikKatsMek() < 1 || !KonstriktifUygun;

					protected virtual byte TypeID { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; }

					[MethodImpl(MethodImplOptions.NoInlining)]
					internal virtual void Save(BinaryWriter rw) { }

					/// <summary>
					/// Used by ShowRes and SonucYonet.ToString. It gives the run-time type name and
					/// the factor with at most three decimals, such as "Kesme: safety factor 0.8"
					/// in English.
					/// </summary>
					[MethodImpl(MethodImplOptions.NoInlining)]
					public override string ToString() => Localize("{0}: güvenlik katsayısı {1:0.###}", "{0}: safety factor {1:0.###}", GetType().Name, GuvenlikKatsMek());

					[MethodImpl(MethodImplOptions.NoInlining)]
					protected HesapSonuc() { }

					#region KONSTRÜKSİYON
					public class KonstHatalar : HesapSonuc
					{
						/// <summary>
						/// Bit flags, so several construction faults combine in Hatalar. Yok (0)
						/// means none, and HasFlag(Yok) is true for any value.
						/// </summary>
						[Flags]
						public enum KonstHata : int
						{
							Yok = 0x0,
							GuseKayTip = 0x1, //Gusset Kaynak Tipi Hatası
							GuseKayKal = 0x2, //Gusset kaynak kalınlığı
							GuseLevhKal = 0x4, //Gusset Levha Kalınlığı
							GuseUcgLevKalin = 0x8,
							LevhaMalzDusuk = 0x10,
							EcKesitTip = 0x20,
							LevhaAralikFazla = 0x40, //Birleşim bölgesindeki levhalar arası mesafe
							Konstriktif = 0x80,
							YanalTutululukAz = 0x100,
						}

						public KonstHata Hatalar;

						protected override byte TypeID { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; }
						[MethodImpl(MethodImplOptions.NoInlining)]
						internal override void Save(BinaryWriter rw) { }

						public override bool KonstriktifUygun { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
						[MethodImpl(MethodImplOptions.NoInlining)]
						public override float GuvenlikKatsMek() { return 0; }

						[MethodImpl(MethodImplOptions.NoInlining)]
						public KonstHatalar() { }
					}
					#endregion

					#region TS648Genel
					public class TS648Egilme : HesapSonuc
					{
						/// <summary>
						/// The largest bending stress and its ratio to the allowable bending stress.
						/// </summary>
						public float SigD;
						public float M_EdSig_B;
						internal float GuvenKatsGerilme;

						/// <summary>
						/// The factor is the stored stress ratio GuvenKatsGerilme. SonucYonet
						/// records a failing one as EgilDay and reports it under BirlesikEg.
						/// </summary>
						[MethodImpl(MethodImplOptions.NoInlining)]
						public override float GuvenlikKatsMek() => GuvenKatsGerilme;
						protected override byte TypeID { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; }
						[MethodImpl(MethodImplOptions.NoInlining)]
						internal override void Save(BinaryWriter rw) { }

						[MethodImpl(MethodImplOptions.NoInlining)]
						public TS648Egilme() { }
					}
					#endregion

					#region ÇEB
					public class ECCokParBasCb : HesapSonuc
					{
						/// <summary>
						/// Bit flags kept together in HataUyarilar; None (0) means no warning.
						/// </summary>
						[Flags]
						public enum HataUyari : int
						{
							None = 0x0,
							KesitTipiBilinmiyor = 0x1,
							BaglantiVasitasi = 0x2,
							AraBagYok = 0x4,
							BurkulmaEgrisiBilinmiyor = 0x8,
							HesapSonradanMuellifYapacak = 0x80,
						}

						internal HataUyari HataUyarilar;
						public float Nc_rUse1;
						internal float GKDayanim;
						[MethodImpl(MethodImplOptions.NoInlining)]
						public override float GuvenlikKatsMek() { return 0; }

						public override bool KonstriktifUygun { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

						protected override byte TypeID { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; }
						[MethodImpl(MethodImplOptions.NoInlining)]
						internal override void Save(BinaryWriter rw) { }

						[MethodImpl(MethodImplOptions.NoInlining)]
						public ECCokParBasCb() { }
					}
					#endregion

					public class IskeleBoru : HesapSonuc
					{
						public float GKats;

						[MethodImpl(MethodImplOptions.NoInlining)]
						public override float GuvenlikKatsMek() { return 0; }
						protected override byte TypeID { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; }
						[MethodImpl(MethodImplOptions.NoInlining)]
						internal override void Save(BinaryWriter rw) { }

						[MethodImpl(MethodImplOptions.NoInlining)]
						public IskeleBoru() { }
					}

					#region EC3
					public class EC3Egilme : HesapSonuc
					{
						public const float MinGuvKats = 0.3f;
						public float GuvenlikKatsayisi;
						/// <summary>
						/// Bending resistances and the largest design moments about the major (x)
						/// and minor (y) axes.
						/// </summary>
						public Vec2f MplRd, Med;

						/// <summary>
						/// Stores the resistances, the design moments and the factor the caller
						/// computed; nothing is recomputed here. SonucYonet records a failing one
						/// as EgilDay.
						/// </summary>
						[MethodImpl(MethodImplOptions.NoInlining)]
						internal EC3Egilme(Vec2f MplRd, Vec2f Med, float GuvenlikKatsayisi)
						{
							this.MplRd = MplRd;
							this.Med = Med;
							this.GuvenlikKatsayisi = GuvenlikKatsayisi;
						}

						[MethodImpl(MethodImplOptions.NoInlining)]
						public override float GuvenlikKatsMek() => GuvenlikKatsayisi;
						protected override byte TypeID { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; }
						[MethodImpl(MethodImplOptions.NoInlining)]
						internal override void Save(BinaryWriter rw) { }
					}

					public class EC3BurkEgil : HesapSonuc
					{
						public float GKats;
						public float GK_NedNcr;
						public float XX_LTMOD;
						public float InteractionKyy;
						public float InteractionKyz;
						public float InteractionKzy;
						public float InteractionKzz;

						[MethodImpl(MethodImplOptions.NoInlining)]
						public override float GuvenlikKatsMek() => GKats;

						protected override byte TypeID { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; }
						[MethodImpl(MethodImplOptions.NoInlining)]
						internal override void Save(BinaryWriter rw) { }

						[MethodImpl(MethodImplOptions.NoInlining)]
						public EC3BurkEgil() { }
					}

					public class EC3KesmePlastik : HesapSonuc
					{
						public float ReducedYieldStrengthMult;
						public float GuvenlikKatsayisi;
						private byte ozellik;
						/// <summary>
						/// Two flags are packed in ozellik: bit 0 is ElastikDagilim and bit 1 is
						/// En91_1_5Bol5KontrolYapildi. Each setter changes only its own bit. For
						/// example, 0 becomes 1 when ElastikDagilim is set, 3 when the second flag
						/// is set, and 2 when ElastikDagilim is cleared again.
						/// </summary>
						public bool ElastikDagilim { [MethodImpl(MethodImplOptions.NoInlining)] get => (ozellik & 1) != 0; [MethodImpl(MethodImplOptions.NoInlining)] set { ozellik = (byte)(value ? ozellik | 1 : ozellik & ~1); } }
						public bool En91_1_5Bol5KontrolYapildi { [MethodImpl(MethodImplOptions.NoInlining)] get => (ozellik & 2) != 0; [MethodImpl(MethodImplOptions.NoInlining)] set { ozellik = (byte)(value ? ozellik | 2 : ozellik & ~2); } }
						/// <summary>
						/// Plastic shear resistances, the largest design shears and the web
						/// slenderness hw/tw with its limit.
						/// </summary>
						public Vec2f VplRd, Ved, Kriter_hwtw;

						/// <summary>
						/// ElastikDagilim is set through its property, so only bit 0 is touched and
						/// the second flag stays clear until it is set. A failing result counts as
						/// KesDay and is reported under KesmeDayanimi.
						/// </summary>
						[MethodImpl(MethodImplOptions.NoInlining)]
						internal EC3KesmePlastik(Vec2f VplRd, Vec2f Ved, Vec2f kriter_hwtw, float ReducedYieldStrengthMult, bool ElastikDagilim, float GuvenlikKatsMek)
						{
							this.VplRd = VplRd;
							this.Ved = Ved;
							this.Kriter_hwtw = kriter_hwtw;
							this.ReducedYieldStrengthMult = ReducedYieldStrengthMult;
							this.ElastikDagilim = ElastikDagilim;
							this.GuvenlikKatsayisi = GuvenlikKatsMek;
						}

						[MethodImpl(MethodImplOptions.NoInlining)]
						public override float GuvenlikKatsMek() => GuvenlikKatsayisi;
						protected override byte TypeID { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; }
						[MethodImpl(MethodImplOptions.NoInlining)]
						internal override void Save(BinaryWriter rw) { }
					}

					/// <summary>
					/// Section-level values shared by the Eurocode 3 checks. Its factor is +∞ and
					/// it keeps the base KonstriktifUygun, so it never adds a failure, but its
					/// presence adds the BurkEgil report.
					/// </summary>
					public class EC3TasOrtak : HesapSonuc
					{
						public SectionClass sclass;
						/// <summary>
						/// One bit per buckling curve and axis: 0x1 to 0x10 are curves a0, a, b, c
						/// and d about Y, and 0x20 to 0x200 are the same curves about Z. BuckCurve
						/// can therefore hold one curve for each axis at once.
						/// </summary>
						[Flags]
						public enum BucklingTypes : int
						{
							CurveA0Y = 0x1,
							CurveAY = 0x2,
							CurveBY = 0x4,
							CurveCY = 0x8,
							CurveDY = 0x10,
							CurveA0Z = 0x20,
							CurveAZ = 0x40,
							CurveBZ = 0x80,
							CurveCZ = 0x100,
							CurveDZ = 0x200,
						}
						/// <summary>
						/// This is not a Flags enum, and values are compared whole.
						/// Class2Clause6224 (0x12) is a class of its own, not Class2 combined with
						/// another bit.
						/// </summary>
						public enum SectionClass : int
						{
							Class1 = 0x1,
							Class2 = 0x2,
							Class3 = 0x4,
							Class4 = 0x8,
							Class2Clause6224 = 0x12,
						}

						public BucklingTypes BuckCurve;
						public float Lam_LT;
						public float Lam_LTuniform;
						public float XX_LT;
						public float NtRd;
						public float NcRd;
						public float NbRd;
						public float MCr23uniform;
						public float NRk;
						/// <summary>
						/// Relative slenderness and reduction factor χ for flexural buckling about
						/// the major (x) and minor (y) axes and for torsional buckling (z).
						/// </summary>
						public Vec3f Lam, XX;
						/// <summary>
						/// Class1, Class2 and Class2Clause6224 sections count as class 1–2. Class3
						/// and Class4 do not.
						/// </summary>
						public bool Class12Design { [MethodImpl(MethodImplOptions.NoInlining)] get => sclass == SectionClass.Class1 || sclass == SectionClass.Class2 || sclass == SectionClass.Class2Clause6224; }

						[MethodImpl(MethodImplOptions.NoInlining)]
						internal EC3TasOrtak(SectionClass sclass) { this.sclass = sclass; }
						/// <summary>
						/// The section values are no check of their own.
						/// </summary>
						[MethodImpl(MethodImplOptions.NoInlining)]
						public override float GuvenlikKatsMek() => float.PositiveInfinity;

						[MethodImpl(MethodImplOptions.NoInlining)]
						public Vec2f W2W3(double fy) { return default(Vec2f); }

						protected override byte TypeID { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; }
						[MethodImpl(MethodImplOptions.NoInlining)]
						internal override void Save(BinaryWriter rw) { }

						[MethodImpl(MethodImplOptions.NoInlining)]
						internal Vec2f[] VplRd23(Frame frame, int AllResultsSa) { return null; }

						[MethodImpl(MethodImplOptions.NoInlining)]
						internal Vec2f[] M_cRd23(int AllResultsSa) { return null; }

						[MethodImpl(MethodImplOptions.NoInlining)]
						internal Vec2f[] M_Rk23(int AllResultsSa) { return null; }

						[MethodImpl(MethodImplOptions.NoInlining)]
						public Vec2f Av23Min() { return default(Vec2f); }

						[MethodImpl(MethodImplOptions.NoInlining)]
						public Vec2f M_cRdMin() { return default(Vec2f); }

						[MethodImpl(MethodImplOptions.NoInlining)]
						public Vec2f M_RkMin() { return default(Vec2f); }

						[MethodImpl(MethodImplOptions.NoInlining)]
						internal void SetAv23AllRes(List<Vec2f> Av23AllRes, List<Vec2f> McRdAllRes) { }
					}
					#endregion

					#region Tasarım Kapsamı
					public class Din120DegisZor : HesapSonuc
					{
						public float SafetyFactor;
						public float MinMaxOr;
						public float KuvvetCarp;
						public float Nd;
						public float Md;
						public float SigmNmax;
						public float SigmMmax;
						public float MalzDay;

						[MethodImpl(MethodImplOptions.NoInlining)]
						internal Din120DegisZor(float gk, float MinMaxOr, float KuvvetCarp, float Nd, float Md, float SigmNmax, float SigmMmax, float MalzDay) { }

						[MethodImpl(MethodImplOptions.NoInlining)]
						public override float GuvenlikKatsMek() { return 0; }
					} 
					#endregion

					#region TS648 4.12. Izgara Çubukları
					public class KesikDay : HesapSonuc
					{
						public float Tho;
						public float ThoEmn;
						public float Sig;
						public float SigEmn;
						[MethodImpl(MethodImplOptions.NoInlining)]
						public override float GuvenlikKatsMek() { return 0; }

						#region Konst
						[MethodImpl(MethodImplOptions.NoInlining)]
						internal KesikDay(float Tho, float ThoEmn, float Sig, float SigEmn) { }
						protected override byte TypeID { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; }
						[MethodImpl(MethodImplOptions.NoInlining)]
						internal override void Save(BinaryWriter rw) { }
						#endregion
					}
					#endregion

					public class KirisBasMesnet : HesapSonuc
					{
						public float LMax;
						public float Lb;
						private byte yeterli;
						public bool Yeterli { [MethodImpl(MethodImplOptions.NoInlining)] get => true; [MethodImpl(MethodImplOptions.NoInlining)] set { } }
						[MethodImpl(MethodImplOptions.NoInlining)]
						internal KirisBasMesnet(float LMax, float Lb, bool Yeterli) { }

						[MethodImpl(MethodImplOptions.NoInlining)]
						public override float GuvenlikKatsMek() { return 0; }
						public override bool KonstriktifUygun { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
						protected override byte TypeID { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; }
						[MethodImpl(MethodImplOptions.NoInlining)]
						internal override void Save(BinaryWriter rw) { }
					}

					#region --------------TASARIM ELEMANI İÇİN ÖZELLİK BAZINDA -------------
					public class TasarimOrtak : HesapSonuc
					{
						private byte Ozellik;
						[MethodImpl(MethodImplOptions.NoInlining)]
						public override float GuvenlikKatsMek() { return 0; }
						protected override byte TypeID { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; }
						[MethodImpl(MethodImplOptions.NoInlining)]
						internal override void Save(BinaryWriter rw) { }

						[MethodImpl(MethodImplOptions.NoInlining)]
						public TasarimOrtak() { }
					}

					public class TS648Ortak : HesapSonuc
					{
						[MethodImpl(MethodImplOptions.NoInlining)]
						public override float GuvenlikKatsMek() { return 0; }
						protected override byte TypeID { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; }
						[MethodImpl(MethodImplOptions.NoInlining)]
						internal override void Save(BinaryWriter rw) { }

						[MethodImpl(MethodImplOptions.NoInlining)]
						public TS648Ortak() { }
					}

					public class EgilBurkBasit : HesapSonuc
					{
						public float GuvKats;
						/// <summary>
						/// The design moment strengths about the major (x) and minor (y) axes.
						/// </summary>
						public Vec2f Mc;

						[MethodImpl(MethodImplOptions.NoInlining)]
						public override float GuvenlikKatsMek() => GuvKats;
						protected override byte TypeID { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; }
						[MethodImpl(MethodImplOptions.NoInlining)]
						internal override void Save(BinaryWriter rw) { }

						[MethodImpl(MethodImplOptions.NoInlining)]
						public EgilBurkBasit() { }
					}

					public class BasincDay : HesapSonuc
					{
						public float GuvKats;
						public float NBas;
						public float NCek;
						public float SigBas;
						public float SigCek;
						[MethodImpl(MethodImplOptions.NoInlining)]
						public override float GuvenlikKatsMek() => GuvKats;

						protected override byte TypeID { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; }
						[MethodImpl(MethodImplOptions.NoInlining)]
						internal override void Save(BinaryWriter rw) { }

						[MethodImpl(MethodImplOptions.NoInlining)]
						public BasincDay() { }
					}

					public class BurulKes : HesapSonuc
					{
						public float ThoBur;
						public float ThoKes2;
						public float ThoKes3;
						public float KaymaEmn;
						public float ThoEm_ThoBur;
						private byte ozellik;
						/// <summary>
						/// Stored in bit 0 of ozellik; setting it leaves the other bits as they
						/// are.
						/// </summary>
						public bool BurluGerIhmalAny {
							[MethodImpl(MethodImplOptions.NoInlining)]
							get => (ozellik & 1) != 0;
							[MethodImpl(MethodImplOptions.NoInlining)]
							set { ozellik = (byte)(value ? ozellik | 1 : ozellik & ~1); }
						}

						[MethodImpl(MethodImplOptions.NoInlining)]
						internal BurulKes(float ThoBur, float ThoKes2, float ThoKes3, float KaymaEmn, bool BurluGerIhmal, float ThoEm_ThoBur)
						{
							this.ThoBur = ThoBur;
							this.ThoKes2 = ThoKes2;
							this.ThoKes3 = ThoKes3;
							this.KaymaEmn = KaymaEmn;
							this.BurluGerIhmalAny = BurluGerIhmal;
							this.ThoEm_ThoBur = ThoEm_ThoBur;
						}

						/// <summary>
						/// The shear stress the strength is compared with: torsion's and the
						/// larger of the two shears'.
						/// </summary>
						[MethodImpl(MethodImplOptions.NoInlining)]
						public float ThoKiyas() => ThoBur + Math.Max(ThoKes2, ThoKes3);

						/// <summary>
						/// When torsion stresses are ignored, or the compared stress is 0, the
						/// factor is +∞, so the check cannot fail and no division by zero happens.
						/// Otherwise it is the allowable stress over ThoKiyas. For example, ThoBur
						/// 20, ThoKes2 30, ThoKes3 50 and KaymaEmn 140 give 140 / (20 + 50) = 2.
						/// </summary>
						[MethodImpl(MethodImplOptions.NoInlining)]
						public override float GuvenlikKatsMek() => BurluGerIhmalAny || ThoKiyas() == 0 ? float.PositiveInfinity : KaymaEmn / ThoKiyas();

						protected override byte TypeID { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; }
						[MethodImpl(MethodImplOptions.NoInlining)]
						internal override void Save(BinaryWriter rw) { }
					}

					public class Diger : HesapSonuc
					{
						public float MaxZemGer;
						public float ZemEmnGer;
						[MethodImpl(MethodImplOptions.NoInlining)]
						public override float GuvenlikKatsMek() { return 0; }

						protected override byte TypeID { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; }
						[MethodImpl(MethodImplOptions.NoInlining)]
						internal override void Save(BinaryWriter rw) { }

						[MethodImpl(MethodImplOptions.NoInlining)]
						public Diger() { }
					}
					#endregion

					#region TDY07
					public class TDYOrtak : HesapSonuc
					{
						/// <summary>
						/// Distinct bits, so warnings and errors from several clauses combine in
						/// one value; Yok (0) means none.
						/// </summary>
						[Flags]
						public enum HataUyar : int
						{
							Yok = 0x0,
							Enk_t4_3 = 0x1,
							KirBasBurk_m4_3_6 = 0x2,
							GucluKol_m4_3_2DirX = 0x4,
							GucluKol_m4_3_2DirY = 0x8,
							BILGI_GucluKol_m4_3_3NSDirX = 0x10,
							BILGI_GucluKol_m4_3_3NSDirY = 0x20,
							BILGI_GucluKol_m4_3_3AlfIDirX = 0x40,
							BILGI_GucluKol_m4_3_3AlfIDirY = 0x80,
							OmegaBuyutmeKats = 0x100,
							KolKayBolg_m4_3_4_3 = 0x200,
							BagKirUzunHata_m4_8_2_2 = 0x400,
							BagKirKesKuvFaz_m4_8_2_4 = 0x800,
							BagKirMafDonFaz_m4_8_4 = 0x1000,
							KolBagKirYukYet_m4_8_6_4 = 0x2000,
							KolBagKirKrit4_8_8_1 = 0x4000,
							CaprazNarinOran4_X_1_2 = 0x8000,
							CaprazNarinOran4_7_1_4 = 0x10000,
							KonstriktifHata = 0x20000,
							BILGI_UstKolon = 0x40000,
						}

						private HataUyar hata;

						[MethodImpl(MethodImplOptions.NoInlining)]
						internal void HataEkle(HataUyar Ekle) { }

						[MethodImpl(MethodImplOptions.NoInlining)]
						public HataUyar TumHataUyari(MapFrame frm) { return default(HataUyar); }

						[MethodImpl(MethodImplOptions.NoInlining)]
						public override float GuvenlikKatsMek() { return 0; }

						protected override byte TypeID { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; }
						[MethodImpl(MethodImplOptions.NoInlining)]
						internal override void Save(BinaryWriter rw) { }

						[MethodImpl(MethodImplOptions.NoInlining)]
						public TDYOrtak() { }
					}

					public class KrenKiris : HesapSonuc
					{
						public float aStiffAra;
						public float GuvKats;
						public float FrdGov;

						[MethodImpl(MethodImplOptions.NoInlining)]
						public override float GuvenlikKatsMek() { return 0; }

						[MethodImpl(MethodImplOptions.NoInlining)]
						public KrenKiris() { }
					} 

					public class TDYCapraz : HesapSonuc
					{
						private byte yetersiz;
						public bool BasincNarinYetersiz { [MethodImpl(MethodImplOptions.NoInlining)] get => true; [MethodImpl(MethodImplOptions.NoInlining)] set { } }
						public bool Madde4714Yetersiz { [MethodImpl(MethodImplOptions.NoInlining)] get => true; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

						public override bool KonstriktifUygun { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
						[MethodImpl(MethodImplOptions.NoInlining)]
						public override float GuvenlikKatsMek() { return 0; }
						protected override byte TypeID { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; }
						[MethodImpl(MethodImplOptions.NoInlining)]
						internal override void Save(BinaryWriter rw) { }

						[MethodImpl(MethodImplOptions.NoInlining)]
						public TDYCapraz() { }
					}

					public class TDY07Enkesit : HesapSonuc
					{
						public float NarinOr1;
						public float Sinir1;
						public float NarinOr2;
						public float Sinir2;

						/// <summary>
						/// No limit was set: the section is of a kind the tables do not hold.
						/// </summary>
						public bool BilinmeyenKesit { [MethodImpl(MethodImplOptions.NoInlining)] get => Sinir1 == 0 && Sinir2 == 0; }
						public bool Sinir2Var { [MethodImpl(MethodImplOptions.NoInlining)] get => Sinir2 > 0; }
						/// <summary>
						/// The slenderness limits are no strength check of their own.
						/// </summary>
						[MethodImpl(MethodImplOptions.NoInlining)]
						public override float GuvenlikKatsMek() => float.PositiveInfinity;
						/// <summary>
						/// &amp;&amp; binds before ||. An unknown section passes. Otherwise ratio 1
						/// must stay within limit 1 and, only when Sinir2 is positive, ratio 2
						/// within limit 2. For example, NarinOr1 8.5 with Sinir1 9 and Sinir2 0
						/// passes, while NarinOr1 12 with Sinir1 10 fails and is recorded as
						/// DepremselTasarim.
						/// </summary>
						public override bool KonstriktifUygun { [MethodImpl(MethodImplOptions.NoInlining)] get => BilinmeyenKesit || NarinOr1 <= Sinir1 && (!Sinir2Var || NarinOr2 <= Sinir2); }
						protected override byte TypeID { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; }
						[MethodImpl(MethodImplOptions.NoInlining)]
						internal override void Save(BinaryWriter rw) { }

						[MethodImpl(MethodImplOptions.NoInlining)]
						public TDY07Enkesit() { }
					}

					public class TDY18GucluKol : HesapSonuc
					{
						private byte ozellik;
						public float TOP_Mpc;
						public float TOP_Mpb;
						internal float VUp;
						internal float Tdy07Vp4343;

						public bool UstKAtKolon { [MethodImpl(MethodImplOptions.NoInlining)] get => true; [MethodImpl(MethodImplOptions.NoInlining)] set { } }
						public bool KolKirStab9_3_6aHata { [MethodImpl(MethodImplOptions.NoInlining)] get => true; [MethodImpl(MethodImplOptions.NoInlining)] set { } }
						public bool KolNarin9_3_6bHata { [MethodImpl(MethodImplOptions.NoInlining)] get => true; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

						public bool u180Uygun { [MethodImpl(MethodImplOptions.NoInlining)] get => true; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

						internal bool GucluKolYetersiz { [MethodImpl(MethodImplOptions.NoInlining)] get => true; [MethodImpl(MethodImplOptions.NoInlining)] set { } }
						internal bool KusatKolUygun { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

						public override bool KonstriktifUygun { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
						[MethodImpl(MethodImplOptions.NoInlining)]
						public override float GuvenlikKatsMek() { return 0; }

						[MethodImpl(MethodImplOptions.NoInlining)]
						internal TDY18GucluKol() { }
					}

					public class TDY07GucluKol : HesapSonuc
					{
						private byte yetersiz;
						public TDYOrtak.HataUyar Bilgi;
						public bool Yeterli { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
						public bool GK_GucluKol_m4_3_2Yeterli_X { [MethodImpl(MethodImplOptions.NoInlining)] get => true; [MethodImpl(MethodImplOptions.NoInlining)] set { } }
						public bool GK_GucluKol_m4_3_2Yeterli_Y { [MethodImpl(MethodImplOptions.NoInlining)] get => true; [MethodImpl(MethodImplOptions.NoInlining)] set { } }
						public bool GK_KolKayBolg_m4_3_4_3Yeterli { [MethodImpl(MethodImplOptions.NoInlining)] get => true; [MethodImpl(MethodImplOptions.NoInlining)] set { } }
						public bool GK_KolBagKirYukYet_m4_8_6_4Yeterli { [MethodImpl(MethodImplOptions.NoInlining)] get => true; [MethodImpl(MethodImplOptions.NoInlining)] set { } }
						public bool GK_KolBagKirKrit4_8_8_1Yeterli { [MethodImpl(MethodImplOptions.NoInlining)] get => true; [MethodImpl(MethodImplOptions.NoInlining)] set { } }
						public bool DigerYeterli { [MethodImpl(MethodImplOptions.NoInlining)] get => true; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

						#region Konstriktif
						public override bool KonstriktifUygun { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

						[MethodImpl(MethodImplOptions.NoInlining)] 
						internal TDY07GucluKol() { }
						#endregion

						[MethodImpl(MethodImplOptions.NoInlining)]
						public override float GuvenlikKatsMek() { return 0; }
						#region Konst
						protected override byte TypeID { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; }
						[MethodImpl(MethodImplOptions.NoInlining)]
						internal override void Save(BinaryWriter rw) { } 
						#endregion
					}
					#endregion

					#region Asmolen
					public class EC4Komp : HesapSonuc
					{
						#region Tasarım
						public float MomMesnet;
						public float MomAciklik;
						#endregion

						#region Konst
						public float VMax;
						public float MomKap;
						public float KesKap;
						public float GKKompKir;

						#region Bulon
						public float BulCap;
						public float BulonYuks;
						public float FdBulon;
						public float FrBulon;
						public int BulSiraSa;
						private byte ozellik;

						public int YanYanaBulonSa { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; [MethodImpl(MethodImplOptions.NoInlining)] set { } }
						#endregion

						#region YDKT
						public bool YDKT { [MethodImpl(MethodImplOptions.NoInlining)] get => true; [MethodImpl(MethodImplOptions.NoInlining)] set { } }
						#endregion

						#region Döşeme Özellikleri
						public bool DosemeKonstHata { [MethodImpl(MethodImplOptions.NoInlining)] get => true; [MethodImpl(MethodImplOptions.NoInlining)] set { } }
						#endregion
						#endregion

						[MethodImpl(MethodImplOptions.NoInlining)]
						internal EC4Komp(bool YontemYDKT) { }
						[MethodImpl(MethodImplOptions.NoInlining)]
						public override float GuvenlikKatsMek() { return 0; }

						public override bool KonstriktifUygun { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

						protected override byte TypeID { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; }
						[MethodImpl(MethodImplOptions.NoInlining)]
						internal override void Save(BinaryWriter rw) { }
					}
					#endregion

					#region Şehim
					public class Sehim : HesapSonuc
					{
						private byte ozellik;
						public float YerdMax;
						public float SehimMax;
						public float Aciklik;
						public float SehimKrit;
						public bool Konsol { [MethodImpl(MethodImplOptions.NoInlining)] get => true; [MethodImpl(MethodImplOptions.NoInlining)] set { } }
						public bool TekYukleme { [MethodImpl(MethodImplOptions.NoInlining)] get => true; [MethodImpl(MethodImplOptions.NoInlining)] set { } }
						[MethodImpl(MethodImplOptions.NoInlining)]
						internal Sehim(double MaxSehim, double SehimIzin, bool Konsol, double YerdMax, double Aciklik, bool TekYukleme) { }

						[MethodImpl(MethodImplOptions.NoInlining)]
						public override float GuvenlikKatsMek() { return 0; }

						[MethodImpl(MethodImplOptions.NoInlining)]
						public static double SehimBoleni(int TasarTip, FrameDesignType frameDesignType, bool TekYukl) { return 0; }

						protected override byte TypeID { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; }
						[MethodImpl(MethodImplOptions.NoInlining)]
						internal override void Save(BinaryWriter rw) { } 
					} 
					#endregion

					#region Kesme
					/// <summary>
					/// Shear and combined-stress check. Its factor is the smaller of GKTho and
					/// GKBirl. For example, GKTho 0.8 and GKBirl 1.1 give 0.8, so the result fails
					/// and SonucYonet records KesDay.
					/// </summary>
					public class Kesme : HesapSonuc
					{
						private byte kesmeburkhata;
						public float SigN;
						public float SigM2;
						public float SigM3;
						public float ThoV2;
						public float ThoV3;
						public float GKBirl;
						public float GKTho;
						/// <summary>
						/// Any non-zero byte reads as true, and the setter stores exactly 1 or 0.
						/// </summary>
						public bool KesmeBurkYetersiz { [MethodImpl(MethodImplOptions.NoInlining)] get => kesmeburkhata != 0; [MethodImpl(MethodImplOptions.NoInlining)] set { kesmeburkhata = (byte)(value ? 1 : 0); } }

						/// <summary>
						/// The smaller of the shear and the combined stress safety factors.
						/// </summary>
						[MethodImpl(MethodImplOptions.NoInlining)]
						public override float GuvenlikKatsMek() => Math.Min(GKTho, GKBirl);

						public override bool KonstriktifUygun { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

						protected override byte TypeID { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; }
						[MethodImpl(MethodImplOptions.NoInlining)]
						internal override void Save(BinaryWriter rw) { }

						[MethodImpl(MethodImplOptions.NoInlining)]
						public Kesme() { }
					}
					#endregion

					#region TS708 5.27.3.3 Malzemenin elastik olarak tasarlandığı hal
					public class InceCidarKesitOzellik : HesapSonuc
					{
						private byte konst_yon2;
						public float Aeff;
						public float Ieff;
						public float Weff;
						public float VnEff;
						public bool KonstHata { [MethodImpl(MethodImplOptions.NoInlining)] get => true; [MethodImpl(MethodImplOptions.NoInlining)] set { } }
						public bool Yon2 { [MethodImpl(MethodImplOptions.NoInlining)] get => true; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

						[MethodImpl(MethodImplOptions.NoInlining)]
						internal InceCidarKesitOzellik(float Aeff, float VnEff, float Ieff, float Weff, bool Yon2, bool KonstHata) { }

						[MethodImpl(MethodImplOptions.NoInlining)]
						public override float GuvenlikKatsMek() { return 0; }
						protected override byte TypeID { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; }
						[MethodImpl(MethodImplOptions.NoInlining)]
						internal override void Save(BinaryWriter rw) { }
					} 
					#endregion

					#region TS708  5.27.3.4 Malzemenin elasto-plastik olarak tasarlandığı hal 
					public class InceCidar : HesapSonuc
					{
						public InceCidarKesitOzellik IncCidKesOz;
						public float Md;
						public float Mr;
						public float Vd;
						public bool KonstHata { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

						[MethodImpl(MethodImplOptions.NoInlining)]
						internal InceCidar(InceCidarKesitOzellik IncCidKesOz, float Md, float Mr, float Vd, Vec2f SigMaxSigEmn) { }

						[MethodImpl(MethodImplOptions.NoInlining)]
						public override float GuvenlikKatsMek() { return 0; }
						protected override byte TypeID { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; }
						[MethodImpl(MethodImplOptions.NoInlining)]
						internal override void Save(BinaryWriter rw) { }
					}
					#endregion

					#region TS708 Petek Kiriş
					public class Petek : HesapSonuc
					{
						public float SigBasGuvKats;
						public float SigDikGuvKats;
						public float ThoDikGuvKats;

						[MethodImpl(MethodImplOptions.NoInlining)]
						public override float GuvenlikKatsMek() { return 0; }
						protected override byte TypeID { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; }
						[MethodImpl(MethodImplOptions.NoInlining)]
						internal override void Save(BinaryWriter rw) { }

						[MethodImpl(MethodImplOptions.NoInlining)]
						public Petek() { }
					}
					#endregion

					#region Eurocode
					public class KolEgilBurk : HesapSonuc
					{
						public float[] Sig_bem_IV25;
						public int mCmbNo;
						public float GuvenlikKatsayisi;
						[MethodImpl(MethodImplOptions.NoInlining)]
						public override float GuvenlikKatsMek() { return 0; }

						protected override byte TypeID { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; }
						[MethodImpl(MethodImplOptions.NoInlining)]
						internal override void Save(BinaryWriter rw) { }

						[MethodImpl(MethodImplOptions.NoInlining)]
						public KolEgilBurk() { }
					}
					#endregion

					#region BASICEUROCODE
					public class Ec3CokParBasCubGrup : HesapSonuc
					{
						public float GuvenlikKatsayisi;

						protected override byte TypeID { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; }
						[MethodImpl(MethodImplOptions.NoInlining)]
						public override float GuvenlikKatsMek() { return 0; }
						[MethodImpl(MethodImplOptions.NoInlining)]
						internal override void Save(BinaryWriter rw) { }

						[MethodImpl(MethodImplOptions.NoInlining)]
						public Ec3CokParBasCubGrup() { }
					}
					#endregion
				}
				#endregion

				#region SonucYonet
				/// <summary>
				/// An ordered list of one member's check results, with the failure flags stored
				/// beside it. Each new… method creates a result, appends it through Ekle and
				/// returns it for the caller to fill in. The parameterless finders return the first
				/// result of a type, or null. Failures, the constructive verdict and the report
				/// types are recomputed from the list on every read.
				/// </summary>
				public class SonucYonet : Savable
				{
					/// <summary>
					/// Failures stored directly through DesignOut.Yetersiz's setter. Yetersizlik
					/// adds the derived failures on top of these.
					/// </summary>
					internal FrmYetersizlik yetersiz;
					internal List<HesapSonuc> Sonuclar;
					private long FilePosition;
					private byte ozellik;

					/// <summary>
					/// Stored inverted in bit 0 of ozellik: a clear bit means true. A new object
					/// therefore counts as constructively fine until false is set, which sets the
					/// bit.
					/// </summary>
					internal bool KonstUygunEk { [MethodImpl(MethodImplOptions.NoInlining)] get => (ozellik & 1) == 0; [MethodImpl(MethodImplOptions.NoInlining)] set { ozellik = (byte)(value ? ozellik & ~1 : ozellik | 1); } }

					[MethodImpl(MethodImplOptions.NoInlining)]
					internal HesapSonuc.TS648Egilme newTS648Egilme() => Ekle(new HesapSonuc.TS648Egilme());
					[MethodImpl(MethodImplOptions.NoInlining)]
					internal HesapSonuc.ECCokParBasCb newECCokParBasCb() => Ekle(new HesapSonuc.ECCokParBasCb());
					[MethodImpl(MethodImplOptions.NoInlining)]
					internal HesapSonuc.KonstHatalar newKonstHatalar() => Ekle(new HesapSonuc.KonstHatalar());
					[MethodImpl(MethodImplOptions.NoInlining)]
					internal HesapSonuc.IskeleBoru newIskeleBoru() => Ekle(new HesapSonuc.IskeleBoru());
					[MethodImpl(MethodImplOptions.NoInlining)]
					internal HesapSonuc.EC3Egilme newEC3Egilme(Vec2f MplRd, Vec2f Med, float GuvenlikKatsayisi) => Ekle(new HesapSonuc.EC3Egilme(MplRd, Med, GuvenlikKatsayisi));
					[MethodImpl(MethodImplOptions.NoInlining)]
					internal HesapSonuc.EC3BurkEgil newEC3BurkEgil() => Ekle(new HesapSonuc.EC3BurkEgil());
					/// <summary>
					/// Narrows the double arguments to float and copies Ved and kriter_hwtw
					/// component by component into Vec2f. Values therefore keep only float
					/// precision.
					/// </summary>
					[MethodImpl(MethodImplOptions.NoInlining)]
					internal HesapSonuc.EC3KesmePlastik newEC3KesmePlastik(Vec2f VplRd, Vec2 Ved, Vec2 kriter_hwtw, double ReducedYieldStrengthMult, bool ElastikDagilim, double GuvenlikKatsMek) => Ekle(new HesapSonuc.EC3KesmePlastik(VplRd, new Vec2f((float)Ved.x, (float)Ved.y), new Vec2f((float)kriter_hwtw.x, (float)kriter_hwtw.y), (float)ReducedYieldStrengthMult, ElastikDagilim, (float)GuvenlikKatsMek));
					[MethodImpl(MethodImplOptions.NoInlining)]
					internal HesapSonuc.EC3TasOrtak newEC3TasOrtak(HesapSonuc.EC3TasOrtak.SectionClass sclass) => Ekle(new HesapSonuc.EC3TasOrtak(sclass));
					[MethodImpl(MethodImplOptions.NoInlining)]
					internal HesapSonuc.Din120DegisZor newDin120DegisZor(float gk, float MinMaxOr, float KuvvetCarp, float Nd, float Md, float SigmNmax, float SigmMmax, float MalzDay) { return null; }
					[MethodImpl(MethodImplOptions.NoInlining)]
					internal HesapSonuc.KesikDay newKesikDay(double Tho, double ThoEmn, double Sig, double SigEmn) { return null; }
					[MethodImpl(MethodImplOptions.NoInlining)]
					internal HesapSonuc.KirisBasMesnet newKirisBasMesnet(double LMax, double Lb, bool Yeterli) { return null; }
					[MethodImpl(MethodImplOptions.NoInlining)]
					internal HesapSonuc.TasarimOrtak newTasarimOrtak() => Ekle(new HesapSonuc.TasarimOrtak());
					[MethodImpl(MethodImplOptions.NoInlining)]
					internal HesapSonuc.TS648Ortak newTS648Ortak() => Ekle(new HesapSonuc.TS648Ortak());
					[MethodImpl(MethodImplOptions.NoInlining)]
					internal HesapSonuc.EgilBurkBasit newEgilBurkBasit() => Ekle(new HesapSonuc.EgilBurkBasit());
					[MethodImpl(MethodImplOptions.NoInlining)]
					internal HesapSonuc.BasincDay newBasincDay() => Ekle(new HesapSonuc.BasincDay());
					/// <summary>
					/// Narrows the stresses to float, as newEC3KesmePlastik does. ThoEm_ThoBur is
					/// already a float and passes through unchanged.
					/// </summary>
					[MethodImpl(MethodImplOptions.NoInlining)]
					internal HesapSonuc.BurulKes newBurulKes(double ThoBur, double ThoKes2, double ThoKes3, double KaymaEmn, bool BurluGerIhmal, float ThoEm_ThoBur) => Ekle(new HesapSonuc.BurulKes((float)ThoBur, (float)ThoKes2, (float)ThoKes3, (float)KaymaEmn, BurluGerIhmal, ThoEm_ThoBur));
					[MethodImpl(MethodImplOptions.NoInlining)]
					internal HesapSonuc.Diger newDiger() => Ekle(new HesapSonuc.Diger());
					[MethodImpl(MethodImplOptions.NoInlining)]
					internal HesapSonuc.TDYOrtak newTDYOrtak() => Ekle(new HesapSonuc.TDYOrtak());
					[MethodImpl(MethodImplOptions.NoInlining)]
					internal HesapSonuc.KrenKiris newKrenKiris() => Ekle(new HesapSonuc.KrenKiris());
					[MethodImpl(MethodImplOptions.NoInlining)]
					internal HesapSonuc.TDYCapraz newTDYCapraz() => Ekle(new HesapSonuc.TDYCapraz());
					[MethodImpl(MethodImplOptions.NoInlining)]
					internal HesapSonuc.TDY07Enkesit newTDY07Enkesit() => Ekle(new HesapSonuc.TDY07Enkesit());
					[MethodImpl(MethodImplOptions.NoInlining)]
					internal HesapSonuc.TDY18GucluKol newTDY18GucluKol() => Ekle(new HesapSonuc.TDY18GucluKol());
					[MethodImpl(MethodImplOptions.NoInlining)]
					internal HesapSonuc.TDY07GucluKol newTDY07GucluKol() => Ekle(new HesapSonuc.TDY07GucluKol());
					[MethodImpl(MethodImplOptions.NoInlining)]
					internal HesapSonuc.InceCidarKesitOzellik newInceCidarKesitOzellik(double Aeff, double VnEff, double Ieff, double Weff, bool Yon2, bool KonstHata) { return null; }
					[MethodImpl(MethodImplOptions.NoInlining)]
					internal HesapSonuc.InceCidar newInceCidar(HesapSonuc.InceCidarKesitOzellik InceCidarKesitOzellik, double Md, double Mr, double Vd, Vec2f SigMaxSigEmn) { return null; }
					[MethodImpl(MethodImplOptions.NoInlining)]
					internal HesapSonuc.EC4Komp newEC4Komp(bool YontemYDKT) { return null; }
					[MethodImpl(MethodImplOptions.NoInlining)]
					internal HesapSonuc.Sehim newSehim(double MaxSehim, double SehimIzin, bool Konsol, double YerdMax, double Aciklik, bool TekYukleme) { return null; }
					[MethodImpl(MethodImplOptions.NoInlining)]
					internal HesapSonuc.Kesme newKesme() => Ekle(new HesapSonuc.Kesme());
					[MethodImpl(MethodImplOptions.NoInlining)]
					internal HesapSonuc.Petek newPetek() => Ekle(new HesapSonuc.Petek());
					[MethodImpl(MethodImplOptions.NoInlining)]
					internal HesapSonuc.KolEgilBurk newKolEgilBurk() => Ekle(new HesapSonuc.KolEgilBurk());
					[MethodImpl(MethodImplOptions.NoInlining)]
					internal HesapSonuc.Ec3CokParBasCubGrup newEc3CokParBasCubGrup() => Ekle(new HesapSonuc.Ec3CokParBasCubGrup());

					/// <summary>
					/// Each finder scans the list with OfType and FirstOrDefault. A check that was
					/// never added gives null, and when a type was added twice the earlier result
					/// is returned.
					/// </summary>
					[MethodImpl(MethodImplOptions.NoInlining)]
					public HesapSonuc.TS648Egilme TS648Egilme() => Sonuclar.OfType<HesapSonuc.TS648Egilme>().FirstOrDefault();
					[MethodImpl(MethodImplOptions.NoInlining)]
					public HesapSonuc.ECCokParBasCb ECCokParBasCb() => Sonuclar.OfType<HesapSonuc.ECCokParBasCb>().FirstOrDefault();
					[MethodImpl(MethodImplOptions.NoInlining)]
					public HesapSonuc.KonstHatalar KonstHatalar() => Sonuclar.OfType<HesapSonuc.KonstHatalar>().FirstOrDefault();
					[MethodImpl(MethodImplOptions.NoInlining)]
					public HesapSonuc.IskeleBoru IskeleBoru() => Sonuclar.OfType<HesapSonuc.IskeleBoru>().FirstOrDefault();
					[MethodImpl(MethodImplOptions.NoInlining)]
					public HesapSonuc.EC3Egilme EC3Egilme() => Sonuclar.OfType<HesapSonuc.EC3Egilme>().FirstOrDefault();
					[MethodImpl(MethodImplOptions.NoInlining)]
					public HesapSonuc.EC3BurkEgil EC3BurkEgil() => Sonuclar.OfType<HesapSonuc.EC3BurkEgil>().FirstOrDefault();
					[MethodImpl(MethodImplOptions.NoInlining)]
					public HesapSonuc.EC3KesmePlastik EC3KesmePlastik() => Sonuclar.OfType<HesapSonuc.EC3KesmePlastik>().FirstOrDefault();
					[MethodImpl(MethodImplOptions.NoInlining)]
					internal HesapSonuc.EC3KesmePlastik EC3KesmePlastik(MapFrame frm, FrameCheck.FrameTasarSabit fcmbs, FrameCheck.CalcForSection kesoz, DocBase dbase) { return null; }
					[MethodImpl(MethodImplOptions.NoInlining)]
					public HesapSonuc.EC3TasOrtak EC3TasOrtak() => Sonuclar.OfType<HesapSonuc.EC3TasOrtak>().FirstOrDefault();
					[MethodImpl(MethodImplOptions.NoInlining)]
					internal HesapSonuc.EC3TasOrtak EC3TasOrtak(MapFrame frm, FrameCheck.FrameTasarSabit fcmbs, FrameCheck.CalcForSection kesoz, DocBase dbase) { return null; }
					[MethodImpl(MethodImplOptions.NoInlining)]
					public HesapSonuc.EC4Komp EC4Komp() => Sonuclar.OfType<HesapSonuc.EC4Komp>().FirstOrDefault();
					[MethodImpl(MethodImplOptions.NoInlining)]
					public HesapSonuc.Sehim Sehim() => Sonuclar.OfType<HesapSonuc.Sehim>().FirstOrDefault();
					[MethodImpl(MethodImplOptions.NoInlining)]
					public HesapSonuc.Kesme Kesme() => Sonuclar.OfType<HesapSonuc.Kesme>().FirstOrDefault();
					[MethodImpl(MethodImplOptions.NoInlining)]
					public HesapSonuc.KolEgilBurk KolEgilBurk() => Sonuclar.OfType<HesapSonuc.KolEgilBurk>().FirstOrDefault();
					[MethodImpl(MethodImplOptions.NoInlining)]
					public HesapSonuc.Ec3CokParBasCubGrup Ec3CokParBasCubGrup() => Sonuclar.OfType<HesapSonuc.Ec3CokParBasCubGrup>().FirstOrDefault();
					[MethodImpl(MethodImplOptions.NoInlining)]
					public HesapSonuc.Petek Petek() => Sonuclar.OfType<HesapSonuc.Petek>().FirstOrDefault();
					[MethodImpl(MethodImplOptions.NoInlining)]
					public HesapSonuc.InceCidarKesitOzellik InceCidarKesitOzellik() => Sonuclar.OfType<HesapSonuc.InceCidarKesitOzellik>().FirstOrDefault();
					[MethodImpl(MethodImplOptions.NoInlining)]
					internal HesapSonuc.InceCidarKesitOzellik InceCidarKesitOzellik(MapFrame frm, DocBase dbase) { return null; }
					[MethodImpl(MethodImplOptions.NoInlining)]
					public HesapSonuc.Diger Diger() => Sonuclar.OfType<HesapSonuc.Diger>().FirstOrDefault();
					[MethodImpl(MethodImplOptions.NoInlining)]
					public HesapSonuc.Diger Diger(bool YoksaOlustur) { return null; }
					[MethodImpl(MethodImplOptions.NoInlining)]
					public HesapSonuc.InceCidar InceCidar() => Sonuclar.OfType<HesapSonuc.InceCidar>().FirstOrDefault();
					[MethodImpl(MethodImplOptions.NoInlining)]
					public HesapSonuc.TDYOrtak TDYOrtak() => Sonuclar.OfType<HesapSonuc.TDYOrtak>().FirstOrDefault();
					[MethodImpl(MethodImplOptions.NoInlining)]
					public HesapSonuc.KrenKiris KrenKiris() => Sonuclar.OfType<HesapSonuc.KrenKiris>().FirstOrDefault();
					[MethodImpl(MethodImplOptions.NoInlining)]
					public HesapSonuc.TDYCapraz TDYCapraz(bool YoksaOlustur) { return null; }
					[MethodImpl(MethodImplOptions.NoInlining)]
					public HesapSonuc.TDYCapraz TDYCapraz() => Sonuclar.OfType<HesapSonuc.TDYCapraz>().FirstOrDefault();
					[MethodImpl(MethodImplOptions.NoInlining)]
					public HesapSonuc.TDY07Enkesit TDY07Enkesit() => Sonuclar.OfType<HesapSonuc.TDY07Enkesit>().FirstOrDefault();
					[MethodImpl(MethodImplOptions.NoInlining)]
					public HesapSonuc.TDY07GucluKol TDY07GucluKol() => Sonuclar.OfType<HesapSonuc.TDY07GucluKol>().FirstOrDefault();
					[MethodImpl(MethodImplOptions.NoInlining)]
					public HesapSonuc.Din120DegisZor Din120DegisZor() => Sonuclar.OfType<HesapSonuc.Din120DegisZor>().FirstOrDefault();
					[MethodImpl(MethodImplOptions.NoInlining)]
					public HesapSonuc.KesikDay KesikDay() => Sonuclar.OfType<HesapSonuc.KesikDay>().FirstOrDefault();
					[MethodImpl(MethodImplOptions.NoInlining)]
					public HesapSonuc.KirisBasMesnet KirisBasMesnet() => Sonuclar.OfType<HesapSonuc.KirisBasMesnet>().FirstOrDefault();
					[MethodImpl(MethodImplOptions.NoInlining)]
					public HesapSonuc.TasarimOrtak TasarimOrtak() => Sonuclar.OfType<HesapSonuc.TasarimOrtak>().FirstOrDefault();
					[MethodImpl(MethodImplOptions.NoInlining)]
					public HesapSonuc.TS648Ortak TS648Ortak() => Sonuclar.OfType<HesapSonuc.TS648Ortak>().FirstOrDefault();
					[MethodImpl(MethodImplOptions.NoInlining)]
					public HesapSonuc.EgilBurkBasit EgilBurkBasit() => Sonuclar.OfType<HesapSonuc.EgilBurkBasit>().FirstOrDefault();
					[MethodImpl(MethodImplOptions.NoInlining)]
					public HesapSonuc.BasincDay BasincDay() => Sonuclar.OfType<HesapSonuc.BasincDay>().FirstOrDefault();
					[MethodImpl(MethodImplOptions.NoInlining)]
					public HesapSonuc.BurulKes BurulKes() => Sonuclar.OfType<HesapSonuc.BurulKes>().FirstOrDefault();

					/// <summary>
					/// All() on an empty list is true, so a member with no results counts as
					/// constructively fine as long as KonstUygunEk holds.
					/// </summary>
					internal bool KonstriktifUygun { [MethodImpl(MethodImplOptions.NoInlining)] get => KonstUygunEk && Sonuclar.All(s => s.KonstriktifUygun); }
					/// <summary>
					/// True when any stored or derived failure bit is set.
					/// </summary>
					[MethodImpl(MethodImplOptions.NoInlining)]
					public bool Yetersiz() => Yetersizlik() != FrmYetersizlik.None;

					/// <summary>
					/// The results are kept in the order the checks ran.
					/// </summary>
					T Ekle<T>(T sonuc) where T : HesapSonuc
					{
						// Appends to the end, and returns the same object so that each factory can
						// hand the typed result back to its caller without a cast.
						Sonuclar.Add(sonuc);
						return sonuc;
					}

					/// <summary>
					/// The failures recorded with the results and those of each failing check.
					/// </summary>
					internal FrmYetersizlik Yetersizlik()
					{
						// Starts from the stored flags, so failures set from outside are kept.
						var y = yetersiz;
						// Only failing results contribute. The type chain is tested top to bottom,
						// the first matching type decides the bit, and any other type falls to
						// DetayDuzeni. For example, with nothing stored, a Kesme at 0.8 adds
						// KesDay (0x2) and a TDY07Enkesit over its limit adds DepremselTasarim
						// (0x20000000), giving 0x20000002.
						foreach (var s in Sonuclar.Where(s => s.Yetersiz()))
							y |= s is HesapSonuc.BasincDay ? FrmYetersizlik.BasCekDay : s is HesapSonuc.EC3Egilme || s is HesapSonuc.EgilBurkBasit || s is HesapSonuc.TS648Egilme ? FrmYetersizlik.EgilDay
								: s is HesapSonuc.EC3KesmePlastik || s is HesapSonuc.Kesme ? FrmYetersizlik.KesDay : s is HesapSonuc.EC3BurkEgil ? FrmYetersizlik.CokEksenliBurkulma
								: s is HesapSonuc.Sehim ? FrmYetersizlik.SehimFazla : s is HesapSonuc.TDY07Enkesit ? FrmYetersizlik.DepremselTasarim : s is HesapSonuc.BurulKes ? FrmYetersizlik.BasitBurulma : FrmYetersizlik.DetayDuzeni;
						return y;
					}

					/// <summary>
					/// The reports the member's results go into.
					/// </summary>
					[MethodImpl(MethodImplOptions.NoInlining)]
					internal RaporTip SonucRaporTipleri()
					{
						// ElemanHesapDetay is always present, even when there are no results.
						var r = RaporTip.ElemanHesapDetay;
						// Every result counts here, failing or not. Types without a report of
						// their own OR in RaporTip.None, which changes nothing. For example, an
						// EC3TasOrtak and a Kesme give ElemanHesapDetay | BurkEgil |
						// KesmeDayanimi.
						foreach (var s in Sonuclar)
							r |= s is HesapSonuc.EC3TasOrtak || s is HesapSonuc.EC3BurkEgil ? RaporTip.BurkEgil : s is HesapSonuc.BasincDay ? RaporTip.BurkBas
								: s is HesapSonuc.EC3KesmePlastik || s is HesapSonuc.Kesme ? RaporTip.KesmeDayanimi
								: s is HesapSonuc.EC3Egilme || s is HesapSonuc.EgilBurkBasit || s is HesapSonuc.TS648Egilme ? RaporTip.BirlesikEg
								: s is HesapSonuc.BurulKes ? RaporTip.BasitBurulma : s is HesapSonuc.TDY07Enkesit ? RaporTip.ElemanDepremRapor : RaporTip.None;
						// The failed-members list is added whenever Yetersiz is true, including
						// failures that exist only in the stored yetersiz flags.
						if (Yetersiz()) r |= RaporTip.YetersizElLis;
						return r;
					}

					[MethodImpl(MethodImplOptions.NoInlining)]
					internal void DeleteOldDesign() { }

					/// <summary>
					/// Joins each result's ToString with "; ", for example "Kesme: güvenlik
					/// katsayısı 0.8; BasincDay: güvenlik katsayısı 1.25" in Turkish.
					/// </summary>
					[MethodImpl(MethodImplOptions.NoInlining)]
					public override string ToString() => string.Join("; ", Sonuclar);

					[MethodImpl(MethodImplOptions.NoInlining)]
					internal void DosyadanAc() { }

					/// <summary>
					/// The list starts empty, so on a new object Ekle and the finders do not meet a
					/// null list.
					/// </summary>
					[MethodImpl(MethodImplOptions.NoInlining)]
					public SonucYonet() { Sonuclar = new List<HesapSonuc>(); }
				}
				#endregion

				#region Plastics
				#region MAXBASINC-MAXEGILME-MOMENT INTERAKSIYON
				internal class PlastikOzellik
				{
					internal float[] PlasUzakYuzey;
					internal float[] PlasMomMajor;
					internal float[] PlasMomMinor;
					internal float[] VpMajMin;
					internal float LMafAraM2;
					internal float FyUse;

					internal float[] PlasMomMajorYuzey { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }
					internal float[] PlasMomMinorYuzey { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }

					[MethodImpl(MethodImplOptions.NoInlining)]
					protected static void AsignMpVp(Frame StartFrame, Frame EndFrame, bool StartFrameLeftSide, bool EndFrameLeftSide, int MomAxis23, float LAcik, float PlKapKesit, out float MpStart, out float MpEnd, out float Vp)
					{
						MpStart = 0;
						MpEnd = 0;
						Vp = 0;
					}

					[MethodImpl(MethodImplOptions.NoInlining)]
					internal static float Muc_KirisPlasKapas(Frame Frame, bool Basl, int Axis, float fyArt = 0) { return 0; }

					[MethodImpl(MethodImplOptions.NoInlining)]
					internal static float FyKullan(Frame frm) { return 0; }

					[MethodImpl(MethodImplOptions.NoInlining)]
					public PlastikOzellik() { }
				}
				#endregion

				#region Son Sürüm Hesap
				internal class PlastikOzellikYeni : PlastikOzellik
				{
					internal const double IzdTutar = 0.8;
					internal float LMafAraM3;
					internal bool KonsolM2;
					internal bool KonsolM3;
					private Tipler Tip;

					[MethodImpl(MethodImplOptions.NoInlining)]
					private PlastikOzellikYeni(Frame Frm, Tipler Tip, Frame Frm2ForOrtaNd){ }

					internal PlastikOzellikYeni() { }

					[MethodImpl(MethodImplOptions.NoInlining)]
					internal static double SurekliAciklik(Frame StartFrm, bool M2Tutar, byte GidisYon, out bool Konsol, NodeSt FrmNodeToStart = null)
					{
						Konsol = false;
						return 0;
					}

					[MethodImpl(MethodImplOptions.NoInlining)]
					internal static Vec2f DevamFrmIleri(ref Frame StartFrm, ref bool StartFrmLeft2Right, out bool KonsolM2, out bool KonsolM3, NodeSt StrtNode = null)
					{
						KonsolM2 = false;
						KonsolM3 = false;
						return default(Vec2f);
					}

					[MethodImpl(MethodImplOptions.NoInlining)]
					private static int DevamFrmIleri(Frame StaFrm, bool StartFrmLeft2Right, ref bool CheckM2, ref bool CheckM3, ref float LMafAraM2, ref float LMafAraM3, out Frame DevamFrm, ref NodeSt StrtNode)
					{
						DevamFrm = null;
						return 0;
					}

					[MethodImpl(MethodImplOptions.NoInlining)]
					internal static bool KolonTutanTip(Frame Column, Frame tutan) { return true; }

					[MethodImpl(MethodImplOptions.NoInlining)]
					private static int DevamKabul(Frame Frm, Frame frmBag, Vector3d ChkAx1, NodeSt nodeSt) { return 0; }

					[MethodImpl(MethodImplOptions.NoInlining)]
					internal void CiktiOlustur(DocBase dbase) { }

					[MethodImpl(MethodImplOptions.NoInlining)]
					internal static PlastikOzellikYeni PlasOzelGetir(Frame Frm, Tipler Tip, Frame Frm2ForOrtaNd) { return null; }

					/// <summary>
					/// SolUc and SagUc are single bits, and Orta (0x3) equals both of them set
					/// together.
					/// </summary>
					internal enum Tipler : int
					{
						SolUc = 0x1,
						SagUc = 0x2,
						Orta = 0x3
					}
				} 
				#endregion

				#region Eski Hesaplama
				internal class PlastikOzellikEski : PlastikOzellik
				{
					internal float[] PlasUzakEksen;
					internal float[] PlasMomMajorEksen { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }
					internal float[] PlasMomMinorEksen { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }

					internal bool PlastiklesebilirM2 { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

					[MethodImpl(MethodImplOptions.NoInlining)]
					internal PlastikOzellikEski(MapFrame mpframe, float FyUse) { }

					[MethodImpl(MethodImplOptions.NoInlining)]
					internal static float[] WPlasKesit23(SectionContainer Section) { return null; }

					[MethodImpl(MethodImplOptions.NoInlining)]
					private void Reset() { }
				}
				#endregion
				#endregion

				#region TasarımÖneri
				public class TasarimOneri : Savable
				{
					public OneriTip Tip;
					public double[] Params;

					[MethodImpl(MethodImplOptions.NoInlining)]
					internal TasarimOneri(OneriTip Tip, params double[] p) { }

					public enum OneriTip : int
					{
						AraLevAralikArttir,
					}
				}
				#endregion

				#region Exentsions
				/// <summary>
				/// Turkish labels used as they are by DesignOut.Yetersizlik, without going through
				/// Localize. The failure text is therefore Turkish in every language setting.
				/// </summary>
				private static class FailureLabels
				{
					internal static string Tasarlanmadı = "Tasarlanmadı";
					internal static string Kesme = "Kesme";
					internal static string Eğilme = "Eğilme";
					internal static string BasCek = "Basınç veya Çekme";
					internal static string Narinlik = "Narinlik";
					internal static string CokEkBurk = "Çok Eksenli Burkulma";
					internal static string Burulma = "Burulma";
					internal static string Sehim = "Şehim";
					internal static string Kesim = "Kesim";
					internal static string Zemin = "Zemin";
					internal static string Donatı = "Donatı";
					internal static string Kesit = "Kesit";
					internal static string DetayDuzeni = "Detay Düzeni";
					internal static string TDY = "TDY";
					internal static string Petek = "Petek";
					internal static string InceCidar = "İnce Cdar";
					internal static string DepremselTasarim = "Depremsel tasarım";
					internal static string Konst = "Konstrüksiyon";
				} 
				#endregion

				/// <summary>
				/// Each value is a distinct bit, so one value holds all of a member's failures.
				/// None (0) means no failure and is the value Yetersiz compares against.
				/// </summary>
				[Flags]
				public enum FrmYetersizlik : int
				{
					None                   = 0x0,
					Tasarlanmadi           = 0x1,
					KesDay                 = 0x2,  //Kesme 
					EgilDay                = 0x4,  //Eğilme 
					BasCekDay              = 0x8,  //Basınç ve Cekme 
					EksenelNarinlik        = 0x10,
					CokEksenliBurkulma     = 0x20, //ÇEB 
					YanBurulBurk           = 0x40, //Yanal Burulmalı Burkulma(YBB) 
					UzunCokKisa            = 0x80, 
					KesitTipiYanlis        = 0x100, 
					StatikNoktaYok         = 0x200,
					SehimFazla             = 0x400, //Şehim 
					KesikDayanimi          = 0x800,
					BasitBurulma           = 0x1000, //Burulma 
					DetayDuzeni            = 0x2000,
					PetekKiris             = 0x4000,
					InceCidar              = 0x8000,
					ZeminEmnGerYet         = 0x10000,
					DemirAlanYet           = 0x20000,
					RhoMin08FctdFyd        = 0x40000,
					DemirAralikAz          = 0x80000,
					CekmeBasDemFark085     = 0x100000,
					CekmeDonMaxAlanOran    = 0x200000,
					GovdeAlMinYetersiz     = 0x400000,
					BasincDonOranYetersiz  = 0x800000,
					MesCekDemAcikDevam     = 0x1000000,
					SiklBolgEtrAraligiFazla     = 0x2000000,
					VrMaxGecildi           = 0x4000000,
					VrKucukVd              = 0x8000000,
					CiftEtriyeIcinAciklikDemirSayisiAz = 0x10000000,
					DepremselTasarim = 0x20000000,
				}
			}
			#endregion

			#region Malzemelere göre Ayrıldı
			#region Çelik
			/// <summary>
			/// Output made by GenerateDesVar for steel members. ToSteel and MapFrame.outputS cast
			/// to it.
			/// </summary>
			public class DesignOutS : DesignOut
			{
				internal DesignOutS(MapFrame mframe, OptimData odat) : base(mframe, odat) { }
				[MethodImpl(MethodImplOptions.NoInlining)]
				public static float KesitOner(MapFrame mframe, SectionContainer SectUse) { return 0; }
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal override void ClearAfterDesign() { }
			}
			#endregion

			#region Beton
			/// <summary>
			/// Output made by GenerateDesVar for every non-steel member. Once demata, the bar
			/// layout, is set, the member counts as designed and the column or beam bar factor
			/// joins GuvenlikKatsMek.
			/// </summary>
			public class DesignOutC : DesignOut
			{
				internal DesignOutC(MapFrame mframe, OptimData odat) : base(mframe, odat) { }
				public DemirAtama demata;

				#region Hatalar
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal void YetersizAta(FrmYetersizlik yet, bool Ekle, bool Kolon) { }
				#endregion

				[MethodImpl(MethodImplOptions.NoInlining)]
				internal override void ClearAfterDesign() { }
			}
			#endregion

			#region moment
			public static class YonetmelikYardim
			{
				#region TDY07
				[MethodImpl(MethodImplOptions.NoInlining)]
				public static Vec2f TDY07AlfIArtir(MapFrame mframe) { return default(Vec2f); } 
				#endregion
			}
			#endregion
			#endregion

			#region Assambly
			/// <summary>
			/// One structural frame's stretch within a member, running from NodeA to NodeB, with
			/// its loaded analysis results in LoadRes for AllResults to collect. Length reads the
			/// static desmap rather than the owning map, so it throws while desmap or its Yapi is
			/// null. For example, 300 model units with LengthScale 0.01 give 3.
			/// </summary>
			public class Assambly : Savable
			{
				[NonSerialized]
				public Frame Frame;
				internal List<ResultPnt> LoadRes;
				private int SaveFrmDesignNo;
				private int SaveStartNodeSt;
				private int SaveEndNodeSt;
				public byte EndZone;
				public bool Ters { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
				public NodeSt TopNode  { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }
				public NodeSt BottomNode  { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }
				/// <summary>
				/// The nodes the piece runs between.
				/// </summary>
				[NonSerialized]
				internal NodeSt NodeA, NodeB;

				/// <summary>
				/// Stores the frame and its two nodes. The owning member's list is filled by
				/// MapFrame.Add2End, not here.
				/// </summary>
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal Assambly(MapFrame mpfrm, Frame Frame, NodeSt NodeA, NodeSt NodeB)
				{
					this.Frame = Frame;
					this.NodeA = NodeA;
					this.NodeB = NodeB;
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				public double[] StartEndNodeDistToStartGP() { return null; }

				[MethodImpl(MethodImplOptions.NoInlining)]
				protected override void OnSaving() { }

				[MethodImpl(MethodImplOptions.NoInlining)]
				protected override void ObjectCreated() { }

				[MethodImpl(MethodImplOptions.NoInlining)]
				public Tesir CombSon(int point, CombEk cmb) { return null; }

				[MethodImpl(MethodImplOptions.NoInlining)]
				public bool Kapsar(double uzak) { return true; }
				/// <summary>
				/// The piece's length in m (the model's by the structure's LengthScale).
				/// </summary>
				public double Length { [MethodImpl(MethodImplOptions.NoInlining)] get => Frame.Length * desmap.Yapi.LengthScale; }

				[MethodImpl(MethodImplOptions.NoInlining)]
				public override string ToString() { return null; }

				[MethodImpl(MethodImplOptions.NoInlining)]
				internal double AssmStartToStaFrameLoc(double LocOnStaFrame) { return 0; }
			}
			#endregion

			#region OverWrites
			/// <summary>
			/// User values that replace computed ones. LCrXa and LCrYa take effect in LCrDesign
			/// only when greater than 0, so 0 means the member's length is used.
			/// </summary>
			public class OverWrites : Savable
			{
				public double LCrXa;
				public double LCrYa;
				public TS648 TS648Override;
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal void CopyPropTo(OverWrites Target) { }

				[MethodImpl(MethodImplOptions.NoInlining)]
				public OverWrites() { }

				#region TS648
				public class TS648 : Savable
				{
					[MethodImpl(MethodImplOptions.NoInlining)]
					internal void CopyPropTo(TS648 Target) { }

					[MethodImpl(MethodImplOptions.NoInlining)]
					public TS648() { }
				}
				#endregion
			}
			#endregion

			#region Mesnet Noktaları
			public class TekilNokta
			{
				public double LOnStaFrm;
				public double LOnStaFrmRel;
				public double LOnMapFrm;
				public Assambly Assm;
				public double[] AssmOnStaFrm;
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal TekilNokta(double LOnStaFrm, double LOnStaFrmRel, double LOnMapFrm, Assambly assm, double[] AssmOnStaFrm) { }
			}
			#endregion

			#region LSerbHesap
			internal class LSerbHesap
			{
				internal class FeNodeEml
				{
					internal FrameFE frm;

					[MethodImpl(MethodImplOptions.NoInlining)]
					internal FeNodeEml(NodeFE node, FrameFE frm) { }
					[MethodImpl(MethodImplOptions.NoInlining)]
					public override string ToString() { return null; }
				}

				private class ParcaFe
				{
					internal FrameFE fe;
					internal ParcaFe Nxt;

					[MethodImpl(MethodImplOptions.NoInlining)]
					public ParcaFe(FrameFE item, ref Vector3d Ax1) { }

					[MethodImpl(MethodImplOptions.NoInlining)]
					internal static ParcaFe[] ParcaHazirla(List<MapBurkulma.Sirali> SurekliMap, Frame stafrm) { return null; }

					[MethodImpl(MethodImplOptions.NoInlining)]
					internal bool SurekliBitis(int BasSon, bool CheckNxtFrm, ref int ChkMes, ref double AMin, ref Vector3d TutDir, ref double HerYonAlTut, ref double HerYonAlTutKol, Frame stafrm) { return true; }
				}

				private class Alternatif
				{
					internal bool Konsol;
					internal ParcaFe[] FeParcalar;
					internal List<int> ParNo;
					internal ParcaFe First;
					internal ParcaFe Last;

					[MethodImpl(MethodImplOptions.NoInlining)]
					internal Alternatif(List<int> Ic, ParcaFe[] SurekliFE, ref double LSurekliFEtop) { }

					[MethodImpl(MethodImplOptions.NoInlining)]
					private static bool TutanKabul(NodeFE node, FrameFE frm) { return true; }
				}
				internal double LCrBurulma;
				private const double KonsolSerbCarp = 2;
				[MethodImpl(MethodImplOptions.NoInlining)]
				internal LSerbHesap(MapFrame MpFrm, bool RetAxis) { }

				internal List<List<FeNodeEml>> Ax2SysALL;
				internal List<List<FeNodeEml>> Ax3SysALL;
				internal MapFrame MpFrm;
			}
			#endregion

			public enum MaterialDesign : int
			{
				Unknown = 0,
				Steel = 1,
				Concrete = 2
			}
		}
		#endregion

		#region MapFloor
		public class MapFloor : Savable, IShowRes
		{
			public FloorOut Sonuc;

			[NonSerialized]
			public List<Floor> Floors;

			internal List<TasiyiciOzellik> Tasiyici;

			/// <summary>
			/// Sets the range of the exported values to start at 0. The upper limit depends on the
			/// first carrier, so Tasiyici must hold an entry whose frame has a DesingTyper.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void ShowRes(DocBase dbase)
			{
				// The default upper limit is the carrier length rounded to 3 decimals plus 0.02.
				// For example, Len 2.34567 gives 2.346 + 0.02 = 2.366.
				double limt = 0.02 + Math.Round(this.Tasiyici[0].Len, 3);
				// A concrete column is tested by equality on the whole design type and gets 0.8.
				// The beam test checks either bit, so a type carrying AnaKiriş or AraKiriş
				// together with other bits still gets 1.5.
				if (this.Tasiyici[0].Frame.DesingTyper.DesingType == FrameDesignType.ConcreteColumn) limt = 0.8;
				else if ((this.Tasiyici[0].Frame.DesingTyper.DesingType & (FrameDesignType.AnaKiriş | FrameDesignType.AraKiriş)) != 0) limt = 1.5;
				dbase.ExpProp.MinMax = new Vec2(0, limt);
			}

			public double DosemeNorDerinlik; 
			internal static double DosemeBuyut = 0.2;
			/// <summary>
			/// KirisBuyut is derived at type initialization from DosemeBuyut, which must stay
			/// declared above it: 0.2 + 0.1 = 0.3. A later change to DosemeBuyut does not carry
			/// over to it.
			/// </summary>
			internal static double KirisBuyut = DosemeBuyut + 0.1;
			public double DosemeM2yuk { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			private bool OzellikAyni(MapFloor dgr) { return true; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void OzellikKopya(MapFloor HedefDoseme) { }

			#region Doseme Map
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static List<MapFloor> GenerateMapFloors(Structure yapi) { return null; }
			#endregion

			#region Savable
			private int[] SaveDesNo;

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override void OnSaving() { }

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override void ObjectSaved() { }

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override void CreateInnerdata() { }
			#endregion

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string ToString() { return null; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			public MapFloor() { }

			#region Sonuc
			public class FloorOut : Savable
			{
				/// <summary>
				/// The values are distinct bits, even though the enum has no Flags attribute, so
				/// Yet can still hold several of them combined with |.
				/// </summary>
				public enum Yetersizlikler : int
				{
					None = 0,
					BilinmeyenSekil = 0x1,
					SablonDisi = 0x2,
					MalzBilYok = 0x4,
					KesitYetersiz = 0x8,
				}
				public Yetersizlikler Yet;
				#region Sonuc
				public float MesMom1m;
				public float AcikMom1m;
				public float MesKap1m;
				public float AcikKap1m;
				public float GuvenKats;
				#endregion
				#region Detay
				public float HasirAra;
				public float HasirCap;
				#endregion

				public string YerS { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }
				[MethodImpl(MethodImplOptions.NoInlining)]
				public static List<string> Aciklama(Yetersizlikler hepsi) { return null; }

				[MethodImpl(MethodImplOptions.NoInlining)]
				public FloorOut() { }
			}
			#endregion

			#region MapFloorTasiyiciSınıfı
			internal class TasiyiciOzellik : Savable
			{
				[NonSerialized]
				internal Frame Frame;
				internal double Len;
				private int SaveFrameID;

				[MethodImpl(MethodImplOptions.NoInlining)]
				protected override void OnSaving() { }

				[MethodImpl(MethodImplOptions.NoInlining)]
				protected override void ObjectCreated() { }

				[MethodImpl(MethodImplOptions.NoInlining)]
				public override string ToString() { return null; }

				[MethodImpl(MethodImplOptions.NoInlining)]
				public TasiyiciOzellik() { }
			}
			#endregion
		}
		#endregion

		#region MapFoundation
		public abstract class MapFoundation : Savable
		{
			/// <summary>
			/// Distinct bits, so a foundation can carry several faults in one Hata value; Yok (0)
			/// means none.
			/// </summary>
			[Flags]
			public enum Hatalar : int
			{
				Yok = 0x0,
				ZemGuv = 0x1,
				BAHesap = 0x2,
				Zimba = 0x4,
				ZimHesKr = 0x8,
				KolonYok = 0x10,
				SonluEleman = 0x20,
			}

			#region DPTEST
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static void TemelHesapRapor(DocBase dbase) { }
			#endregion
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual List<string> TabloCikti(Conn.ConnectionGeneral.CiktiTip Flag, Table tab) { return null; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected MapFoundation() { }
		}
		#endregion

		#region MapSingleFoundation
		public class MapSingleFoundation : MapFoundation, IShowRes
		{
			public class TekTemSonuc : Savable
			{
				public Hatalar Hata;

				public double GuvenlikKats { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; }

				[MethodImpl(MethodImplOptions.NoInlining)]
				internal static bool ZeminYeterli(double SigMax) { return true; }

				[MethodImpl(MethodImplOptions.NoInlining)]
				public TekTemSonuc() { }
			}

			private class IntegrParca
			{
				internal double Yer;
				internal double Alan;
				internal double Kuvvet;

				[MethodImpl(MethodImplOptions.NoInlining)]
				internal IntegrParca(double Yer, double Alan) { }
			}

			[NonSerialized]
			public FoundationSingle StaFnd;

			public TekTemSonuc Sonuc;

			public Byte[] BAKomb;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public MapSingleFoundation(FoundationSingle StaFnd) { }

			#region Boyutlandirma
			private double Up;
			private int ZimKombNo;
			#endregion

			#region Donatı
			private double[] TasMomALT;
			private double[] GerDemAlALT;

			private double[] TasMomUST;
			private double[] GerDemAlUST;

			private int SaveFndId;

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override void OnSaving() { }

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override void ObjectCreated() { }

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void AssignBarsToYapi() { }
			#endregion

			#region Arayüz
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void ShowRes(DocBase dbase) { }
			#endregion

			#region DESIGN
			#region Eşlenik Zımba Alanı 
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static List<List<List<Vector2d>>> KolonIzdBul(IList<Frame> Columns, Vector3d VUp, Vector3d CenterPoint, Vector3d FoundationV1, Vector3d FoundationV2, ref List<Vector2d> KolAgMer) { return null; }
			#endregion

			#region Kontrol
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void RunChecks(DocBase dbase) { }

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override List<string> TabloCikti(Conn.ConnectionGeneral.CiktiTip Flag, Table tab) { return null; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			private Vec2 EkrDn(double XOrj, double YOrj, double ZOrj, Vec2[] VecXYZ, double YAzalt) { return default(Vec2); }
			#endregion

			#region Depremsel
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void DepremZemGuvArtUyar(DocBase dbase) { }
			#endregion
			#endregion
		}
		#endregion

		#region MapDiaph
		public class MapDiaph : Savable
		{
			internal static bool EksikDugumKabul = true;
			public const byte MaxDyfSa = 254;

			/// <summary>
			/// Bodrum and UstKat are bits that may be set together. Normal is 0, so
			/// DyfTip.HasFlag(Normal) is true for every value, and Normal can only be recognised by
			/// equality.
			/// </summary>
			[Flags]
			public enum DiyaframTip : int
			{
				Normal = 0x0,
				Bodrum = 0x1,
				UstKat = 0x2,
			}
			public DiyaframTip DyfTip;
			public SeisDes seisdes;
			[NonSerialized]
			public Story diaSTA;
			public List<MapFrame.Assambly> AltKolonUstAssm;
			public List<MapDiaph> UstDiyaf;
			public List<MapDiaph> AltDiyaf;
			public bool SwayPrevX;
			public bool SwayPrevY;
			public byte SwayPrevUSER;
			[NonSerialized]
			private double mass;
			private int SaveDiaID;
			private int[] KarsilastirID;
			private int[] StoryNodesID;

			public string DyfTipSTR { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }
			public bool VALIDUstAltKars { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }
			public double TotalMass { [MethodImpl(MethodImplOptions.NoInlining)] get => 0; }

			#region IntegrControl
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal MapDiaph(Story diaSTA, MainData.Codes code) { }

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void AltNodeAta(MapDiaph[] Diaphs) { }

			[MethodImpl(MethodImplOptions.NoInlining)]
			private static double HHedefBul(List<double> HAll, float HdiaMain, double NodeZ, double ZMinStructure) { return 0; }
			#endregion

			#region Savebale
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override void OnSaving() { }

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override void ObjectCreated() { }

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override void ObjectSaved() { }
			#endregion

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string ToString() { return null; }

			public abstract class SeisDes : Savable
			{
				public TDY07Des ToTDY { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }

				public EC8Des ToEC8 { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }

				public static bool CheckBuildingIrregularities { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

				[MethodImpl(MethodImplOptions.NoInlining)]
				protected SeisDes() { }
			}

			public class TDY07Des : SeisDes
			{
				public class TDY219 : Savable
				{
					public double[] UpperDisplacements;
					public double[] LowerDisplacements;
					public double[] DELTA;
					public double[] delta;
					public double[] delta_h;
					public double[] StoryHeights;
					public int[] WorstUstNodeDesNo;
					public int[] WorstAltNodeDesNo;
					[MethodImpl(MethodImplOptions.NoInlining)]
					public static Frame OlumsuzElm(NodeSt[] AllNodes, int NodeDesNo) { return null; }

					[MethodImpl(MethodImplOptions.NoInlining)]
					public TDY219() { }
				}
				public class TDYA1 : Savable
				{
					public double[] BendingIndices;
					public double[] Di2To10;
					public double NewExcess;

					[MethodImpl(MethodImplOptions.NoInlining)]
					public TDYA1() { }
				}
				public class TDYB2 : Savable
				{
					public double[] AverageDeltaHeight;
					public double[] UpperNki;
					public double[] LowerNki;

					[MethodImpl(MethodImplOptions.NoInlining)]
					public TDYB2() { }
				}
				public class TDY220 : Savable
				{
					public double Topw;
					public double[] StoryShears;
					public double[] Kont220;

					[MethodImpl(MethodImplOptions.NoInlining)]
					public TDY220() { }
				}

				#region Bölümler
				public TDY219 IkiOndokuz;
				public TDY220 IkiYirmi;
				public TDYA1 A1Duzen;
				public TDYB2 B2Duzen;
				#endregion

				[MethodImpl(MethodImplOptions.NoInlining)]
				public TDY07Des() { }
			}
			public class EC8Des : SeisDes
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				public EC8Des() { }
			}
		}
		#endregion
	}
}
