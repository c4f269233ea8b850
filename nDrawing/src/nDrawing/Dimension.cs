using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Genel;
using System.Windows;
using static nDrawing.Insert;
using static nDrawing.DimStyle;
using System.Windows.Documents;

namespace nDrawing
{
  /// <summary>
  /// Dimension Types
  /// </summary>
  [Serializable]
  public partial class Dimension : Entity
  {
    
    /// <summary>
    /// Dimension Insert Point
    /// </summary>
    internal Insert insrt;

    /// <summary>
    /// Dimension Text for the Insert
    /// </summary>
    private string text;

    /// <summary>
    /// Defined by User
    /// </summary>
    internal bool UserText;

    /// <summary>
    /// Dimension Height
    /// </summary>
    public float Height;

    /// <summary>
    /// Is Lock Calculations true for no vectors to be recalculated. Default false
    /// </summary>
    public bool LockCalculations;
    /// <summary>
    /// Dim Style
    /// </summary>
    private DimStyle dimstyle;
    /// <summary>
    /// Text Position Change type
    /// </summary>
    public TextPosChngeTypes TxtPosPrefer;

    /// <summary>
    /// Dimension Type
    /// </summary>
    public DimTypes DimType;

    /// <summary>
    /// Copied by CarbonCopy; the rotation in use is read from the insert through RotInRad and
    /// TextRotInRad.
    /// </summary>
    private double rotInRad;

    /// <summary>
    /// Points 
    /// </summary>
    public enum Points
    {
      /// <summary>
      /// Apart from RecalcOnly, the values 1 to 6 line up with the slots of the seven-slot array
      /// built by the three-point ChangePoint.
      /// </summary>
      RecalcOnly, Def1, Def2, Def3, Def4, LinePos, TextPos
    }

    /// <summary>
    /// Dimensions available
    /// </summary>
    public enum DimTypes
    {
      /// <summary>
      /// Dim Rotated
      /// </summary>
      dim_Rotated=0,
      /// <summary>
      /// Dim Aligned
      /// </summary>
      dim_Aligned=1,
      /// <summary>
      /// Dim Diameter
      /// </summary>
      dim_Diameter=3,
      /// <summary>
      /// Dim Radial
      /// </summary>
      dim_Radial=4,
      /// <summary>
      /// Dim Angular
      /// </summary>
      dim_Angular=5,
      /// <summary>
      /// Tp = Translated Points
      /// </summary>
      dim_Rotated_Tp=0x00000080,
      /// <summary>
      /// Tp = Translated Points
      /// </summary>
      dim_Aligned_Tp=0x00000081,
      /// <summary>
      /// Tp = Translated Points
      /// </summary>
      dim_Diameter_Tp=0x00000083,
      /// <summary>
      /// Tp = Translated Points
      /// </summary>
      dim_Radial_Tp=0x00000084,
      /// <summary>
      /// Tp = Translated Points
      /// </summary>
      dim_Angular_Tp=0x00000085,
    }

    /// <summary>
    /// Dim Text Positionning Types for Moving
    /// </summary>
    public enum TextPosChngeTypes
    {
      /// <summary>
      /// Default and Center are handled the same by PlaceTextAt.
      /// </summary>
      Default,
      Center,
      /// <summary>
      /// PlaceTextAt drops the corner by one Height below the Center position.
      /// </summary>
      CenterDown,
      /// <summary>
      /// Dim will place text outside of the first dimensioned point
      /// </summary>
      OutFrstPnt,
      /// <summary>
      /// Dim will place text outside of the second dimensioned point
      /// </summary>
      OutScndPnt
    }

    /// <summary>
    /// The 1th dim point
    /// </summary>
    public Vec2 DefPoint1 { get { return Point1; } set { Point1 = value; } }

    /// <summary>
    /// The 2th dim point
    /// </summary>
    public Vec2 DefPoint2 { get { return Point2; } set { Point2 = value; } }

    /// <summary>
    /// LinePosition Point
    /// </summary>
    public Vec2 LinePosition { get { return Point3; } set { Point3 = value; } }

