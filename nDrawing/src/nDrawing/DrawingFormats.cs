using System;
using System.Drawing;
using System.Linq;
using Genel;
using System.Globalization;

namespace nDrawing
{
  /// <summary>
  /// Statistical Properties of the drawing
  /// </summary>
  public partial class DrawingFormats
  {

    /// <summary>
    /// Layers
    /// </summary>
    public Layers Layers;
    /// <summary>
    /// Text Styles
    /// </summary>
    public TextStyles TextStyles;
    /// <summary>
    /// DimensionStyles
    /// </summary>
    public DimStyles DimStyles;

    /// <summary>
    /// Line width taking into account. Default false
    /// </summary>
    public bool ShowLineWidth;
    /// <summary>
    /// Color black or white. Default all black.
    /// </summary>
    public bool BlackOnly;
    /// <summary>
    /// Default true
    /// </summary>
    public bool UseLogFontsInGDI;
    /// <summary>
    /// Default 200
    /// </summary>
    public float LineTypeScaleScreenMultip;
    /// <summary>
    /// It is basically the system unit with max zoom value. Default to calculate a real size font on the screen. Minimum value could be said 18
    /// </summary>
    protected float CizOran;
    /// <summary>
    /// One row per colour index with four byte columns; FillOneColorInfo writes only the first
    /// three.
    /// </summary>
    internal byte[,] ColorIndexRGBb;
    /// <summary>
    /// The current colors for this drawing 
    /// </summary>
    public Color[] ColorIndexCol;
    /// <summary>
    /// Brushes and pens are GDI+ objects that are not serialized, so they have to be rebuilt after
    /// loading.
    /// </summary>
    [NonSerialized]
    internal Brush[] ColorIndexBrs;
    [NonSerialized]
    internal Pen[] ColorIndexPen;

    internal HandleGenerator HandleGENERATOR;

    /// <summary>
    /// Read and advanced by code that numbers dimension blocks.
    /// </summary>
    internal uint NxtBlkNmForDim;
    /// <summary>
    /// System Unit Value for the drawing on screen
    /// </summary>
    public float CizimOrani => CizOran;

    /// <summary>
    /// Empty Group No
    /// </summary>
    protected ushort emptyegroupno = 32768;
    /// <summary>
    /// Gives the next empty group number
    /// </summary>
    /// <returns></returns>
    public ushort EmptyGroupNo() { emptyegroupno++; return emptyegroupno; }


    /// <summary>
    /// Creates the drawing formats with default values
    /// </summary>
    public DrawingFormats()
    {
      LineTypeScaleScreenMultip = 200;
      
      float ratio = 1f;
      // The screen ratio depends on the current culture, so the same drawing can scale differently
      // on machines with different culture settings.
      switch (CultureInfo.CurrentCulture.Name)
      {
        case "tr-TR":
          ratio = 2.277039f;
          break;
        default:
          ratio = 2.95f;
          break;
      }
      CizOran = ratio;
      InitFormats();
    }

    internal void PrepareDimensionInserts(AllEntityCollections collections)
    {
      // Each pass covers every dimension before the next starts. Text and insert are checked
      // first, then inserts are made unique against the blocks, then hashes are updated.
      collections.Dimensions.ForEach(C => C.insrt.HasTextAndInsert());
      collections.Dimensions.ForEach(C => C.Insert.MakeUnique(C, collections.Blocks));
      collections.Dimensions.ForEach(C => C.insrt.HashCodeUpdate());
    }

    /// <summary>
    /// Fill on the current color values
    /// </summary>
    /// <param name="No"></param>
    protected void FillOneColorInfo(int No)
    {
      for (int i = 0; i < 3; i++)
        ColorIndexRGBb[No, i] = ColorIndexCol[No].ColorBytes()[i];
    }

    /// <summary>
    /// Generate new color values
    /// </summary>
    public void ResetColorValues()
    {
      // The arrays hold Index255 + 1 entries, so index 0, the default colour, and indices 1 to
      // Index255 all have a slot.
      int Number = (int)NDrwng_Generic.drwColorINDEX.Index255;

      ColorIndexCol = new Color[Number + 1];
      ColorIndexRGBb = new byte[Number + 1, 4];

      ColorIndexCol[0] = NDrwng_Generic.drwColorINDEX.DefaultColor.ToColor();

      for (int i = 1; i <= Number; i++)
        ColorIndexCol[i] = i.ToColor(NDrwng_Generic.drwColorINDEX.Index256RGB);

      for (int i = 0; i <= Number; i++)
        FillOneColorInfo(i);
    }

    /// <summary>
    /// The minimum drawing size acceptable
    /// </summary>
    /// <returns></returns>
    public double MinimumYaziYuksekligi()
    {
      // The grid step is the smaller grid axis divided by GridMax, then multiplied by the screen
      // ratio. With a grid of 10×20, a GridMax of 100 and a ratio of 2.95, the result is 0.295.
      return CizOran * ((float)(Math.Min(Layers.Grid.X, Layers.Grid.Y) / Layers.GridMax));
    }
    internal class HandleGenerator
    {


      /// <summary>
      /// Handles start above 1048576 + 40, and the first NextHandle returns 1048617.
      /// </summary>
      private int NxtHnd = 1048576 + 40;
      internal int BlokHandOb;
      internal int BlokHandArr;
      internal int BlokHandNone;

      internal HandleGenerator()
      {
        // −1 marks these block handles as not yet assigned.
        BlokHandOb = -1;
        BlokHandArr = -1;
        BlokHandNone = -1;
      }
      internal void SetLastHandle(int handle)
      {
        // After SetLastHandle(h), NextHandle returns h + 2, because it increments before
        // returning.
        NxtHnd = handle + 1;
      }

      internal int NextHandle()
      {
        NxtHnd++;
        return NxtHnd;

      }

      internal int NextHandleAfter(int handle)
      {
        // The counter never goes backwards, so a given handle is never issued twice. Passing h
        // returns at least h + 1.
        if (handle > NxtHnd)
          NxtHnd = handle;

        return NextHandle();
      }

    }


  }
}
