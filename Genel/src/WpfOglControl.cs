/*
 * Declares a WPF user control that holds an OpenTK WinForms GL control alongside a WPF
 * WriteableBitmap, and the nested types for the 2D overlay drawn over it. Overlay items (lines,
 * areas, text and images) derive from one abstract base. Each one draws itself through a shared
 * DrawOnscreenObj signature that receives a raw byte pointer to a back buffer, the buffer
 * measurements by reference, and the owning control. Callers reach the overlay through the public
 * OnScreenObjs list, and timed messages are kept in the private Mesajlar list. MouseInfo turns WPF
 * and WinForms mouse arguments into the same three button flags.
 */
using Genel;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using OpenTK;
using GL = OpenTK.Graphics.OpenGL;
using static Genel.Tools2D;
using Genel.Tools3D;

namespace Genel
{
	/// <summary>
	/// WpfOglControl.xaml etkileşim mantığı
	/// </summary>
	public partial class WpfOglControl : UserControl, IglControl
	{
		/// <summary>
		/// Each value is the bitwise OR of one horizontal and one vertical MessagePositionsAlt
		/// flag: LeftBottom 9 = Left 1 | Bottom 8, LeftTop 5 = 1 | 4, RightBottom 10 = 2 | 8,
		/// RightTop 6 = 2 | 4. Masking a value with a single flag therefore tests one side at a
		/// time.
		/// </summary>
		public enum MessagePositions
		{
			LeftBottom = 9,
			LeftTop = 5,
			RightBottom = 10,
			RightTop = 6
		}

		/// <summary>
		/// The flags are distinct powers of two, so any horizontal and vertical pair combines
		/// without overlap. None is 0.
		/// </summary>
		private enum MessagePositionsAlt
		{
			None,
			Left = 1,
			Right = 2,
			Top = 4,
			Bottom = 8
		}

		/// <summary>
		/// Every overlay subclass overrides DrawOnscreenObj. Because the buffer measurements are
		/// passed by ref, an override can change the caller's values as well as read them.
		/// </summary>
		public abstract class ScreenObjs
		{
			public DrawinColors Color;

			/// <summary>
			/// The double-valued ScreenLine constructor gives its width and colour parameters the
			/// defaults 1 and DrawinColors.Opposite.
			/// </summary>
			public int DrawWidth;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal virtual unsafe void DrawOnscreenObj(byte* backBuffer, ref int pxw, ref int Width, ref int Height, ref int SatGen, ref int TopGen, WpfOglControl cont)
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal unsafe static void DrawOffset(byte* a, int b, int c, int d, int e, int f, ref DrawinColors g, ref int i, ref int j, ref int k, ref int m, ref int n)
			{
			}

			/// <summary>
			/// Like DrawOffset, this takes the buffer pointer first and the colour by reference.
			/// Its trailing flag is optional and defaults to false.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal unsafe static void SetPixel(byte* a, int b, int c, int d, int e, ref DrawinColors f, ref int g, ref int i, ref int j, ref int k, ref int m, bool n = false)
			{
			}

			/// <summary>
			/// Being protected on an abstract class, this constructor runs only as part of building
			/// a subclass.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected ScreenObjs()
			{
			}
		}

		/// <summary>
		/// Holds a segment from (X0, Y0) to (X1, Y1) in integer coordinates. The overloads accept
		/// int, float, double or Vec2 endpoints, but only the double overload also takes a width
		/// and a colour.
		/// </summary>
		public class ScreenLine : ScreenObjs
		{
			public int X0;

			public int Y0;

			public int X1;

			public int Y1;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ScreenLine(int x0, int y0, int x1, int y1)
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ScreenLine(float x0, float y0, float x1, float y1)
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ScreenLine(Vec2 p0, Vec2 p1)
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ScreenLine(double x0, double y0, double x1, double y1, int DrawWidth = 1, DrawinColors Color = DrawinColors.Opposite)
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal unsafe override void DrawOnscreenObj(byte* backBuffer, ref int pxw, ref int Width, ref int Height, ref int SatGen, ref int TopGen, WpfOglControl cont)
			{
			}
		}