    /// <summary>
    /// TextPosition Point. Fill this field only in ChangeProp function
    /// </summary>
    public Vec2 TextPosition { get { return Point4; } set { ReplaceProp(LinePosition, value); } }

    /// <summary>
    /// LinePosition Point1
    /// </summary>
    public Vec2 LinePosition1 { get { return OriginalBounds()[0]; } }

    /// <summary>
    /// LinePosition Point2
    /// </summary>
    public Vec2 LinePosition2 { get { return OriginalBounds()[1]; } }

    /// <summary>
    /// Insert Entity
    /// </summary>
    public Insert Insert { get { return insrt; } }

    /// <summary>
    /// LockCalculations skips the whole rebuild, so several point edits can be made before a single
    /// recalculation. The order is position, then justification, then bounds, then attaching the
    /// insert points.
    /// </summary>
    private void RecalculateText(object sender, EventArgs e)
    {
      if (!LockCalculations)
      {
        WhereIsTheText();
        JustfyText(Justification.hor_max, Justification.ver_center);

        // MaxIntsect is reset before the bounds are rebuilt.
        NDrwng_Farys.MaxIntsect = 0;
        CommonBoundAlgorithm();
        AttachPointsToText(insrt, TextPosition);
      }
    }

    /// <summary>
    /// Draw points of the dimension line
    /// </summary>
    public System.Drawing.PointF[] CizimNoktalari
    {
      get
      {
        PointF[] Result;
        // Extension-line ends for each dimension point. Swapping Point1 and Point2 gives the ends
        // of the opposite line.
        PointF[] FromP = DimStyle.CalcInsertPlace(Point1, Point2, LinePosition, DimStyle.ExtLineDist1, DimStyle.ExtLineDist2, Insert);
        PointF[] ToP = DimStyle.CalcInsertPlace(Point2, Point1, LinePosition, DimStyle.ExtLineDist1, DimStyle.ExtLineDist2, Insert);

        PointF[] CntrP;

        PointF TP1 = nDrawing.Text.MeasureText(DimStyle.TextStyle.LogFontFormat, Height, Height, Text).ToPointF;
        // TxtLen is the distance between the dimension points. When it is at least NWidth plus the
        // text height, the centre segment is placed with negative offsets that also subtract the
        // text width.
        double TxtLen = Geometry.DistanceBetween(Point1, Point2);
        bool Outside = TxtLen >= DimStyle.NWidth + Height;

        if (Outside)
          CntrP = DimStyle.CalcInsertPlace(Point1, Point2, LinePosition, -Height * 1.1f, -Height * 1.1f + -TP1.X, Insert);
        else
          CntrP = DimStyle.CalcInsertPlace(Point1, Point2, LinePosition, Height * 1.1f, -Height * 1.1f, Insert);

        // The result has six points: the two dimension line starts, the centre point twice, and
        // then the two extension ends.
        Result = new PointF[] { FromP[0], ToP[0], CntrP[0], CntrP[0], FromP[1], ToP[1] };

        return Result;
      }
    }
    /// <summary>
    /// Boundaries of Text by 4 point
    /// </summary>
    /// <returns></returns>
    public Vec2[] BoundsText4()
    {

      // TurnAng is given the text rotation and 0, and the box is always TopLeft at Point4.
      return nDrawing.Text.TextCorners(text, Point4, Geometry.TurnAng(TextRotInRad - 0.0,  0.0), DimStyle.TextStyle.LogFontFormat, Height, DimStyle.TextStyle.WidthFactor, nDrawing.Text.Justify.TopLeft);
    }

