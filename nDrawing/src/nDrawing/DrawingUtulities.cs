using Genel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Text;

namespace nDrawing
{
	/// <summary>
	/// Çizim araçlarını içeren sınıftır
	/// </summary>
	public static class DrawingUtulities
	{ // nDrawing.DrawingUtulities

		/// <summary>
		/// Per-thread holder that pairs a Graphics object with its device context handle, so one
		/// thread never touches another thread's GDI objects.
		/// </summary>
		private class GrphUseHolder{ // nDrawing.DrawingUtulities.GrphUseHolder
			#region GrphUseHolder.Static realated to Class

			/// <summary>
			/// Marked ThreadStatic, so each thread sees its own holder and the field starts out
			/// null on every thread. An initializer here would run only once, on one thread, so the
			/// instance is created lazily through GrphUse instead.
			/// </summary>
			[ThreadStatic] internal static GrphUseHolder ghuhdc;
			#endregion GrphUseHolder.Static realated to Class

			#region GrphUseHolder Dynamic Data realated to instance

			[NonSerialized] System.Drawing.Graphics Grahics;
			/// <summary>
			/// Raw device context handle. It belongs to the Graphics object held by the same holder
			/// and is only meaningful on the thread that owns it.
			/// </summary>
			internal IntPtr HDC;

			#endregion GrphUseHolder Dynamic Data realated to instance

			#region GrphUseHolder.Static Readonly Properties

			/// <summary>
			/// TLS wrapper
			/// </summary>
			static GrphUseHolder GrphUse =>
				ghuhdc ??= new GrphUseHolder();
			#endregion GrphUseHolder.Static Readonly Properties

			#region GrphUseHolder.Constructor(s)

			internal GrphUseHolder()
			{
			}
			#endregion GrphUseHolder.Constructor(s)

			#region GrphUseHolder.MeasureTextInternal()

			internal static Vec2f MeasureTextInternal(ref TextStyle.LOGFONT logFont, ref String text, ref float sizeX,ref float sizeY,ref byte mode){ // nDrawing.DrawingUtulities.GrphUseHolder
					return new Vec2f();
			} // nDrawing.DrawingUtulities.GrphUseHolder.MeasureTextInternal()
			#endregion GrphUseHolder.MeasureTextInternal()
		}

		#region DrawingUtulities : Static Data Fields
		/// <summary>
		/// Unicode code point U+2075, superscript five. It lies outside the surrogate range, so
		/// Char.ConvertFromUtf32 accepts it and returns a single-char string.
		/// </summary>
		internal const Int32 utf32_Ust_5 = 0x2075; // '⁵'
		
		#region DrawingUtulities : Static Readonly Fields

		/// <summary>
		///üst duran 5 "⁵" 
		/// </summary>
		public static String Ust_5;

		#endregion 
		#endregion DrawingUtulities : Static Data Fields
		#region DrawingUtulities : Static Constructor
		/// <summary>
		/// Runs once, before the first access to any static member of the class, so Ust_5 is
		/// already filled in when a caller reads it.
		/// </summary>
		static DrawingUtulities(){
			// Ust_5 is a public, writable static, so any caller can overwrite it after this point.
			// Code that needs the superscript five can rebuild it from utf32_Ust_5.
			Ust_5 = Char.ConvertFromUtf32(utf32_Ust_5);

		}
		#endregion

		#region DrawingUtulities.MeasureText(TextStyle.LOGFONT, string, float, float, byte)
		internal static Vec2f MeasureText(TextStyle.LOGFONT logFont, string text, float sizeX, float sizeY, byte mode){ // nDrawing.DrawingUtulities
				return new Vec2f();
		} // nDrawing.DrawingUtulities.MeasureText(TextStyle.LOGFONT, string, float, float, byte)
		#endregion DrawingUtulities.MeasureText(TextStyle.LOGFONT, string, float, float, byte)
		