		/// <summary>
		/// Stores its rectangle as SolX, UstY, Wd and Hg. Its constructors take two corner points
		/// plus an int colour, rather than the DrawinColors type used by the other overlays.
		/// </summary>
		public class ScreenArea : ScreenObjs
		{
			public int SolX;

			public int UstY;

			public int Wd;

			public int Hg;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ScreenArea(int x0, int y0, int x1, int y1, int Col)
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ScreenArea(float x0, float y0, float x1, float y1, int Col)
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ScreenArea(double x0, double y0, double x1, double y1, int Col)
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void Normalize()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal unsafe override void DrawOnscreenObj(byte* backBuffer, ref int pxw, ref int Width, ref int Height, ref int SatGen, ref int TopGen, WpfOglControl cont)
			{
			}
		}

		/// <summary>
		/// Besides its position, size and string, this keeps a two-dimensional byte grid in Pixels
		/// and its own VectorFont. Its constructor needs the owning control.
		/// </summary>
		public class ScreenText : ScreenObjs
		{
			public int X;

			public int Y;

			public int Size;

			public string Text;

			internal byte[,] Pixels;

			private VectorFont VFont;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ScreenText(int X, int Y, string txt, int Size, DrawinColors Color, WpfOglControl cont)
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public System.Drawing.Point WdHght()
			{
				return default(System.Drawing.Point);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal unsafe override void DrawOnscreenObj(byte* backBuffer, ref int pxw, ref int Width, ref int Height, ref int SatGen, ref int TopGen, WpfOglControl cont)
			{
			}
		}

		public class ScreenImage : ScreenObjs
		{
			/// <summary>
			/// Wraps a System.Drawing.Bitmap together with a colour grid, its integer dimensions, a
			/// byte Show value, a Vec2 outline array and an object Tag for caller data.
			/// </summary>
			public class ImageHolder
			{
				public System.Drawing.Color[,] ImageCol;

				public ScreenImage ScrImg;

				public Vec2[] SonCevre;

				public object Tag;

				public int Width;

				public int Height;

				public byte Show;

				[MethodImpl(MethodImplOptions.NoInlining)]
				public ImageHolder(System.Drawing.Bitmap Image)
				{
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				public bool MouseOn(Vec2 MouseDwnPnt)
				{
					return false;
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				public Vec2[] Cevre()
				{
					return null;
				}
			}

			public int SolX;

			public int UstY;

			/// <summary>
			/// Uses the same Color[,] shape that ScreenImageToCol returns and that
			/// ImageHolder.ImageCol holds.
			/// </summary>
			private System.Drawing.Color[,] Image;

			public int Width
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return 0;
				}
			}

			public int Height
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return 0;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ScreenImage(int SolX, int UstY, System.Drawing.Color[,] Image)
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal unsafe override void DrawOnscreenObj(byte* backBuffer, ref int pxw, ref int Width, ref int Height, ref int SatGen, ref int TopGen, WpfOglControl cont)
			{
			}
		}

		/// <summary>
		/// None is the first member, so its value is 0 and it is the default of an unassigned
		/// MouseButton.
		/// </summary>
		public enum MouseButton { None, Left, Right, Middle }

		/// <summary>
		/// Gives WPF and WinForms mouse events a shared form, so code reading Left, Right and
		/// Middle does not depend on which toolkit raised the event.
		/// </summary>
		public class MouseInfo
		{
			public bool Left;

			public bool Right;

			public bool Middle;

			public bool None
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return false;
				}
			}

