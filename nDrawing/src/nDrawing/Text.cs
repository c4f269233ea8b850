using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;

using Genel;
using static nDrawing.TextStyle;

namespace nDrawing
{
  /// <summary>
  /// Text Entity
  /// </summary>
  [Serializable]
  public partial class Text : Entity
  {

    /// <summary>
    /// Justify options
    /// </summary>
    public enum Justify
    {
      TopLeft, BottomLeft
    }

    /// <summary>
    /// Movefy options
    /// </summary>
    public enum MoveJustfy
    {
      TopLeftDEFAULT, MiddleLeft, BottomLeft, TopMiddle, MiddleMiddle, BottomMiddle, TopRight, MiddleRight, BottomRight
    }


    /// <summary>
    /// Default value of Text Justfy
    /// </summary>
    public static Text.Justify DefaultJust = Text.Justify.TopLeft;

    /// <summary>
    /// Definition Text
    /// </summary>
    public string text;

    /// <summary>
    /// Definition Text Height on unit 1 system
    /// </summary>
    public float Height;

    /// <summary>
    /// Text Style
    /// </summary>
    public TextStyle TextStyle;

    /// <summary>
    /// Rotation Properties
    /// </summary>
    public double RotationInRad;

    /// <summary>
    /// Just Property
    /// </summary>
    public Text.Justify Just;

    /// <summary>
    /// Entity Type
    /// </summary>
    public override DrwngEnts MyType { get { return DrwngEnts.Text; } }

    /// <summary>
    /// Height to be used on the screen or in the drawing.
    /// </summary>
    public float DrawingHeight { get { return Height; } }

    /// <summary>
    /// Bounds of the Text at the drawing
    /// </summary>
    /// <returns></returns>
    public Vec2[] Bounds4()
    {
      // Corners come from TextCorners with this text's own style, height and justification, so
      // they follow the stored Point1 and RotationInRad without any caching.
      return Text.TextCorners(text, Point1, RotationInRad, TextStyle.LogFontFormat, Height, TextStyle.WidthFactor, Just);
    }

    /// <summary>
    /// Width passed to MeasureText is height times widthFactor; for example a height of 10 with a
    /// factor of 0.8 measures with a width of 8.
    /// </summary>
    internal static Vec2[] TextCorners(string content, Vec2 basePoint, double rotation, TextStyle.LOGFONT logFont, float height, float widthFactor, Text.Justify just)
    {
      // TopLeft uses the base point as is. Any other Justify value first shifts the base point
      // before the measured box is placed and rotated.
      if (just == Justify.TopLeft)
        return Text.MeasureText(logFont, height, height * widthFactor, content).TransformSelf(basePoint, rotation).ToArray();
      // The shift is the negated measured Y times the sine of the rotation, so at zero rotation
      // the sine is 0 and the bottom-left case places the box exactly as TopLeft does.
      Vec2 CornerBottomLeft = (Vec2)(-Text.MeasureText(logFont, height, height * widthFactor, content).Y * Math.Sin(rotation));
      return Text.MeasureText(logFont, height, height * widthFactor, content).TransformSelf(DSystem.Move(basePoint, CornerBottomLeft), rotation).ToArray();
    }