		#region DrawingUtulities.DrawingByte2Col(byte)
		/// <summary>
		/// Veriyi renge çevirir.
		/// Bu da geçici bir çözümdür.
		/// </summary>
		/// <param name="col"></param>
		/// <returns>Renk</returns>
		public static System.Drawing.Color DrawingByte2Col(byte col){ // nDrawing.DrawingUtulities
				return new Color();
		} // nDrawing.DrawingUtulities.DrawingByte2Col(byte)
		#endregion DrawingUtulities.DrawingByte2Col(byte)

		#region DrawingUtulities YaziTers(double), YaziTers(Vec2), YaziRotationAyar(Text, Vec2), AngleCorrect(ref double)
		/// <summary>
		/// Açı (derece cinsinden verilir) ters ise true döner<br/>
		/// metin yazısının yönü 90-270 derece arasında ise ters kabul edilmiş olur
		/// </summary>
		/// <param name="AngleInRad">metin açısı</param>
		/// <returns></returns>
		public static bool YaziTers(double AngleInRad){ // nDrawing.DrawingUtulities
				return true;
		} // nDrawing.DrawingUtulities.YaziTers(double)

		/// <summary>
		/// Açı (derece cinsinden verilir) ters ise true döner
		/// </summary>
		/// <param name="YaziYonNorm"></param>
		/// <returns></returns>
		public static bool YaziTers(Vec2 YaziYonNorm){ // nDrawing.DrawingUtulities
				return true;
		} // nDrawing.DrawingUtulities.YaziTers(Vec2)

		/// <summary>
		/// Text Yazı yönünü ayarlar
		/// </summary>
		/// <param name="text"></param>
		/// <param name="YaziYonNorm"></param>
		public static void YaziRotationAyar(Text text, Vec2 YaziYonNorm){ // nDrawing.DrawingUtulities
		} // nDrawing.DrawingUtulities.YaziRotationAyar(Text, Vec2)

		/// <summary>
		/// Açı bilgisini ayarlar<br/>  
		/// derecelerini ayarlar<br/>
		/// Text'e göre ekranın sağına ve üstüne göre ayarlar
		/// </summary>
		/// <param name="AngleInRad"></param>
		public static void AngleCorrect(ref double AngleInRad){ // nDrawing.DrawingUtulities
		} // nDrawing.DrawingUtulities.AngleCorrect(ref double)
		#endregion DrawingUtulities YaziTers(double), YaziTers(Vec2), YaziRotationAyar(Text, Vec2), AngleCorrect(ref double)

		#region DrawingUtulities : Boundary Oluşturma
		/// <summary>
		/// Boundary ler;<br/>
		/// 0 arttır -<br/>
		/// 1 No artır - <br/>
		/// 2 No azalt -
		/// </summary>
		/// <param name="NewBoundStartEntity"></param>
		/// <param name="Yon"></param>
		/// <param name="ara"></param>
		/// <param name="draw"></param>
		/// <returns></returns>
		public static Vec2[] BoundKaydir(int NewBoundStartEntity, int Yon, double ara, DrawingBase draw){ // nDrawing.DrawingUtulities
					return null;
		} // nDrawing.DrawingUtulities.BoundKaydir(int, int, double, DrawingBase)

		/// <summary>
		/// The skip entity lets a caller test a moved box against everything except the entity that
		/// owns it.
		/// </summary>
		public static bool BoundIntersect(DrawingBase dbase, Vec2[] Bounds, Entity skip){
			return true;
		}
		
		/// <summary>
		/// Verilen noktalar dizisine göre boundary oluşturur
		/// </summary>
		/// <param name="Points"></param>
		/// <returns></returns>
		public static Vec2[] Bound2(IList<Vec2> Points){
				return null;
		}

		/// <summary>
		/// Bir `Bound` in `Bound` değerini kontrol eder.
		/// </summary>
		/// <param name="BoundOut">Dıştaki `Bound` - büyük sınır</param>
		/// <param name="BoundIn">İçteki `Bound` - küçük sınır</param>
		/// <returns>İçteki Bound, Dıştaki Bound`dan küçükse true, değilse false değeri döner.</returns>
		public static bool BoundInBound(Vec2[] BoundOut, Vec2[] BoundIn){ // nDrawing.DrawingUtulities
				return true;
		} // nDrawing.DrawingUtulities.BoundInBound(Vec2[], Vec2[])