			/// <summary>
			/// The pressed button, the left one first when several are down.
			/// </summary>
			public MouseButton Button
			{
				// The ternary chain checks Left, then Right, then Middle. For example, with Right
				// and Middle both down it returns Right, and with no flag set it returns None.
				get { return Left ? MouseButton.Left : Right ? MouseButton.Right : Middle ? MouseButton.Middle : MouseButton.None; }
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public MouseInfo(System.Windows.Input.MouseEventArgs e)
			{
				// WPF reports each button as a MouseButtonState. Only Pressed counts, so Released
				// gives false.
				Left = e.LeftButton == System.Windows.Input.MouseButtonState.Pressed;
				Right = e.RightButton == System.Windows.Input.MouseButtonState.Pressed;
				Middle = e.MiddleButton == System.Windows.Input.MouseButtonState.Pressed;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public MouseInfo(System.Windows.Forms.MouseEventArgs e)
			{
				// The WinForms Button value is a flags enum that can hold several buttons at once,
				// so each one is tested by masking instead of equality. For example, Left | Right
				// sets both Left and Right to true.
				Left = (e.Button & System.Windows.Forms.MouseButtons.Left) != 0;
				Right = (e.Button & System.Windows.Forms.MouseButtons.Right) != 0;
				Middle = (e.Button & System.Windows.Forms.MouseButtons.Middle) != 0;
			}
		}

		public class EventArgsScrnSht : EventArgs
		{
			public System.Drawing.Bitmap Shot;

			/// <summary>
			/// Being internal, this constructor can be called only from within the same assembly.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal EventArgsScrnSht(System.Drawing.Bitmap bmp)
			{
			}
		}

		private WriteableBitmap WriteableBitmap;

		private OpenTK.WinForms.GLControl GLCont;

		/// <summary>
		/// As a const, this is fixed at compile time, so any test of it is decided when the code is
		/// compiled.
		/// </summary>
		private const bool fliponBMP = false;

		private bool antialiasing;

		private GLMatrCont dp;

		private bool dq;

		private bool ds;

		private object dt;

		private MouseEvntDel du;

		private MouseEvntDel dv;

		private EventHandler dw;

		private EventHandler dz;

		private EventHandler ea;

		private EventHandler eb;

		private EventHandler ec;

		private EventHandler ed;

		/// <summary>
		/// The element type is the abstract base, so the list can hold lines, areas, text and
		/// images together. Being public, callers can change it directly.
		/// </summary>
		public List<ScreenObjs> OnScreenObjs;

		public int SelectPix;

		private List<EkranMesaji> Mesajlar;

		/// <summary>
		/// Pairs a ScreenText with an int Bitis and a ReCalcPosition flag. Its constructor takes a
		/// string, an int, a DrawinColors value and the control, the same kinds of input that the
		/// ScreenText constructor takes.
		/// </summary>
		private class EkranMesaji
		{
			internal int Bitis;

			internal ScreenText EkranMesaj;

			internal bool ReCalcPosition;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal EkranMesaji(string a, int b, DrawinColors c, WpfOglControl d)
			{
			}
		}

		/// <summary>
		/// MessagePositions has no member equal to 0, so a field that is never assigned holds a
		/// value that matches none of the four named positions.
		/// </summary>
		public MessagePositions MessagePos;

		private int mousedrawlen;

		private int LastClientSizeWidth;

		private GLMatrCont.SelectWinProp SelectWin;

		private Vec2[] CubeYuz;

		private Vec2 MouseMovePos;

		private bool MouseDownProcessed;

		private VectorFont VFont;

		private System.Windows.Input.Cursor DefltCur;

		/// <summary>
		/// Holds one PixelFont per character. Dictionary keys are unique, so adding an existing
		/// character with Add throws, while assigning through the indexer replaces the entry.
		/// </summary>
		private Dictionary<char, PixelFont> PixelFont;

		private System.Windows.Controls.Button[] RightBottomButtons;

		public bool IsVisibleLeftpanel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return false;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public bool AntiAliasing
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return false;
			}
		}

		public GLMatrCont glMatrCont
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