    /// <summary>
    /// Rotate text base point around Point1. Text main direction is not changed
    /// </summary>
    /// <param name="AngleInRad"></param>
    /// <param name="FromCenter">Rotation is done around the center of the text</param>
    /// <param name="CorrectTxtDir">If text is upside down then it turns it default direction</param>
    /// <returns></returns>
    public bool ChangeTxtRot(double AngleInRad, bool FromCenter, bool CorrectTxtDir)
    {
      // A BottomLeft text is first moved to the TopLeftDEFAULT case before the angle is added, so
      // the later steps always start from a top-left base point.
      bool UpsideDown;
      if (Just == Justify.BottomLeft) MoveByJustfy(MoveJustfy.TopLeftDEFAULT);
      RotationInRad += AngleInRad;

      // BoundAng limits the rotation to the range between 1.5π and 0.5π, and the modulo by π tests
      // whether the result sits on a π multiple within 0.001. Only then is the text taken as
      // upside down. The test is skipped entirely when CorrectTxtDir is false.
      UpsideDown = CorrectTxtDir && (((Geometry.BoundAng(1.5 * Math.PI, 0.5 * Math.PI, RotationInRad) - 0.5 * Math.PI) % Math.PI).IsZero(0.001));
      if (UpsideDown) OverTurn();

      // The centre is read before the base point moves, then restored with ReplaceProp. That way
      // the text ends up turned around its own centre and not around the shifted base point.
      if (FromCenter)
      {
        Vec2 bfrGetCenter = GetCenter();
        if (Just == Justify.TopLeft)
          MoveByJustfy(MoveJustfy.BottomLeft);
        else
          MoveByJustfy(MoveJustfy.TopLeftDEFAULT);
        ReplaceProp(bfrGetCenter);
      }

      // Every path returns true, so callers cannot use the result to tell whether anything
      // changed.
      return true;
    }

    /// <summary>
    /// Try to display text starting from beginning to end
    /// </summary>
    public void OverTurn()
    {
      // Width and height come from the bounds before the π turn. ShiftBaseForOverTurn must
      // therefore run before RotationInRad changes.
      ShiftBaseForOverTurn(Bounds()[2].ToVec2X() - Bounds()[0].ToVec2X(), Bounds()[3].ToVec2Y() - Bounds()[0].ToVec2Y());
      RotationInRad += Math.PI;
    }

    private void ShiftBaseForOverTurn(double width, double height)
    {
      // Only TopLeft texts move their base point on an overturn; other justifications only get the
      // extra π.
      if (Just != Justify.TopLeft)
        return;
      // Above 1.5π the base moves back by the width, and also by the height when the angle sits on
      // a π multiple. Otherwise it moves only by the height, or not at all.
      if (RotationInRad > 1.5 * Math.PI)
        Point1 += ((Geometry.BoundAng(0.0, 0.5 * Math.PI, RotationInRad) - 0.0) % Math.PI).IsZero(0.01) ? (Vec2)(-width * DSystem.Right - height * DSystem.Down) : (Vec2)(-width * DSystem.Right);
      else
        Point1 += ((Geometry.BoundAng(0.0, 0.5 * Math.PI, RotationInRad) - 0.0) % Math.PI).IsZero(0.01) ? (Vec2)(height * DSystem.Down) : Origo;
    }

    /// <summary>
    /// Text width and height. Based on RotationInRad and Height
    /// </summary>
    /// <param name="Width"></param>
    /// <param name="Height"></param>
    public void WidthHeight(out double Width, out double Height)
    {
      // PointNext lies one Height away, perpendicular to the text direction. Its Y difference
      // tells whether that direction has a vertical part.
      Vec2 PointNext = Point1 + Geometry.Polar(Origo, this.Height, this.RotationInRad + (0.5 * Math.PI));

      double dY = PointNext.ToVec2Y() - Point1.ToVec2Y();

      // H is 1 when dY is non-zero and 0 when it is zero; W is the complement.
      double H = Math.Abs(Party.Sgn(dY));
      double W = 1 - H;

      // With H and W always adding up to 1, both outputs always equal this.Height. For example, a
      // height of 5 gives 5 × 5 as the width and height at any angle.
      Width = W * this.Height + H * this.Height;
      Height = H * this.Height + W * this.Height;
    }
    /// <summary>
    /// Text width and height. Based on RotationInRad and Height
    /// </summary>
    /// <returns></returns>
    public Vec2 WidthHeight()
    {
      double Width;
      double Height;
      WidthHeight(out Width, out Height);
      return new Vec2(Width, Height);
    }

    /// <summary>
    /// Gives the boundaries of the shape.
    /// </summary>
    /// <returns></returns>
    public override Vec2[] Bounds()
    {
      // The four corners from CommonBoundAlgorithm are reduced to an enclosing rectangle with
      // BoundRect.
      return Geometry.BoundRect(CommonBoundAlgorithm().ToList()).ToArray();
    }