		public static void BoundAdd(Vec2[] BoundAllEntities, Vec2[] BoundOneEntity ){ // nDrawing.DrawingUtulities
		} // nDrawing.DrawingUtulities.BoundAdd(Vec2[], Vec2[])

		public static void BoundAdd(Vec2[] BoundAllEntities, Vec2 OneEntityPoint ){ // nDrawing.DrawingUtulities
		} // nDrawing.DrawingUtulities.BoundAdd(Vec2[], Vec2)

		/// <summary>
		/// Mixed precision: the box is float while the point is double, so the point loses
		/// precision when it is added.
		/// </summary>
		public static void BoundAdd(Vec2f[] BoundAllEntities, Vec2 OneEntityPoint ){ // nDrawing.DrawingUtulities
		} // nDrawing.DrawingUtulities.BoundAdd(Vec2f[], Vec2)

		/// <summary>
		/// params array of coordinates. A call with no values passes an empty array, not null.
		/// </summary>
		public static void BoundAdd(Vec2[] BoundAllEntities, params double[] XY){ // nDrawing.DrawingUtulities
		} // nDrawing.DrawingUtulities.BoundAdd(Vec2[], params double[])

		public static void BoundAdd(Vec2[] BoundAllEntities, double EntX, double EntY){ // nDrawing.DrawingUtulities
		} // nDrawing.DrawingUtulities.BoundAdd(Vec2[], double, double)

		public static void BoundAdd(Vec2f[] BoundAllEntities, float EntX, float EntY){ // nDrawing.DrawingUtulities
		} // nDrawing.DrawingUtulities.BoundAdd(Vec2f[], float, float)

		/// <summary>
		/// Dizinin ilk elemanını 3/4.cü nokta olarak kullanmak üzere<br/>
		/// 4 noktaklı bir dizi yaratır.<br/>
		/// Eğer Null gönderirseniz, yine null döner
		/// </summary>
		/// <param name="Bound2"></param>
		/// <returns></returns>
		public static Vec2[] Bound4(Vec2[] Bound2){ // nDrawing.DrawingUtulities
				return null;
		} // nDrawing.DrawingUtulities.Bound4(Vec2[])

		/// <summary>
		/// Takes a List rather than an IList, unlike the Vec2 overload, so it cannot be called with
		/// arrays or other collections.
		/// </summary>
		public static Vec2[] Bound2(List<Entity> Entities){ // nDrawing.DrawingUtulities
				return null;
		} // nDrawing.DrawingUtulities.Bound2(List<Entity>)

		/// <summary>
		/// StartFrom is an index into Entities. Values outside 0..Count-1 fall outside the list.
		/// </summary>
		public static Vec2[] Bound2(List<Entity> Entities, int StartFrom){ // nDrawing.DrawingUtulities
				return null;
		} // nDrawing.DrawingUtulities.Bound2(List<Entity>, int)

		/// <summary>
		/// birden fazla textin bound kaydırmalarını önler <br/>
		/// Bound2 den gelenlere de birlikte bakar<br/>
		/// Kayıt etmeye başlar - 0<br/>
		/// Buldu ve kaydetti . +size - 1<br/>
		/// Buldu ve kaydedemedi - (-size)<br/>
		/// Bound Kaydırdı - (-(size-1))
		/// </summary>
		/// <param name="Exists">List boş olamaz</param>
		/// <param name="New"></param>
		/// <param name="Yon">
		/// 0x00 True Text ler vard ama New Textin dışında kaldı, yeni textin koordinatlarını değiştir <br/>
		/// 0x88 True ama System out exception fırlatıyor, Koordinatlarına hata ekle denmiş <br/>
		/// 0xAA True ve "Yazıyorum Burayı" <br/>
		/// 0xFF Boundlar intersect değildir.
		/// </param>
		/// <returns></returns>
		public static double BoundFreeLocate(IList<Vec2[]> Exists, Vec2[] New, int Yon){ // nDrawing.DrawingUtulities
			return 0;
		} // nDrawing.DrawingUtulities.BoundFreeLocate(IList<Vec2[]>, Vec2[], int)