    /// <summary>
    /// Text width and height. Based on RotationInRad and Height
    /// </summary>
    /// <param name="Width"></param>
    /// <param name="Height"></param>
    public void TextWidthHeight(out double Width, out double Height)
    {
      // The probe follows the text rotation itself here, while the Text version adds π/2. As
      // there, both outputs always equal this.Height.
      Vec2 PointNext = Point4 + Geometry.Polar(Origo, this.Height, this.TextRotInRad);

      double dY = PointNext.ToVec2Y() - Point4.ToVec2Y();

      double H = Math.Abs(Party.Sgn(dY));
      double W = 1 - H;

      Width = W * this.Height + H * this.Height;
      Height = H * this.Height + W * this.Height;
    }
    /// <summary>
    /// Text width and height. Based on RotationInRad and Height
    /// </summary>
    /// <returns></returns>
    public Vec2 TextWidthHeight()
    {
      double Width;
      double Height;
      TextWidthHeight(out Width, out Height);
      return new Vec2(Width, Height);
    }

    /// <summary>
    /// Insert Rotation
    /// </summary>
    public double RotInRad { get { return insrt.RotationInRad; }set { insrt.RotationInRad=value; } }

    /// <summary>
    /// Insert Text value. Caution this procedure does not look up on TextPosChngeTypes
    /// </summary>
    public string Text
    {
      get
      {
        // With user text on, a null value is replaced by a single space so the getter never
        // returns null. Without user text, the measured value comes from GetText.
        if (UserText && text == null) text = " ";
        return UserText ? text : GetText();
      }
      set
      {
        // A single space turns off user text and keeps the old string. Any other value, including
        // null or an empty string, becomes user text. Each assignment recalculates the text.
        if (value != " ")
        {
          UserText = true;
          text = value;
        }
        else UserText = false;

        RecalculateText(null, EventArgs.Empty);
      }
    }

    /// <summary>
    /// Dim Styles
    /// </summary>
    public DimStyle DimStyle
    {
      get
      {
        return dimstyle;
      }
      set
      {
        // The handler is attached to the new style without being removed from the previous one.
        // Assigning the same style again adds another subscription. The recalculation then runs at
        // once.
        dimstyle = value;
        dimstyle.StyleChanged += dimstyle_Changed;
        this.dimstyle_Changed(null, null);
      }
    }
    
    private void dimstyle_Changed(object sender, EventArgs e)
    {
      RecalculateText(sender, e);
    }

    /// <summary>
    /// Get Dimension direction with angle
    /// </summary>
    /// <returns></returns>
    public Vec2 DimAngYon()
    {
      double DistReal;
      Vec2 BfrAngDir = DimDirection(out DistReal);
      return Geometry.RotatePi_2(BfrAngDir.ToAnglePi_2());
    }


    /// <summary>
    /// The text's corner 0 around centre becomes Point4; any other preference leaves Point4 as it
    /// is.
    /// </summary>
    private void PlaceTextAt(Vec2 center)
    {
      if (TxtPosPrefer == TextPosChngeTypes.Center || TxtPosPrefer == TextPosChngeTypes.Default)
      {
        Point4 = nDrawing.Text.TextCorners(this.text, center, this.TextRotInRad, DimStyle.TextStyle.LogFontFormat, this.Height, DimStyle.TextStyle.WidthFactor, nDrawing.Text.Justify.TopLeft)[0];
      }

      if (TxtPosPrefer == TextPosChngeTypes.CenterDown)
      {
        Point4 = nDrawing.Text.TextCorners(this.text, center, this.TextRotInRad, DimStyle.TextStyle.LogFontFormat, this.Height, DimStyle.TextStyle.WidthFactor, nDrawing.Text.Justify.TopLeft)[0] + new Vec2(0.0, -this.Height);
      }
    }

    /// <summary>
    /// Text moves out of the first or second point. Or comes back center
    /// </summary>
    /// <param name="NewLoc"></param>
    /// <remarks>Works when call it after Insert change</remarks>
    public void MoveTextLoc(TextPosChngeTypes NewLoc)
    {
      // The preference has to be stored before WhereIsTheText runs.
      TxtPosPrefer = NewLoc;

      WhereIsTheText();
      JustfyText(Insert.TextJustHor, Justification.ver_center);
      NDrwng_Farys.MaxIntsect = 0;

      CommonBoundAlgorithm();
      AttachPointsToText(insrt, TextPosition);

      // For a text placed outside, when the text bounds give no result for Point1, the
      // style-change recalculation runs and the insert points are attached again.
      if ((TxtPosPrefer == TextPosChngeTypes.OutFrstPnt || TxtPosPrefer == TextPosChngeTypes.OutScndPnt) && !TextBounds.ToList().IsInside(Point1).HasValue)
      {
        dimstyle_Changed(null, EventArgs.Empty);

        AttachPointsToText(insrt, TextPosition);
      }
    }