    /// <summary>
    /// Gives the boundaries of the shape. Direction of the boundsC1 to C2 is DirX and C3 to C4 is DirY for the returned rect
    /// </summary>
    /// <param name="DirX"></param>
    /// <param name="DirY"></param>
    /// <returns></returns>
    public override Vec2[] Bounds(Vec2 DirX, Vec2 DirY)
    {
      // The axis arguments are ignored, so the rectangle is the same as the one from the
      // parameterless overload.
      return Bounds();
    }

    /// <summary>
    /// It replaces a property. For this text, yor can only use a point or a Justify value
    /// </summary>
    /// <param name="Prop"></param>
    public override void ChangeProp(params object[] Prop)
    {
      // Only calls with a single argument are handled; calls with any other count change nothing.
      switch (Prop.Length)
      {
        case 1:
          // A Vec2 is passed on to the base entity to replace the point, and a Justify value only
          // sets Just without moving the text.
          if (Prop[0] is Vec2) base.ChangeProp(Prop[0]);
          if (Prop[0] is Justify) Just = (Justify)Prop[0];
          break;
      }
    }

    /// <summary>
    /// Text content. Returns Text
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {

      // This throws when text is null.
      return text.ToString();
    }

    /// <summary>
    /// It converts shape into a straight line.
    /// </summary>
    /// <returns></returns>
    public override List<Vec2[]> ToLines()
    {
      List<Vec2[]> Result = new List<Vec2[]>();
      // The edges run 0-1, 1-2, 2-3, 3-0, closing the box; this needs CommonBoundAlgorithm to
      // return at least four points.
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
      List<Vec2> Result = new List<Vec2>(Point1.ConvertToBaseType<Vec2>());
      return Result;
    }

    /// <summary>
    /// Reserved
    /// </summary>
    /// <param name="g"></param>
    /// <returns></returns>
    public override bool ToGraphics(System.Drawing.Graphics g)
    {
      return true;
    }

    internal static Vec2 MeasureText(TextStyle.LOGFONT logFont, float height, float width, string content)
    {
      // Each side is raised to at least 1 because Bitmap does not accept a zero size. The bitmap
      // only serves as a measuring surface for Graphics.
      using (Bitmap bfr1 = new Bitmap(Math.Max(1, (int)height), Math.Max(1, (int)width)))
      using (Graphics graphics = Graphics.FromImage(bfr1))
      {
        System.Drawing.Font font;
        // This test compares height with 1% of itself, so it only holds when height is zero or
        // very small. In that case Arial is used in pixel units and width is set to height.
        if (height.IsZero(0.01 * height))
        {
          font = new System.Drawing.Font("Arial", height, GraphicsUnit.Pixel);
          width = height;
        }
        else
          font = TextStyle.CreateFont(logFont, height, width);
        // GDI+ takes a text contrast from 0 to 12 and refuses more; 12 is its highest.
        float contrast = 12f;
        graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
        graphics.TextContrast = (int)contrast;
        // An empty or null content is measured as "a", so empty text still gets a non-zero width.
        // GenericTypographic leaves out the extra padding that GDI+ adds by default.
        SizeF size = graphics.MeasureString(content == null || content == string.Empty ? "a" : content, font, new PointF(0.0f, 0.0f), StringFormat.GenericTypographic);
        font.Dispose();
        // Only the measured width is used; the height of the result is the requested width, cut to
        // an int. For example, a measured width of 37.8 with width 8 gives (37, 8).
        return (Vec2)new Size((int)size.Width, (int)width);
      }
    }

    /// <summary>
    /// Scales the text by given factor from a given origin
    /// </summary>
    /// <param name="Xo"></param>
    /// <param name="Yo"></param>
    /// <param name="Factor"></param>
    public override void Scale(double Xo, double Yo, double Factor)
    {
      // Geometry.Scale moves the points. The height is scaled separately here, because it is a
      // plain field and not a point.
      Geometry.Scale(this, Xo, Yo, Factor);
      Height = (float)(Height * Factor);
    }