		/// <summary>
		/// CrossingSelectionOK selects the rule used: when true, a line that only crosses
		/// SelectRectangle may count; when false, it must lie inside.
		/// </summary>
		public static bool LineSelect(Vec2 StrPnt, Vec2 EndPnt, bool CrossingSelectionOK, Vec2[] SelectRectangle){ // nDrawing.DrawingUtulities
				return true;
		} // nDrawing.DrawingUtulities.LineSelect(Vec2, Vec2, bool, Vec2[])
		#endregion DrawingUtulities : Boundary Oluşturma

		#region DrawingUtulities CheckSequelDimTexts(IList<Dimension>)
		/// <summary>
		/// Üst üste geçen .Text i olan .Dimension nesnelerini <br/>
		/// ayırır.
		/// <br/>
		/// değişiklik olursa 0x01<br/>
		/// sayı tuttuğu halde null null dönerse 0x80 <br/>
		/// değişiklikte null null döndürürse 0x81
		/// </summary>
		/// <param name="check"></param>
		public static byte CheckSequelDimTexts(IList<Dimension> check){ // nDrawing.DrawingUtulities
			return 0;
		} // nDrawing.DrawingUtulities.CheckSequelDimTexts(IList<Dimension>)
		#endregion DrawingUtulities CheckSequelDimTexts(IList<Dimension>)
		#region DrawingUtulities.MultiProp

		/// <summary>
		/// Çoklu nesne özellikleri
		/// </summary>
		[Serializable]
		public class MultiProp{ // nDrawing.DrawingUtulities.MultiProp

			#region MultiProp.Public Data Fields

			public AllEntityCollections dbase;
			/// <summary>
			/// Every instance field of this Serializable class is serialized along with it. A
			/// Layer, TextStyle, DimStyle, Linetype or XProperty value stored here must itself be
			/// serializable, or serializing a MultiProp fails.
			/// </summary>
			public Layer lay;
			/// <summary>
			/// Kendisine ait olan text özellikleri
			/// </summary>
			public TextStyle txstyl;
			/// <summary>
			/// Kendisine ait olan dim özellikleri
			/// </summary>
			public DimStyle dimst;
			/// <summary>
			/// pixel bazında
			/// <br/>
			/// Static deger<br/>
			/// -1000 yok
			/// </summary>
			static float TxtHghtOverride0;
			/// <summary>
			/// Yazı büyüklüğü<br/>
			/// Spesifik bir yazı özelliği isteniyorsa kullanılır
			/// </summary>
			public float TxtHghtOverride;
			/// <summary>
			/// Çizgi tipi
			/// </summary>
			public Linetype LnType;
			/// <summary>
			/// Çoklu değiştirme olayı yapıldı
			/// </summary>
			bool LnTypeChanged;
			/// <summary>
			/// default color = -1000
			/// </summary>
			static int Color0;
			/// <summary>
			/// Instance value. Unlike Color0 it starts at 0 by C# default, not at the -1000
			/// sentinel, unless a constructor assigns it. A comparison against Color0 only means
			/// "not set" once -1000 has been stored here.
			/// </summary>
			public int Color;
			static int LineWidth0;
			/// <summary>
			/// Starts at 0 by C# default, not at the LineWidth0 sentinel, unless a constructor
			/// assigns it.
			/// </summary>
			public int LineWidth;
			static float LineTypeScale0;
			/// <summary>
			/// Starts at 0 by C# default, not at the LineTypeScale0 sentinel, unless a constructor
			/// assigns it.
			/// </summary>
			public float LineTypeScale;
			/// <summary>
			/// isteğe bağlı property
			/// </summary>
			public Object XProperty;
			/// <summary>
			/// Public scratch value that travels with the instance. Nothing shown here reads it.
			/// </summary>
			public float tagF;
			#endregion MultiProp.Public Data Fields

			#region MultiProp.Public Properties