    /// <summary>
    /// Change Dimension Point Location
    /// </summary>
    /// <param name="Point"></param>
    /// <param name="NewVal"></param>
    /// <returns></returns>
    public bool ChangePoint(Points Point, Vec2 NewVal)
    {
      // Each matching point is replaced with NewVal; RecalcOnly, LinePos and TextPos change
      // nothing here.
      if (Point == Points.Def1) ReplacePoint(Point1, NewVal);
      if (Point == Points.Def2) ReplacePoint(Point2, NewVal);
      if (Point == Points.Def3) ReplacePoint(Point3, NewVal);
      if (Point == Points.Def4) ReplacePoint(Point4, NewVal);
      return true;
    }

    /// <summary>
    /// Change Dimension Point Location
    /// </summary>
    /// <param name="Point1"></param>
    /// <param name="NewVal1"></param>
    /// <param name="Point2"></param>
    /// <param name="NewVal2"></param>
    /// <param name="Point3"></param>
    /// <param name="NewVal3"></param>
    /// <returns></returns>
    public bool ChangePoint(Points Point1, Vec2 NewVal1, Points Point2, Vec2 NewVal2, Points Point3, Vec2 NewVal3)
    {
      // The seven slots are filled by enum value, so Def1 to TextPos map to slots 1 to 6. Any point
      // enum of 7 or more goes out of range. Unnamed slots keep NewVal1 or Origo.
      Vec2[] bfrPoints = new Vec2[] { NewVal1, Origo, NewVal2, Origo, NewVal3, Origo, Origo };
      bfrPoints[(int)Point1] = NewVal1;
      bfrPoints[(int)Point2] = NewVal2;
      bfrPoints[(int)Point3] = NewVal3;

      return ChangePoint(bfrPoints);
    }

    /// <summary>
    /// Modified Distance for the dimension. Closed value to DistReal based on TextStyle.Adi (Also called Text Adi)
    /// </summary>
    public double DistModified
    {
      get
      {
        double DistReal;
        DimDirection(out DistReal);
        // The distance is rounded up to the next multiple of Adi, allowing 1e-6. With Adi 5, a
        // distance of 12 gives 15 and a distance of 10 stays 10. An Adi of zero breaks the
        // division.
        return ((int)(DistReal / DimStyle.TextStyle.Adi)) * DimStyle.TextStyle.Adi + (DistReal % DimStyle.TextStyle.Adi < 1.0E-06 ? 0.0 : DimStyle.TextStyle.Adi);
      }
    }

    /// <summary>
    /// The real distance for the dimension
    /// </summary>
    /// <param name="DistReal"></param>
    /// <returns></returns>
    public Vec2 DimDirection(out double DistReal)
    {
      return Geometry.VectorSelf(this.Point1, this.Point2, new PointF[0], out DistReal);
    }

    /// <summary>
    /// The real distance for the dimension
    /// </summary>
    public double DistReal
    {
      get
      {
        double DistReal;
        DimDirection(out DistReal);
        return DistReal;
      }
    }

    /// <summary>
    /// Vector between Text and First Dimension point
    /// </summary>
    /// <returns></returns>
    public Vec2 DimVector()
    {
      double DistReal;
      DimDirection(out DistReal);
      // DimDirection runs but its result is not used; the returned vector depends only on Point4
      // and Point1.
      return Point4 - Point1;
    }
    /// <summary>
    /// Entity Type
    /// </summary>
    public override DrwngEnts MyType { get { return DrwngEnts.Dimension; } }
    private System.Drawing.Font DrawFont { get { return DimStyle.TextStyle.CreateFont(Height); } }