    /// <summary>
    /// Moves text base point relative to text. That means it will get the Top Right Point or move left
    /// </summary>
    /// <param name="MoveJustfy"></param>
    public void MoveByJustfy(MoveJustfy MoveJustfy)
    {
      // The factor of 1 keeps the current Height.
      MoveByJustfy(MoveJustfy, 1);
    }

    /// <summary>
    /// Moves text base point relative to text. That means it will get the Top Right Point or move left
    /// </summary>
    /// <param name="MoveJustfy"></param>
    /// <param name="HeightFactor">Negative factor gives user defined value Height in System Unit 1</param>
    public void MoveByJustfy(MoveJustfy MoveJustfy, double HeightFactor)
    {
      // tx and ty are the extent of the bounds between corners 0 and 2. Each case then moves the
      // base point by minus half or minus all of these amounts.
      double tx = Bounds()[2].ToVec2X() - Bounds()[0].ToVec2X();
      double ty = Bounds()[2].ToVec2Y() - Bounds()[0].ToVec2Y();
      Vec2 P0 = Point1;
      switch (MoveJustfy)
      {
        case Text.MoveJustfy.TopLeftDEFAULT:
          break;
        case Text.MoveJustfy.MiddleLeft:
          P0 += new Vec2(0.0, -ty * 0.5);
          break;
        case Text.MoveJustfy.BottomLeft:
          P0 += new Vec2(0.0, -ty);
          break;
        case Text.MoveJustfy.TopMiddle:
          P0 += new Vec2(-tx * 0.5, 0.0);
          break;
        case Text.MoveJustfy.MiddleMiddle:
          P0 += new Vec2(-tx * 0.5, -ty * 0.5);
          break;
        case Text.MoveJustfy.BottomMiddle:
          P0 += new Vec2(-tx * 0.5, -ty);
          break;
        case Text.MoveJustfy.TopRight:
          P0 += new Vec2(-tx, 0.0);
          break;
        case Text.MoveJustfy.MiddleRight:
          P0 += new Vec2(-tx, -ty * 0.5);
          break;
        case Text.MoveJustfy.BottomRight:
          P0 += new Vec2(-tx, -ty);
          break;
      }
      // A negative factor sets an absolute height equal to its magnitude, so −2.5 gives a height
      // of 2.5. A positive factor multiplies the current height, so 2 turns a height of 3 into 6.
      // A factor of zero makes the height zero.
      if (HeightFactor < 0.0) Height = (float)-HeightFactor;
      else Height = (float)(Height * HeightFactor);

      ReplaceProp(P0);
    }

    /// <summary>
    /// It makes a new copy of the text on the target drawing. Use the AllEntityCollections to add it to a drawing structure
    /// </summary>
    /// <param name="targetdrawing"></param>
    /// <param name="AEC"></param>
    /// <returns></returns>
    public override void CarbonCopy(DrawingFormats targetdrawing, AllEntityCollections AEC)
    {

      Text bfr1 = new Text();
      // Clone fills in the copy's fields before the style is replaced. The new Text is attached
      // only to AEC.Texts; it is not added to any drawing here.
      Clone((Entity)bfr1);
      bfr1.TextStyle = TextStyle.CarbonCopy(targetdrawing, AEC.TextStyles);
      AEC.Texts.AddLast((Entity)bfr1);
    }

    /// <summary>
    /// It makes a new copy of the text on the target drawing. Use the AllEntityCollections to add it to a drawing structure
    /// </summary>
    /// <param name="targetdrawing"></param>
    /// <returns></returns>
    public override void CarbonCopy(DrawingBase targetdrawing)
    {
      // The copy is built in a fresh collection of the target, and each Text in it is then added
      // to the target drawing.
      AllEntityCollections aec = targetdrawing.NewAEC();
      CarbonCopy(targetdrawing.DrwngMain, aec);
      aec.Texts.ForEach(C => targetdrawing.Add(C));
    }