			/// <summary>
			/// Read-only, and computed on each access rather than stored, so it carries no cached
			/// state between reads.
			/// </summary>
			public float TextDrawingHeight{ // nDrawing.DrawingUtulities.MultiProp
				get {
							return 0;
				}
			} // nDrawing.DrawingUtulities.MultiProp.TextDrawingHeight
			#endregion MultiProp.Public Properties

			#region MultiProp.Constructor(s)

			/// <summary>
			/// The -1000 values below are "not set" sentinels. An actual setting of -1000 cannot be
			/// told apart from "not set", so callers must never use -1000 as a real height, colour,
			/// width or scale.
			/// </summary>
			static MultiProp(){
				TxtHghtOverride0 = -1000f;
				Color0 = -1000;
				LineWidth0 = -1000;
				LineTypeScale0 = -1000f;
			}

			/// <summary>
			/// Öntanımlı değerler<br/>
			/// Sadece Layer verilebilir
			/// </summary>
			/// <param name="db"></param>
			/// <param name="l"></param>
			public MultiProp(AllEntityCollections db, Layer l){ // nDrawing.DrawingUtulities.MultiProp
			} // nDrawing.DrawingUtulities.MultiProp.MultiProp(AllEntityCollections, Layer)

			/// <summary>
			/// Each overload fixes one combination of layer and styles. A new style parameter needs
			/// its own overload, since there are no optional parameters.
			/// </summary>
			public MultiProp(AllEntityCollections db,  Layer l, Linetype lt){ 
			} // nDrawing.DrawingUtulities.MultiProp.MultiProp(AllEntityCollections, Layer, Linetype)

			public MultiProp(AllEntityCollections db, Layer l, TextStyle t){ 
			} // nDrawing.DrawingUtulities.MultiProp.MultiProp(AllEntityCollections, Layer, TextStyle)

			public MultiProp(AllEntityCollections db, Layer l, DimStyle d){ 
			} // nDrawing.DrawingUtulities.MultiProp.MultiProp(AllEntityCollections, Layer, DimStyle)

			public MultiProp(AllEntityCollections db, Layer l, TextStyle t, DimStyle d){ 
			} // nDrawing.DrawingUtulities.MultiProp.MultiProp(AllEntityCollections, Layer, TextStyle, DimStyle)

			public MultiProp(AllEntityCollections db, Layer l, TextStyle t, float th, DimStyle d){ 
			} // nDrawing.DrawingUtulities.MultiProp.MultiProp(AllEntityCollections, Layer, TextStyle, float, DimStyle)

			/// <summary>
			/// Only this overload takes a colour, as a DrawinColors value, while the Color field
			/// itself is an int.
			/// </summary>
			public MultiProp(AllEntityCollections db, Layer l, Genel.Tools2D.DrawinColors c, Linetype lt, TextStyle t, float th, DimStyle d){ 
			} // nDrawing.DrawingUtulities.MultiProp.MultiProp(AllEntityCollections, Layer, DrawinColors, Linetype, TextStyle, float, DimStyle)

			#endregion MultiProp.Constructor(s)

			#region MultiProp.AddDimRot(Vec2, Vec2, Vec2, double)

			/// <summary>
			/// vertical or horizontal (autmatically); as distance
			/// </summary>
			/// <param name="DefPoint1">Oran Çatım başlama nokta</param>
			/// <param name="DefPoint2">Oran Çatım bitiş noktası</param>
			/// <param name="LinePosition">Oran eklenecek nokta</param>
			/// <param name="RotInRad">Döndürme radyanı</param>
			/// <returns></returns>
			public Dimension AddDimRot(Vec2 DefPoint1, Vec2 DefPoint2, Vec2 LinePosition, double RotInRad){ // nDrawing.DrawingUtulities.MultiProp
					return null;
			} // nDrawing.DrawingUtulities.MultiProp.AddDimRot(Vec2, Vec2, Vec2, double)
			#endregion MultiProp.AddDimRot(Vec2, Vec2, Vec2, double)

			#region MultiProp.AddDimRot(Vec2, Vec2, double)