    /// <summary>
    /// Height to be used on the screen or in the drawing.
    /// </summary>
    public float DrawingHeight { get { return Height; } }


    /// <summary>
    /// Gives the boundaries of the shape.
    /// </summary>
    /// <returns></returns>
    public override Vec2[] Bounds()
    {
      // PointCount−1 ratios from 0 upwards are fed to MOrani on Point1 and Point2, and the
      // resulting points are wrapped in a rectangle.
      return Geometry.BoundRect(Enumerable.Range(0, PointCount - 1).ToList().ConvertAll(C => Geometry.MOrani(Point1, Point2, C, -1))).ToArray();
    }

    /// <summary>
    /// Gives the boundaries of the shape. Direction of the bounds C1 to C2 is DirX and C3 to C4 is DirY for the returned rect
    /// </summary>
    /// <param name="DirX"></param>
    /// <param name="DirY"></param>
    /// <returns></returns>
    public override Vec2[] Bounds(Vec2 DirX, Vec2 DirY)
    {
      return Bounds();
    }
    private void JustifyByDimType()
    {

      WhereIsTheText();

      // Diameter and radial dimensions with translated points are left-justified, angular ones
      // follow the insert's horizontal justification, and other types are only placed.
      if (DimType == DimTypes.dim_Diameter_Tp || DimType == DimTypes.dim_Radial_Tp)
          JustfyText(Justification.hor_left, Justification.ver_center);
      if (DimType == DimTypes.dim_Angular_Tp)
          JustfyText(Insert.TextJustHor, Justification.ver_center);
    }

    /// <summary>
    /// Recalculates the points and value. 
    /// </summary>
    /// <param name="CalcTextPos">No need to be True. Only True value is already recalculated. Only need to be true when Rotation or Justification is changed by the user.</param>
    /// <returns></returns>
    /// <remarks>If no need to recalc just call ReplaceProp(-1, LinePosition, false);</remarks>
    public bool ChangePoint(bool CalcTextPos)
    {
      // CalcTextPos is not read; the whole recalculation always runs.
      JustifyByDimType();
      NDrwng_Farys.MaxIntsect = 0;
      CommonBoundAlgorithm();
      AttachPointsToText(insrt, TextPosition);

      return true;
    }

    /// <summary>
    /// Text rotation of the dimension
    /// </summary>
    public double TextRotInRad
    {
      get
      {
        return insrt.RotationInRad;
      }
    }

    /// <summary>
    /// It replaces a property. For this shape, yor can only use Points, PointCount
    /// </summary>
    /// <remarks>When ChangeProp is used to change points. First two points and then third point or when change more than three points, lock the recalculation with 
    /// LockCalculations=TRUE;
    /// .... edit points
    /// LockCalculations=False;
    /// ChangeProp((object)0)
    /// </remarks>
    public override void ChangeProp(params object[] Prop)
    {
      // OBJECT(TEXT,STRING)       => TO CHANGE DEF TEXT
      // OBJECT((Vec2, Vec2))      => CHANGE DIMENSION POINTS(Def1, Def2)
      // OBJECT(TYPE Of DimStyle)  => CHANGE DIM STYLE
      // OBJECT((0 recalc | 1 Points | 2 Text RowPosValue,  Vec2 RowPosValue))
      switch (Prop.Length)
      {
        case 1:
          if (Prop[0] is string) Text = (string)Prop[0];
          // A tuple replaces both dimension points, and an int recalculates from the current Def1,
          // Def2 and line position.
          if (Prop[0] is (Vec2, Vec2))  ReplacePoint(((Vec2, Vec2))Prop[0]);
          if (Prop[0] is DimStyle) DimStyle = (DimStyle)Prop[0];
          if (Prop[0] is int) ChangePoint((int)Prop[0],new[] { DefPoint1, DefPoint2, LinePosition});
          break;
        case 2:
          // This form takes an int index with a new point.
          if (Prop[0] is int && Prop[1] is Vec2) ChangePoint((int)Prop[0], (Vec2)Prop[1]);
          break;
      }
    }