    /// <summary>
    /// It makes a new copy of the text on the target drawing. Use the AllEntityCollections to add it to a drawing structure
    /// </summary>
    /// <param name="target"></param>
    /// <param name="targetdrawing"></param>
    /// <returns></returns>
    public override void CarbonCopy(Entity target, DrawingFormats targetdrawing)
    {
      // Target is expected to be a Text; any other entity makes bfr1 null and throws at the next
      // line.
      Text bfr1 = target as Text;

      // The style is matched in the target by TypeFace and created there when no match exists, so
      // the copy never refers to the source drawing's style object.
      bfr1.TextStyle = FindOrCreateTextStyle(targetdrawing);
      bfr1.RotationInRad = RotationInRad;
      bfr1.Just = Just;
      bfr1.Height = Height;
      bfr1.text = text;
      // IsTransfered is cleared on the source before its points and properties are streamed
      // across.
      IsTransfered = false;
      bfr1.CarbonCopyToPointStream(this, targetdrawing);
      bfr1.TransferProperties(this, targetdrawing);
    }


    /// <summary>
    /// It makes a new copy of the text on the target drawing. Use the AllEntityCollections to add it to a drawing structure
    /// </summary>
    /// <param name="target"></param>
    /// <returns></returns>
    public override void CarbonCopy(Entity target)
    {
      Text bfr1 = target as Text;

      // The target entity's own drawing gives the style lookup and the property transfer.
      bfr1.TextStyle = FindOrCreateTextStyle(target.DrwngMain);
      bfr1.RotationInRad = RotationInRad;
      bfr1.Just = Just;
      bfr1.Height = Height;
      bfr1.text = text;
      IsTransfered = false;
      bfr1.CarbonCopyToPointStream(this, target.DrwngMain);
      bfr1.TransferProperties(this, target.DrwngMain);
    }

    /// <summary>
    /// It makes a new copy of the text on the target drawing. Use the AllEntityCollections to add it to a drawing structure
    /// </summary>
    /// <param name="target"></param>
    /// <param name="dX"></param>
    /// <param name="dY"></param>
    /// <returns></returns>
    public override void CarbonCopy(Entity target, double dX, double dY)
    {
      Text bfr1 = target as Text;

      bfr1.TextStyle = FindOrCreateTextStyle(target.DrwngMain);
      bfr1.RotationInRad = RotationInRad;
      bfr1.Just = Just;
      bfr1.Height = Height;
      bfr1.text = text;
      IsTransfered = false;
      // dX and dY offset the streamed points, so this copy also moves the text.
      bfr1.CarbonCopyToPointStream(this, target.DrwngMain, dX, dY);
      bfr1.TransferProperties(this, target.DrwngMain);
    }

    private TextStyle FindOrCreateTextStyle(DrawingFormats drawing)
    {
      // The lookup key is the TypeFace. A new style is given this style's height and Adi.
      if (drawing.TextStyles.ContainsName(this.TextStyle.TypeFace))
      {
        return drawing.TextStyles[this.TextStyle.TypeFace];
      }
      else
      {
        return drawing.TextStyles.NewTextStyle(this.TextStyle.TypeFace, this.TextStyle.Height, this.TextStyle.Adi);
      }
    }

    /// <summary>
    /// It does a copy of the entity in the given point
    /// </summary>
    /// <param name="dX"></param>
    /// <param name="dY"></param>
    /// <returns></returns>
    public override Entity CopyTo(double dX, double dY)
    {
      Text bfr1 = new Text();

      // The copy shares this TextStyle object because both stay in the same drawing, so a change
      // to the style shows on both.
      bfr1.TextStyle = TextStyle;
      bfr1.RotationInRad = RotationInRad;
      bfr1.Just = Just;
      bfr1.Height = Height;
      bfr1.text = text;

      return CarbonCopyToPointStream(bfr1, dX, dY);
    }

    /// <summary>
    /// Rotates the shape
    /// </summary>
    /// <param name="CentX"></param>
    /// <param name="CentY"></param>
    /// <param name="AngInRad"></param>
    public override void Rotate(double CentX, double CentY, double AngInRad)
    {
      // Only the base point circles the centre, and the angle is also added to the text's own
      // rotation so the text turns with it.
      Vec2 P0 = Geometry.LineRotateByPoint(new Vec2(CentX, CentY), Point1, AngInRad);
      ReplaceProp(P0);
      RotationInRad += AngInRad;
    }