			/// <summary>
			/// horizontal
			/// </summary>
			/// <param name="DefPoint1"></param>
			/// <param name="DefPoint2"></param>
			/// <param name="LinePosHorDist"></param>
			/// <returns></returns>
			public Dimension AddDimRot(Vec2 DefPoint1, Vec2 DefPoint2, double LinePosHorDist){ // nDrawing.DrawingUtulities.MultiProp
					return null;
			} // nDrawing.DrawingUtulities.MultiProp.AddDimRot(Vec2, Vec2, double)
			#endregion MultiProp.AddDimRot(Vec2, Vec2, double)

			#region MultiProp.AddDimRot(double, double, double, double, double, double, double)

			/// <summary>
			/// Same operation as the Vec2 overloads, with the coordinates passed as separate
			/// doubles. The rotation is in radians, like RotInRad elsewhere.
			/// </summary>
			public Dimension AddDimRot(double Pnt1X, double Pnt1Y, 
				double Pnt2X, double Pnt2Y, double LinePosX, double LinePosY, double RotInRad){ // nDrawing.DrawingUtulities.MultiProp
						return null;
			} // nDrawing.DrawingUtulities.MultiProp.AddDimRot(double, double, double, double, double, double, double)

			#endregion MultiProp.AddDimRot(double, double, double, double, double, double, double)

			#region MultiProp.AddDimAlg(Vec2, Vec2, Vec2)

			public Dimension AddDimAlg(Vec2 DefPoint1, Vec2 DefPoint2, Vec2 LinePosition){ // nDrawing.DrawingUtulities.MultiProp
					return null;
			} // nDrawing.DrawingUtulities.MultiProp.AddDimAlg(Vec2, Vec2, Vec2)
			#endregion MultiProp.AddDimAlg(Vec2, Vec2, Vec2)

			#region MultiProp.AddText(string), AddText(double, double, string), AddText(Vec2, string)

			/// <summary>
			/// Koordinatsız, konulanlar arkası arkaya konacak
			/// </summary>
			/// <param name="s"></param>
			/// <returns></returns>
			public Text AddText(string s){ // nDrawing.DrawingUtulities.MultiProp
					return null;
			} // nDrawing.DrawingUtulities.MultiProp.AddText(string)

			/// <summary>
			/// Koordinatlı 
			/// </summary>
			/// <param name="X"></param>
			/// <param name="Y"></param>
			/// <param name="s"></param>
			/// <returns></returns>
			public Text AddText(double X, double Y, string s){ // nDrawing.DrawingUtulities.MultiProp
					return null;
			} // nDrawing.DrawingUtulities.MultiProp.AddText(double, double, string)

			/// <summary>
			/// Koordinatlı 
			/// </summary>
			/// <param name="v"></param>
			/// <param name="s"></param>
			/// <returns></returns>
			public Text AddText(Vec2 v, string s){ // nDrawing.DrawingUtulities.MultiProp
					return null;
			} // nDrawing.DrawingUtulities.MultiProp.AddText(Vec2, string)

			#endregion MultiProp.AddText(string), AddText(double, double, string), AddText(Vec2, string)
			#region MultiProp.Apply(PoliLine), Apply(Line), Apply(Text), Apply(Dimension), Apply(Entity)
			/// <summary>
			/// Each Apply overload takes an entity and returns a value of the same type, so calls
			/// can be chained straight after the entity is built.
			/// </summary>
			public PoliLine Apply(PoliLine pl){ // nDrawing.DrawingUtulities.MultiProp
					return null;
			} // nDrawing.DrawingUtulities.MultiProp.Apply(PoliLine)

			public Line Apply(Line l){ // nDrawing.DrawingUtulities.MultiProp
					return null;
			} // nDrawing.DrawingUtulities.MultiProp.Apply(Line)

			public Text Apply(Text t){ // nDrawing.DrawingUtulities.MultiProp
					return null;
			} // nDrawing.DrawingUtulities.MultiProp.Apply(Text)

			public Dimension Apply(Dimension d){ // nDrawing.DrawingUtulities.MultiProp
					return null;
			} // nDrawing.DrawingUtulities.MultiProp.Apply(Dimension)
			
