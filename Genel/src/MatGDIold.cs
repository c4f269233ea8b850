/*
 * Holds a 2D affine transform as six doubles and uses it to map model points to screen points and
 * to draw lines, polylines, dashed lines, arcs and text on a System.Drawing Graphics. The six
 * doubles are laid out like a GDI+ Matrix. The mapping negates the linear Y result but adds M32
 * unchanged. Most drawing methods write that formula inline rather than calling ModelToScreen.
 * Rotate, Translate and Scale change the fields in place, so each acts on the transform already
 * held. DrawText builds a temporary matrix that way and puts the fields back with Save and
 * Restore; dashed output comes from a private generator that widens a line with a cosine-shaped
 * dash pattern.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Runtime.CompilerServices;
using Font = System.Drawing.Font;
using Pen = System.Drawing.Pen;
namespace Genel;

[Serializable]
public class MatGDIold
{
    /// <summary>
    /// Arc segments per full turn before DrawArc multiplies by 4; the constructors assign the
    /// literal 8, equal to this value.
    /// </summary>
    public const int DefCircQuality = 8;

    /// <summary>
    /// Passed as ParcSa by the two shorter DrawArc overloads.
    /// </summary>
    public int CircQuality;

    /// <summary>
    /// M11, M12, M21, M22 are the linear part and M31, M32 the translation, in Matrix.Elements
    /// order; a point maps as x' = x*M11 + y*M21 + M31 and y' = -(x*M12 + y*M22 - M32).
    /// </summary>
    public double M11;

    public double M12;

    public double M21;

    public double M22;

    public double M31;

    public double M32;

    /// <summary>
    /// Returns a new array in Matrix.Elements order so Restore can put the values back; CircQuality
    /// is not included.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public double[] Save()
    {
        return new double[6]
        {
            M11,
            M12,
            M21,
            M22,
            M31,
            M32
        };
    }

    /// <summary>
    /// gstate must hold at least six values in Save's order, or indexing throws
    /// IndexOutOfRangeException.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Restore(double[] gstate)
    {
        M11 = gstate[0];
        M12 = gstate[1];
        M21 = gstate[2];
        M22 = gstate[3];
        M31 = gstate[4];
        M32 = gstate[5];
    }

    /// <summary>
    /// Starts as identity with 8 arc segments per turn.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public MatGDIold()
    {
        CircQuality = 8;
        ResetTransform();
    }

    /// <summary>
    /// Stores the elements as given without calling ResetTransform.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public MatGDIold(double M11, double M12, double M21, double M22, double M31, double M32)
    {
        CircQuality = 8;
        this.M11 = M11;
        this.M12 = M12;
        this.M21 = M21;
        this.M22 = M22;
        this.M31 = M31;
        this.M32 = M32;
    }

    /// <summary>
    /// The matrix of a drawing's window transform: the model point (x, y) lands on the window
    /// pixel (X + x*Scale, Y + y*Scale). The window size is not needed for it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public MatGDIold(int ScreenHeight, int ScreenWidth, Matrix2 Transform, int CircQuality)
        : this(Transform.Scale, 0.0, 0.0, -Transform.Scale, Transform.X, Transform.Y)
    {
        this.CircQuality = CircQuality;
    }

    /// <summary>
    /// Takes over g's current transform, so later drawing through this object lines up with what g
    /// already uses; g itself is not changed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public MatGDIold(Graphics g)
    {
        CircQuality = 8;
        double[] array = new double[6];
        // Copies the six elements of the Graphics transform. Reading g.Transform returns a new
        // Matrix, which is disposed after the copy.
        using (Matrix transform = g.Transform)
        {
            transform.Elements.CopyTo(array, 0);
        }
        M11 = array[0];
        M12 = array[1];
        M21 = array[2];
        M22 = array[3];
        M31 = array[4];
        M32 = array[5];
    }

    /// <summary>
    /// Builds a new instance on each read, so changing one does not affect later reads.
    /// </summary>
    public static MatGDIold Identity
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return new MatGDIold(1.0, 0.0, 0.0, 1.0, 0.0, 0.0);
        }
    }

    /// <summary>
    /// Leaves CircQuality unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ResetTransform()
    {
        M11 = 1.0;
        M12 = 0.0;
        M21 = 0.0;
        M22 = 1.0;
        M31 = 0.0;
        M32 = 0.0;
    }

    /// <summary>
    /// Returns a new array of the same length; an empty list gives an empty array.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Vec2[] ModelToScreen(List<Vec2> ModelCoords)
    {
        Vec2[] array = new Vec2[ModelCoords.Count];
        for (int i = 0; i < array.Length; i++)
        {
            Vec2 vec = ModelCoords[i];
            // The Y result is negated, so model Y points up while screen Y points down. The M21
            // term adds the Y contribution to X.
            array[i] = new Vec2(vec.X * M11 + vec.Y * M21 + M31, 0.0 - (vec.X * M12 + vec.Y * M22 - M32));
        }
        return array;
    }

    /// <summary>
    /// With the window constructor at Scale 2, X 100, Y 50 (so M22 = -2), model (3, 4) becomes (3*2
    /// + 100, -(4*-2 - 50)) = (106, 58).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Vec2 ModelToScreen(Vec2 ModelCoord)
    {
        return new Vec2(ModelCoord.X * M11 + ModelCoord.Y * M21 + M31, 0.0 - (ModelCoord.X * M12 + ModelCoord.Y * M22 - M32));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Vec2 ModelToScreen(double X, double Y)
    {
        return new Vec2(X * M11 + Y * M21 + M31, 0.0 - (X * M12 + Y * M22 - M32));
    }

    /// <summary>
    /// Solves the forward equations for X first, then Y, and M21 does not enter them; tracing (106,
    /// 58) from the window example gives (6/2, (50 - 58)/-2) = (3, 4). A zero M11 or M22 gives
    /// infinite or NaN coordinates.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Vec2 ScreenToModel(Vec2 Point)
    {
        return new Vec2((Point.X - M31) / M11, (M32 - Point.Y - (Point.X - M31) * M12 / M11) / M22);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Vec2 ScreenToModel(double X, double Y)
    {
        return new Vec2((X - M31) / M11, (M32 - Y - (X - M31) * M12 / M11) / M22);
    }

    /// <summary>
    /// Multiplies every row, translation included, by a rotation, so the rotation is about the
    /// origin and applied after the existing transform.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Rotate(double AngleInRad)
    {
        double num = Math.Cos(AngleInRad);
        double num2 = Math.Sin(AngleInRad);
        double m = M11;
        double m2 = M12;
        double m3 = M21;
        double m4 = M22;
        double m5 = M31;
        double m6 = M32;
        M11 = m * num - m2 * num2;
        M12 = m * num2 + m2 * num;
        M21 = m3 * num - m4 * num2;
        M22 = m3 * num2 + m4 * num;
        M31 = m5 * num - m6 * num2;
        M32 = m5 * num2 + m6 * num;
    }

    /// <summary>
    /// Adds to the translation only, so the shift comes after the existing linear part, in the
    /// space before ModelToScreen negates Y.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Translate(double X, double Y)
    {
        M31 += X;
        M32 += Y;
    }

    /// <summary>
    /// Scales the output columns; M31 and M32 are untouched, so the existing translation is not
    /// scaled.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Scale(double X, double Y)
    {
        M11 *= X;
        M12 *= Y;
        M21 *= X;
        M22 *= Y;
    }

    /// <summary>
    /// Maps both ends with the ModelToScreen formula and narrows them to float for GDI+.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void DrawLine(Graphics g, Pen Pen, double PntAX, double PntAY, double PntBX, double PntBY)
    {
        g.DrawLine(Pen, (float)(PntAX * M11 + PntAY * M21 + M31), (float)(0.0 - (PntAX * M12 + PntAY * M22 - M32)), (float)(PntBX * M11 + PntBY * M21 + M31), (float)(0.0 - (PntBX * M12 + PntBY * M22 - M32)));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void DrawLine(Graphics g, Pen Pen, Vec2 PntA, Vec2 PntB)
    {
        g.DrawLine(Pen, (float)(PntA.X * M11 + PntA.Y * M21 + M31), (float)(0.0 - (PntA.X * M12 + PntA.Y * M22 - M32)), (float)(PntB.X * M11 + PntB.Y * M21 + M31), (float)(0.0 - (PntB.X * M12 + PntB.Y * M22 - M32)));
    }

    /// <summary>
    /// With Closed, DrawPolygon joins the last point back to the first; otherwise DrawLines leaves
    /// the figure open.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void DrawLinePoli(Graphics g, Pen Pen, bool Closed, params Vec2[] Pnts)
    {
        PointF[] array = new PointF[Pnts.Length];
        for (int i = 0; i < Pnts.Length; i++)
        {
            Vec2 vec = Pnts[i];
            array[i] = new PointF((float)(vec.X * M11 + vec.Y * M21 + M31), (float)(0.0 - (vec.X * M12 + vec.Y * M22 - M32)));
        }
        if (Closed)
        {
            g.DrawPolygon(Pen, array);
        }
        else
        {
            g.DrawLines(Pen, array);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void DrawLinePoli(Graphics g, Pen Pen, bool Closed, List<Vec2> Pnts)
    {
        PointF[] array = new PointF[Pnts.Count];
        for (int i = 0; i < Pnts.Count; i++)
        {
            Vec2 vec = Pnts[i];
            array[i] = new PointF((float)(vec.X * M11 + vec.Y * M21 + M31), (float)(0.0 - (vec.X * M12 + vec.Y * M22 - M32)));
        }
        if (Closed)
        {
            g.DrawPolygon(Pen, array);
        }
        else
        {
            g.DrawLines(Pen, array);
        }
    }

    /// <summary>
    /// Dashes are generated after the mapping, so dash lengths are in screen units. Each segment is
    /// dashed on its own, so the pattern restarts at every vertex.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void DrawLinePoli(Graphics g, Pen Pen, bool Closed, List<Vec2> Pnts, float LineTypeScale)
    {
        List<PointF> list = new List<PointF>();
        for (int i = 0; i < Pnts.Count; i++)
        {
            Vec2 vec = Pnts[i];
            list.Add(new PointF((float)(vec.X * M11 + vec.Y * M21 + M31), (float)(0.0 - (vec.X * M12 + vec.Y * M22 - M32))));
        }
        // Dashes are built from the screen points collected in list.
        for (int j = 0; j < Pnts.Count - 1; j++)
        {
            PointF vec2 = list[j];
            PointF vec3 = list[j + 1];
            GraphicsPath graphicsPath = DashedLineGenerator(vec2.X, vec2.Y, vec3.X, vec3.Y, LineTypeScale);
            // PathPoints of the widened path are the dash outlines, connected here by DrawLines.
            g.DrawLines(Pen, graphicsPath.PathPoints);
        }
        if (Closed)
        {
            GraphicsPath graphicsPath2 = DashedLineGenerator(list[list.Count - 1].X, list[list.Count - 1].Y, list[0].X, list[0].Y, LineTypeScale);
            g.DrawLines(Pen, graphicsPath2.PathPoints);
        }
    }

    /// <summary>
    /// Dashes are generated in model coordinates and then mapped by a Matrix with M12 and M22
    /// negated. That Matrix gives the same point mapping as ModelToScreen, so here dash lengths
    /// grow and shrink with the transform.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void DrawLine(Graphics g, Pen Pen, Vec2 PntA, Vec2 PntB, float LineTypeScale)
    {
        GraphicsPath graphicsPath = DashedLineGenerator((float)PntA.X, (float)PntA.Y, (float)PntB.X, (float)PntB.Y, LineTypeScale);
        using (Matrix matrix = new Matrix((float)M11, (float)(0.0 - M12), (float)M21, (float)(0.0 - M22), (float)M31, (float)M32))
        {
            graphicsPath.Transform(matrix);
        }
        g.DrawPath(Pen, graphicsPath);
    }

    private static GraphicsPath DashedLineGenerator(Vec2 PntA, Vec2 PntB, float LineTypeScale)
    {
        return DashedLineGenerator((float)PntA.X, (float)PntA.Y, (float)PntB.X, (float)PntB.Y, LineTypeScale);
    }

    /// <summary>
    /// Builds a line path, gives it a dash pattern whose entries follow |cos| across the length,
    /// and widens it into the outlines of the dashes.
    /// </summary>
    private static GraphicsPath DashedLineGenerator(float x1, float y1, float x2, float y2, float LineTypeScale)
    {
        GraphicsPath graphicsPath = new GraphicsPath();
        graphicsPath.AddLine(x1, y1, x2, y2);
        using Matrix matrix = new Matrix();
        // A non-positive scale falls back to 1 so every dash entry stays positive.
        if (LineTypeScale <= 0f)
        {
            LineTypeScale = 1f;
        }
        // One dash entry per roughly 5 units of length plus one; a length of 10 gives round(2) + 1
        // = 3 entries, at angles 0, pi/3 and 2pi/3, which give 2, 1 and 1 times LineTypeScale.
        int num = (int)Math.Round(Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1)) / 5.0) + 1;
        float[] array = new float[num];
        float num2 = (float)(1.0 / (float)num * Math.PI);
        for (int i = 0; i < num; i++)
        {
            // Max keeps each entry above zero where cos crosses zero.
            array[i] = Math.Max((float)(2.0 * Math.Abs(Math.Cos(num2 * (float)i))), 1E-05f) * LineTypeScale;
        }
        graphicsPath.Flatten(matrix, 1f);
        using Pen pen = new Pen(Color.Black)
        {
            DashPattern = array,
            Alignment = PenAlignment.Center
        };
        // Widen replaces the line with the outline a width-1 pen using this dash pattern would
        // draw, so the result describes dash shapes rather than a single stroke.
        graphicsPath.Widen(pen);
        return graphicsPath;
    }

    /// <summary>
    /// Full circle: start 0, sweep 2*pi.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void DrawArc(Graphics g, Pen Pen, Vec2 Center, double R)
    {
        DrawArc(g, Pen, Center, R, 0.0, Math.PI * 2.0, CircQuality);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void DrawArc(Graphics g, Pen Pen, Vec2 Center, double R, double StartAngInRad, double SweepAngInRad)
    {
        DrawArc(g, Pen, Center, R, StartAngInRad, SweepAngInRad, CircQuality);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void DrawArc(Graphics g, Pen Pen, Vec2 Center, double R, double StartAngInRad, double SweepAngInRad, int ParcSa)
    {
        // A negative sweep is turned into a positive one starting from the other end, so the loop
        // always walks toward increasing angle.
        if (SweepAngInRad < 0.0)
        {
            StartAngInRad += SweepAngInRad;
            SweepAngInRad = 0.0 - SweepAngInRad;
        }
        // Segment count is the turn fraction times ParcSa, rounded, at least 1, then times 4; a
        // full turn at 8 gives 32 segments, and a quarter turn gives round(2)*4 = 8.
        int num = (int)(Math.Max(1, (int)Math.Round(SweepAngInRad / (Math.PI * 2.0) * (double)ParcSa)) * 4);
        // Control-point factor for a cubic Bezier approximating each arc segment. It is computed
        // from the segment angle, SweepAngInRad / num. A zero sweep gives a factor of zero.
        float num2 = (float)(4.0 / 3.0 * Math.Tan(SweepAngInRad / (double)num / 4.0));
        // Top-left corner and size of the circle's bounding box on screen, used as the clip
        // rectangle for every segment.
        double num3 = (Center.X - R) * M11 + M31;
        double num4 = 0.0 - ((Center.Y + R) * M22 + (Center.X - R) * M12 - M32);
        double width = 2.0 * R * M11;
        double height = 2.0 * R * M22;
        double num5 = StartAngInRad + SweepAngInRad;
        // Endpoints and control points here use only M11, M22, M31 and M32; M12 and M21 do not
        // enter.
        for (int i = 1; i <= num; i++)
        {
            double num6 = SweepAngInRad * (double)(i - 1) / (double)num + StartAngInRad;
            double num7 = SweepAngInRad * (double)i / (double)num + StartAngInRad;
            double num8 = (Center.X + R * Math.Cos(num6)) * M11 + M31;
            double num9 = 0.0 - (Center.Y + R * Math.Sin(num6)) * M22 + M32;
            double num10 = (Center.X + R * Math.Cos(num7)) * M11 + M31;
            double num11 = 0.0 - (Center.Y + R * Math.Sin(num7)) * M22 + M32;
            float height2;
            float width2;
            float height3;
            float width3;
            // The last segment ends exactly at num5, not at the value from the division, so the
            // arc stops at the requested angle.
            if (i == num)
            {
                num11 = 0.0 - (Center.Y + R * Math.Sin(num5)) * M22 + M32;
                num10 = (Center.X + R * Math.Cos(num5)) * M11 + M31;
                width2 = (float)(0.0 - R * Math.Sin(num6) * M11 * (double)num2);
                height2 = (float)(0.0 - R * Math.Cos(num6) * M22 * (double)num2);
                width3 = (float)(0.0 - R * Math.Sin(num5) * M11 * (double)num2);
                height3 = (float)(0.0 - R * Math.Cos(num5) * M22 * (double)num2);
            }
            else
            {
                // Control offsets are the tangent (-sin, cos) times R and num2, mapped with the
                // same signs as the points: X takes M11 and Y takes -M22.
                width2 = (float)(0.0 - R * Math.Sin(num6) * M11 * (double)num2);
                height2 = (float)(0.0 - R * Math.Cos(num6) * M22 * (double)num2);
                width3 = (float)(0.0 - R * Math.Sin(num7) * M11 * (double)num2);
                height3 = (float)(0.0 - R * Math.Cos(num7) * M22 * (double)num2);
            }
            using GraphicsPath path = new GraphicsPath(new PointF[8]
            {
                new PointF((float)num8, (float)num9),
                new PointF((float)num8 + width2, (float)num9 + height2),
                new PointF((float)num10 - width3, (float)num11 - height3),
                new PointF((float)num10, (float)num11),
                new PointF(0f, 0f),
                new PointF(0f, 0f),
                new PointF(0f, 0f),
                new PointF(0f, 0f)
            }, new byte[8]
            {
                0,
                3,
                3,
                3,
                0,
                0,
                0,
                0
            });
            // The clip is set inside a saved state for each segment, so the caller's clip is back
            // in place after every draw.
            GraphicsState gstate = g.Save();
            g.SetClip(new RectangleF((float)num3, (float)num4, (float)width, (float)height));
            g.DrawPath(Pen, path);
            g.Restore(gstate);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void DrawText(Graphics g, Font MyFont, Brush MyBrsh, Vec2 InsPnt, string txt)
    {
        // num and num2 are the lengths of the (M11, M12) and (M21, M22) rows, and num3 is the
        // angle of the first row.
        double num = Math.Sqrt(M11 * M11 + M12 * M12);
        double num2 = Math.Sqrt(M21 * M21 + M22 * M22);
        double num3 = Math.Atan2(M12, M11);
        double num4 = 0.0 - num3;
        Vec2 vec = ModelToScreen(InsPnt);
        // Font size 12 with num 1 gives 12 / 96 * 25.4 = 3.175; a larger num gives a
        // proportionally smaller size.
        double num5 = MyFont.Size / 96.0 * 25.4 * (1.0 / num);
        g.TextRenderingHint = TextRenderingHint.AntiAlias;
        g.SmoothingMode = SmoothingMode.HighQuality;
        // The text matrix is built in this object's own fields and applied to the Graphics. Both
        // this object's matrix and the Graphics transform are restored after drawing.
        double[] gstate = Save();
        // Because each call acts on the result so far, reset, shift by -vec, rotate by num4 and
        // shift back rotate about the screen point vec; Scale then stretches the Y column by
        // num2/num.
        ResetTransform();
        Translate(0.0 - vec.X, 0.0 - vec.Y);
        Rotate(num4);
        Translate(vec.X, vec.Y);
        Scale(1.0, num2 / num);
        GraphicsState graphicsState = g.Save();
        using (Matrix matrix = ToGDIMatrix)
        {
            // MultiplyTransform with its default order prepends, so the text matrix acts before
            // g's existing transform.
            g.MultiplyTransform(matrix);
        }
        using Font mFont = new Font(MyFont.FontFamily, (float)num5, MyFont.Style, MyFont.Unit, MyFont.GdiCharSet);
        g.DrawString(txt, mFont, MyBrsh, new PointF((float)vec.X, (float)vec.Y));
        g.Restore(graphicsState);
        Restore(gstate);
    }

    /// <summary>
    /// Passes the four corners of g's visible clip area through TMatrix with ToGDIMatrix, in the
    /// order left-top, left-bottom, right-top, right-bottom.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Vec2[] VisibleClipBounds(Graphics g)
    {
        RectangleF visibleClipBounds = g.VisibleClipBounds;
        Matrix matrix = ToGDIMatrix;
        Vec2[] result = new Vec2[4]
        {
            new Vec2(visibleClipBounds.Left, visibleClipBounds.Top).TMatrix(matrix),
            new Vec2(visibleClipBounds.Left, visibleClipBounds.Bottom).TMatrix(matrix),
            new Vec2(visibleClipBounds.Right, visibleClipBounds.Top).TMatrix(matrix),
            new Vec2(visibleClipBounds.Right, visibleClipBounds.Bottom).TMatrix(matrix)
        };
        // ToGDIMatrix builds a new Matrix on every read, so it is read once, used for all four
        // corners and disposed here.
        matrix.Dispose();
        return result;
    }

    /// <summary>
    /// M12 and M22 are passed as stored, not negated as in the dashed DrawLine, so this Matrix does
    /// not repeat ModelToScreen. Each read allocates a Matrix that the caller disposes.
    /// </summary>
    public Matrix ToGDIMatrix
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return new Matrix((float)M11, (float)M12, (float)M21, (float)M22, (float)M31, (float)M32);
        }
    }

    /// <summary>
    /// Prints the elements as three rows of a 3x3 affine matrix, with 0, 0, 1 as the fixed third
    /// column.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override string ToString()
    {
        return M11 + ", " + M12 + ", 0 | " + M21 + ", " + M22 + ", 0 | " + M31 + "," + M32 + ", 1";
    }
}