    /// <summary>
    /// Move the shape
    /// </summary>
    /// <param name="dX"></param>
    /// <param name="dY"></param>
    public override void Move(double dX, double dY)
    {
      // Text has only Point1, so moving that one point moves the whole text.
      Point1 = Point1 + (new Vec2(dX, dY));
    }

    /// <summary>
    /// It has two usage. Select by bounds or by points. If selected is changed it returns True. This function be call with AND or OR or FORCE in the Command
    /// When it returns TRUE it assigns shape to Selected 
    /// </summary>
    /// <param name="SelectRectangle">Selection point or area</param>
    /// <param name="InsideSelectionWin">Selection is by boundaries with this input</param>
    /// <returns></returns>
    public override bool SelectWin(Vec2[] SelectRectangle, bool InsideSelectionWin)
    {
      bool bfr1;

      // A window tests the whole corner polygon against the rectangle. Otherwise only
      // SelectRectangle[0] is tested, as a picked point, so the array must not be empty.
      if (InsideSelectionWin)
        bfr1 = Geometry.IsInside(Bounds4().ToList(), SelectRectangle.ToList());
      else
        bfr1 = Geometry.IsOn(Bounds4().ToList(), SelectRectangle[0]);

      return bfr1;
    }

    /// <summary>
    /// SelectWindow alternative
    /// </summary>
    /// <param name="SelectRectangle"></param>
    /// <param name="Command"></param>
    /// <param name="CrossingSelectionOK"></param>
    /// <returns></returns>
    public override Entity.SelectCommand Select(Genel.Vec2[] SelectRectangle, SelectCommand Command, bool CrossingSelectionOK)
    {
      List<Vec2> FourPoints = CommonTextBounds;
      List<Vec2> Poly = SelectRectangle.ToList();
      // LineStatus runs on the corners before either Crossing call.
      FourPoints.LineStatus(Poly);

      // The crossing test counts edge crossings and the inside test requires none.
      // CrossingSelectionOK then keeps only one of the two flags.
      bool CrossingSelection = FourPoints.Crossing(Poly, true, true) > 0;
      bool InsideCompletely = FourPoints.Crossing(Poly, false, false) == 0;

      if (CrossingSelectionOK) InsideCompletely = false;
      else CrossingSelection = false;

      // With a crossing selection, a CROSSING command toggles the selection and a WINDOW command
      // always deselects.
      if (CrossingSelection && Command == SelectCommand.CROSSING)
      {
        Selected = !Selected;
        return OperationCompleted();
      }

      if (CrossingSelection && Command == SelectCommand.WINDOW)
      {
        Selected = false;
        return Command;
      }

      if (InsideCompletely)
      {
        // For a text fully inside, EXCEPT deselects and completes, CROSSING deselects and passes
        // the command on, and WINDOW or FORCED toggle it.
        if (Command == SelectCommand.EXCEPT)
        {
          Selected = false;
          return OperationCompleted();
        }

        if (Command == SelectCommand.CROSSING)
        {
          Selected = false;
          return Command;
        }

        if (Command == SelectCommand.WINDOW)
        {
          Selected = !Selected;
          return OperationCompleted();
        }

        if (Command == SelectCommand.FORCED)
        {
          Selected = !Selected;
          return OperationCompleted();
        }
      }

      // For a text not fully inside, every command deselects; only FORCED reports the operation as
      // completed.
      if (!InsideCompletely)
      {

        if (Command == SelectCommand.EXCEPT)
        {
          Selected = false;
          return Command;
        }

        if (Command == SelectCommand.CROSSING)
        {
          Selected = false;
          return Command;
        }

        if (Command == SelectCommand.WINDOW)
        {
          Selected = false;
          return Command;
        }

        if (Command == SelectCommand.FORCED)
        {
          Selected = false;
          return OperationCompleted();
        }

      }

      return Command;

    }
  }
}