			/// <summary>
			/// Text ise Tabloyada props'unu aktarıyorum hlen
			/// </summary>
			/// <param name="e"></param>
			/// <returns></returns>
			public Entity Apply(Entity e){ // nDrawing.DrawingUtulities.MultiProp
					return null;
			} // nDrawing.DrawingUtulities.MultiProp.Apply(Entity)
			#endregion MultiProp.Apply(PoliLine), Apply(Line), Apply(Text), Apply(Dimension), Apply(Entity)

		} // nDrawing.DrawingUtulities.MultiProp
		#endregion DrawingUtulities.MultiProp

		#region DrawingUtulities.Table
		/// <summary>
		/// Tablo özelliği için
		/// </summary>
		public class Table{ // nDrawing.DrawingUtulities.Table
			#region Table.Constructor(s)

			/// <summary>
			/// The layer, text style and entity collection are stored once per table, so every cell
			/// added later shares the same settings.
			/// </summary>
			public Table(Layer Lay, TextStyle tst, AllEntityCollections aec){
				this.Lay = Lay;
				this.tst = tst;
				this.aec = aec;
				All = new List<List<Text>>();
			} // nDrawing.DrawingUtulities.Table.Table(Layer, TextStyle, AllEntityCollections)
			#endregion Table.Constructor(s)

			#region Table.Public Data Fields

			/// <summary>
			/// Minimum iki dimensyonlu zikzaklı liste bir liste
			/// </summary>
			public List<List<Text>> All;

			Layer Lay;
			
			TextStyle tst;

			AllEntityCollections aec;
			/// <summary>
			/// Public entity counter that callers can read and set directly.
			/// </summary>
			public int TabloOlusNxtEntNo;
			#endregion Table.Public Data Fields

			#region Table.Methods

			/// <summary>
			/// Tablo ekler
			/// </summary>
			/// <param name="satir"></param>
			public void Add(params string[] satir){
				// The cells are written now and placed by Finish.
				List<Text> row = new List<Text>();
				foreach (string s in satir)
				{
					Text t = aec.AddText(0, 0, s ?? "");
					t.Height = tst.Height;
					t.TextStyle = tst;
					t.Just = Text.Justify.BottomLeft;
					t.Layer = Lay;
					row.Add(t);
				}
				All.Add(row);
			} // nDrawing.DrawingUtulities.Table.Add(params string[])

			/// <summary>
			/// Tablo oluşturulur
			/// </summary>
			/// <param name="Xsag"></param>
			/// <param name="Yust"></param>
			public void Finish(double Xsag, double Yust){
				// Each column is as wide as its widest cell plus one text height; rows are two text
				// heights high; the grid is drawn round the cells.
				double h = tst.Height;
				int sutun = All.Count == 0 ? 0 : All.Max(r => r.Count);
				double[] gen = new double[sutun];
				foreach (List<Text> r in All)
					for (int i = 0; i < r.Count; i++)
						gen[i] = Math.Max(gen[i], tst.WidthHeight(r[i].text).X + h);
				double x0 = Xsag - gen.Sum(), y = Yust;
				foreach (List<Text> r in All)
				{
					double x = x0;
					for (int i = 0; i < r.Count; i++)
					{
						r[i].Point1 = new Vec2(x + h / 2, y - 1.5 * h);
						x += gen[i];
					}
					aec.AddLine(new Vec2(x0, y), new Vec2(Xsag, y), Lay);
					y -= 2 * h;
				}
				aec.AddLine(new Vec2(x0, y), new Vec2(Xsag, y), Lay);
				double xc = x0;
				for (int i = 0; i <= sutun; i++)
				{
					aec.AddLine(new Vec2(xc, Yust), new Vec2(xc, y), Lay);
					if (i < sutun) xc += gen[i];
				}
				TabloOlusNxtEntNo = aec.Entities.Count;
			} // nDrawing.DrawingUtulities.Table.Finish(double, double)
			#endregion Table.Methods

		} // nDrawing.DrawingUtulities.Table
		#endregion DrawingUtulities.Table

	} // nDrawing.DrawingUtulities
} // nDrawing