    /// <summary>
    /// Draws the dimension text on the graphics.
    /// </summary>
    /// <returns></returns>
    public override bool ToGraphics(System.Drawing.Graphics g)
    {

      // A new font and brush are created on every call. The style text colour wins unless it
      // equals the entity colour.
      g.DrawString(GetText(), this.DimStyle.TextStyle.CreateFont(this.Height), new SolidBrush((DimStyle.TextColor == this.Color ? this.Color : DimStyle.TextColor).ToColor(NDrwng_Generic.drwColorINDEX.Index256RGB)), TextPosition.ToPointF, StringFormat.GenericTypographic);
      return true;
    }

    /// <summary>
    /// It makes a new copy of the text on the target drawing. Use the AllEntityCollections to add it to a drawing structure
    /// </summary>
    /// <param name="targetdrawing"></param>
    /// <returns></returns>
    public override void CarbonCopy(DrawingBase targetdrawing)
    {
      Dimension bfr1 = new Dimension();
      CarbonCopy(bfr1, targetdrawing.DrwngMain);
      targetdrawing.Add(bfr1);
    }

    /// <summary>
    /// It makes a new copy of the shape on the target drawing.
    /// </summary>
    /// <param name="target"></param>
    /// <param name="targetdrawing"></param>
    /// <returns></returns>
    public override void CarbonCopy(Entity target, DrawingFormats targetdrawing)
    {
      Dimension bfr1 = target as Dimension;

      // A style is matched by name. When none is found, a new DimStyle(true) is made that is not
      // added to the target's style list.
      if (targetdrawing.DimStyles.ContainsName(DimStyle.Name))
        bfr1.DimStyle = targetdrawing.DimStyles[DimStyle.Name];
      else
        bfr1.DimStyle = new DimStyle(true);


      // The insert is shared, not copied, so the source and the copy point to the same Insert
      // object.
      bfr1.insrt = insrt;
      bfr1.Height = Height;

      bfr1.TxtPosPrefer = TxtPosPrefer;
      bfr1.DimType = DimType;
      bfr1.rotInRad = rotInRad;
      bfr1.UserText = UserText;
      bfr1.text = text;

      IsTransfered = false;
      bfr1.CarbonCopyToPointStream(this, targetdrawing);
      bfr1.TransferProperties(this, targetdrawing);
    }

    /// <summary>
    /// Scales the shape on the drawing
    /// </summary>
    /// <param name="Xo"></param>
    /// <param name="Yo"></param>
    /// <param name="Factor"></param>
    public override void Scale(double Xo, double Yo, double Factor)
    {
      Geometry.Scale(this, Xo, Yo, Factor);
      Height = (float)(Height * Factor);
      // Every public instance double field on the DimStyle is multiplied by Factor. The style
      // object may be shared, so other dimensions using it are scaled as well.
      typeof(DimStyle).GetFields().Where(d => !d.IsStatic && d.FieldType == typeof(double)).ToList().ForEach(d=> { typeof(DimStyle).GetField(d.Name).SetValue(this.DimStyle, ((double)d.GetValue(this.DimStyle)) * Factor); });
      // The points are recalculated after the scale so the text follows the new sizes.
      ChangePoint(0);
    }

    /// <summary>
    /// Move the shape
    /// </summary>
    /// <param name="dX"></param>
    /// <param name="dY"></param>
    public override Entity CopyTo(double dX, double dY)
    {
      Dimension d = (Dimension)MemberwiseClone();
      d.Pnts = Pnts.Select(p => p + new Vec2(dX, dY)).ToList();
      return d;
    }

    public override void Move(double dX, double dY)
    {
      Point1 = Point1 + (new Vec2(dX, dY));
      Point2 = Point2 + (new Vec2(dX, dY));
      Point3 = Point3 + (new Vec2(dX, dY));
      Point4 = Point4 + (new Vec2(dX, dY));
    }

