/*
 * Describes a text style by font name, reference height and width factor, and turns a requested
 * text height into a scale relative to that reference. It declares GDI entry points and a LOGFONT
 * layout for Windows fonts. WidthHeight gives a rough size from the character count.
 */
using System;
using Genel;
using System.Runtime.InteropServices;
namespace nDrawing
{
	[Serializable]
	public partial class TextStyle
	{

		
		public object Tag;
		private TextStyles MyStylBase;
		
		/// <summary>
		/// Windows GDI functions for creating, selecting and deleting fonts and for drawing and
		/// measuring text. A font handle from CreateFontIndirect must be freed with DeleteObject.
		/// </summary>
		[DllImport("gdi32.dll", CharSet = CharSet.Auto)]
		internal static extern IntPtr CreateFontIndirect([In, MarshalAs(UnmanagedType.LPStruct)] LOGFONT lplf);
		[DllImport("gdi32.dll")]
		internal static extern bool DeleteObject(IntPtr	ptr);
		[DllImport("gdi32.dll",SetLastError=true)]
		internal static extern  IntPtr SelectObject([In]IntPtr hdc,
			[In]IntPtr ptr);
		[DllImport("gdi32.dll")]
		internal static extern  int SetBkMode(IntPtr hdc,int c);
		[DllImport("gdi32.dll", CharSet = CharSet.Auto)]
		internal static extern  bool TextOut(IntPtr hdc,int i,int j,string s,
			int k);
		[DllImport("gdi32.dll")]
		internal static extern  uint SetTextColor(IntPtr hdc,int i);
		[DllImport("gdi32.dll")]
		internal static extern  bool GetTextExtentPoint(IntPtr hdc,string s,int i,ref
			System.Drawing.Size sizeref);

		private string name;
		
		
		public string Font { get; set;}
		public float WidthFactor;
		
		private LOGFONT LFont;
		/// <summary>
		/// The reference height that every UnitSizeInCad divides by; a height of 0 gives an
		/// infinite or NaN scale.
		/// </summary>
		private float CadHeight;
		public float Height { get { return CadHeight; } set
			{
				CadHeight = value;
			} }
		public int Handle;
		public string Name { get { return name; } set { name = value; } }
		public TextStyle(TextStyles mybase)
		{
			MyStylBase = mybase;
		}
		
		internal float UnitSizeInCad(Text b)
		{
			// The text's height divided by the style height, so 5 over 2.5 gives 2.
			return b.StyleHeight / Height;
		}
		internal float UnitSizeInCad(Dimension b)
		{
			return b.MyDimStyle.DrawingHeight / Height;
		}
		internal float UnitSizeInCad(DimStyle b)
		{
			return b.DrawingHeight / Height;
		}
		internal LOGFONT RotatedLF(Text b, float ang, double XScale, out float CadScale)
		{
			LOGFONT tmplf = RotatedLF(b.StyleHeight, ang);
			// CadScale is the same value UnitSizeInCad(b) returns.
			CadScale = b.StyleHeight / Height;
			return tmplf;
		}
		LOGFONT RotatedLF(float H, double ang)
		{
			return null;
		}
		internal LOGFONT RotatedLF(Dimension b)
		{
			LOGFONT tmplf = RotatedLF(b.MyDimStyle.DrawingHeight, 0);
			return tmplf;
		}

		
		
	
		public override string ToString()
		{
			return "Text Stil " + name;
		}

		internal void RedefineProp(DrawingBase b)
		{

		}
		internal void CopyFrom(TextStyle b)
		{

		}

		public Vec2 WidthHeight(string text)
		{
			// A width factor of 0 counts as 1.
			float factor = WidthFactor == 0 ? 1 : WidthFactor;
			// Each character is taken as Height wide times the factor: "ABC" at height 2.5 and
			// factor 0 gives 7.5 by 2.5, and null text gives width 0.
			return new Vec2((text == null ? 0 : text.Length) * Height * factor, Height);
		}

		/// <summary>
		/// Managed mirror of the Win32 LOGFONT structure. Field order and types must stay as
		/// declared, and the face name is marshalled inline as a fixed 32-character buffer.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		internal class LOGFONT
		{
			public const int LF_FACESIZE = 32;
			public int lfHeight = 100;
			public int lfWidth = 0;
			public int lfEscapement = 0;
			public int lfOrientation = 0;
			public int lfWeight = 0;
			public byte lfItalic = 0;
			public byte lfUnderline = 0;
			public byte lfStrikeOut = 0;
			public byte lfCharSet = 0;
			public byte lfOutPrecision = 0;
			public byte lfClipPrecision = 0;
			public byte lfQuality = 0;
			public byte lfPitchAndFamily = 0;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = LF_FACESIZE)]
			public string lfFaceName = "U/MEB Technical Drawing";

			internal const float HeMultRomanSTA = 1.08f;
			internal const float HeMultVerdana = 1.06f;
			internal const float HeMultHandySTA = 1.45f;
			internal const int Yukseklik = 100;
			private LOGFONT() { }
			internal LOGFONT(string f)
			{
			}
			internal void SetHeight(float h)
			{
			}
			/// <summary>
			/// Returns a new LOGFONT that copies only the face name and height; its other fields
			/// keep their initial values.
			/// </summary>
			internal LOGFONT CopyWithBaseHeight()
			{
				SetHeight(Yukseklik);
				return new LOGFONT(" ") { lfFaceName = lfFaceName, lfHeight = lfHeight };
			}

		}

	}
}