		public bool PressedButtonOnMouseMoveEnabled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return false;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public bool CleverRotate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return false;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public double WheelRatio
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 0.0;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public object DrawData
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

		public bool WheelReverse
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return false;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public bool AnimZoom
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return false;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public bool DisableDraw
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return false;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public GLControl2.UCSTypes ColorUcs
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return default(GLControl2.UCSTypes);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		/// <summary>
		/// MouseMove2 and MouseDown2 use MouseEvntDel, while the other events of the control use
		/// the plain EventHandler.
		/// </summary>
		public event MouseEvntDel MouseMove2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
			}
		}

		public event MouseEvntDel MouseDown2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
			}
		}

		public event EventHandler DrawWorld
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
			}
		}

		public event EventHandler OnScreenObjClick
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
			}
		}

		public event EventHandler HandleDestroyed
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
			}
		}

		public event EventHandler MouseUp2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
			}
		}

		public event EventHandler SelectWindow
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
			}
		}

		/// <summary>
		/// EventArgsScrnSht derives from EventArgs, so it can be passed as this EventHandler's
		/// arguments.
		/// </summary>
		public event EventHandler ScreenShotTake
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
			}
		}

		public bool NeedDrawScrObjs
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return false;
			}
		}

		public int MouseDrawLen
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 0;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public bool ZoomAllVisable
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return false;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public bool ZoomWinVisable
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return false;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public bool ScreenShotVisable
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return false;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public bool SelectWinVisable
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return false;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public WpfOglControl()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void GLImage_MouseWheel(object a, System.Windows.Input.MouseWheelEventArgs b)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void GLImage_MouseMove(object a, System.Windows.Input.MouseEventArgs b)
		{
		}

		/// <summary>
		/// MouseButtonEventArgs derives from the WPF MouseEventArgs, so a MouseInfo can be built
		/// from the arguments of this handler and of the MouseUp handler.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void GLImage_MouseDown(object a, System.Windows.Input.MouseButtonEventArgs b)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void GLImage_MouseUp(object a, System.Windows.Input.MouseButtonEventArgs b)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Button_Click(object a, RoutedEventArgs b)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public System.Drawing.Graphics CreateGraphics()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Draw3D()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void MakeCurrent()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RenderToImage()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Control_SizeChanged(object a, System.Windows.SizeChangedEventArgs b)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void GLCont_Paint(object a, System.EventArgs b)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DrawOnscreenObjsToBuffer()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RedrawOnscreenObjs()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitGL()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetupViewport()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void GLCont_Load(object a, System.EventArgs b)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void GLCont_HandleDestroyed(object a, System.EventArgs b)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Vec2 GetMousePos()
		{
			return default(Vec2);
		}

		/// <summary>
		/// Being static, this needs no control instance, and its Color[,] result has the shape the
		/// ScreenImage constructor expects.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static System.Drawing.Color[,] ScreenImageToCol(System.Drawing.Bitmap imageIn)
		{
			return null;
		}

		/// <summary>
		/// This overload takes two message strings, and the next one takes a single string. Both
		/// share the seconds, colour and flag parameters, with Flag defaulting to 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SureliMesaj(string MesajTR, string MesajEN, int Saniye, DrawinColors Col, byte Flag = 1)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SureliMesaj(string Mesaj, int Saniye, DrawinColors Col, byte Flag = 1)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MessageTimer_Tick(object a, System.EventArgs b)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public System.Drawing.Bitmap GrabScreenshot()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public double Cad2PixOrtho()
		{
			return 0.0;
		}

		/// <summary>
		/// ResetRotate is optional and defaults to false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ZoomAll(bool ResetRotate = false)
		{
		}

		/// <summary>
		/// The window is given as two corner points, (VbX1, VbY1) and (VbX2, VbY2), as four
		/// doubles.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ZoomWin(double VbX1, double VbY1, double VbX2, double VbY2)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void komutyolla(string sender)
		{
		}
	}
}