    /// <summary>
    /// SelectWindow alternative
    /// </summary>
    /// <param name="SelectRectangle"></param>
    /// <param name="Command"></param>
    /// <param name="CrossingSelectionOK"></param>
    /// <returns></returns>
    public override Entity.SelectCommand Select(Vec2[] SelectRectangle, SelectCommand Command, bool CrossingSelectionOK)
    {
      // The four defining points plus points sampled along the text-to-line vector make up the
      // outline tested against the selection.
      IEnumerable<Vec2> bfr1 = Point1.AsEnumerable<Vec2>().Concat<Vec2>(Point2.AsEnumerable<Vec2>()).Concat<Vec2>(Point3.AsEnumerable<Vec2>()).Concat<Vec2>(Point4.AsEnumerable<Vec2>());
      List<Vec2> ShapePoints = (TextPosition - LinePosition).VectorOf(1, 4.0).ToList().ConvertAll<Vec2>(C => C.Translate(Point1, LinePosition)).Concat<Vec2>(bfr1).ToList();
      List<Vec2> SelectPoints = SelectRectangle.ToList<Vec2>();

      ShapePoints.LineStatus(SelectPoints);
      bool CrossingSelection = ShapePoints.Crossing(SelectPoints, true, true) > 0;
      bool InsideCompletely = ShapePoints.Crossing(SelectPoints, false, false) == 0;
      if (CrossingSelectionOK)
        InsideCompletely = false;
      else
        CrossingSelection = false;
      if (CrossingSelection && Command == SelectCommand.CROSSING)
      {
        Selected = !Selected;
        return Operation_Completed;
      }
      if (CrossingSelection && Command == SelectCommand.WINDOW)
      {
        Selected = false;
        return Command;
      }
      if (InsideCompletely)
      {
        switch (Command)
        {
          case SelectCommand.WINDOW:
          case SelectCommand.FORCED:
            Selected = !Selected;
            return Operation_Completed;
          case SelectCommand.CROSSING:
            Selected = false;
            return Command;
          case SelectCommand.EXCEPT:
            Selected = false;
            return Operation_Completed;
        }
      }
      // Outside the window only FORCED reports completion; every command deselects.
      if (!InsideCompletely)
      {
        switch (Command)
        {
          case SelectCommand.EXCEPT:
          case SelectCommand.CROSSING:
          case SelectCommand.WINDOW:
            Selected = false;
            return Command;
          case SelectCommand.FORCED:
            Selected = false;
            return Operation_Completed;
        }
      }
      return Command;
    }

    /// <summary>
    /// It converts shape into a straight line.
    /// </summary>
    /// <returns></returns>
    public override List<Vec2[]> ToLines()
    {
      List<Vec2[]> Result = new List<Vec2[]>();
      Vec2[] FourPoints = CommonBoundAlgorithm();
      Result.Add(new Vec2[] { FourPoints[0], FourPoints[1] });
      Result.Add(new Vec2[] { FourPoints[1], FourPoints[2] });
      Result.Add(new Vec2[] { FourPoints[2], FourPoints[3] });
      Result.Add(new Vec2[] { FourPoints[3], FourPoints[0] });
      return Result;
    }


    /// <summary>
    /// It returns program readable shape data.
    /// </summary>
    /// <returns></returns>
    public override List<Vec2> ToPoints()
    {
      List<Vec2> Result = new List<Vec2>();
      Result.AddRange(Point1.ConvertToBaseType<Vec2>());
      Result.AddRange(Point2.ConvertToBaseType<Vec2>());
      Result.AddRange(Point3.ConvertToBaseType<Vec2>());
      Result.AddRange(Point4.ConvertToBaseType<Vec2>());


      return Result;
    }

    /// <summary>
    /// Reserved
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {

      // Shows both definition points in brackets followed by the measured text, leaving out user
      // text.
      return "[" + DefPoint1 + "," + DefPoint2 + "]" + GetText();
    }
  }
}
