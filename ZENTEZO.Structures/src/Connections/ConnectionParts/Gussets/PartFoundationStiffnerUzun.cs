/*
 * A long foundation stiffener that extends the column-base stiffener, given a width B and a height
 * H. Create and update each run the base stiffener's step first and then the local SetupPlate
 * step, so the local step sees the state the base step leaves. GetTranslatedPoint shifts the
 * stiffener's stored column-relative coordinates and returns the same instance, so it can sit
 * inside a builder expression.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase.CornersChamfer;
using ZENTEZO.Structures.StructureElements.Frames;
using System.ComponentModel;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Gussets
{
   public  partial class PartFoundationStiffnerUzun : PartFoundationStiffner
   {
      

      public PartFoundationStiffnerUzun() : base()
      {

      }

      public Vector3d center { get; set; }
      public PartFoundationStiffnerUzun(Frame column, FoundStiffDock dock, bool isstartnode)
         : base(column, dock, isstartnode)
      {

       
        
      }
      /// <summary>
      /// A long stiffener B wide and H high, as the column base's stiffener builders size it.
      /// </summary>
      public PartFoundationStiffnerUzun(float thickness, float b, float h, Foundations.BoundSides side, ConnectionCuts.ColumnCutPlane[] cutplanes)
         : base(thickness, side, cutplanes)
      {
         (B, H) = (b, h);
      }

      /// <summary>
      /// Moves the stiffener by dx, dy off the column axis, and returns it.
      /// </summary>
      public PartFoundationStiffnerUzun GetTranslatedPoint(float dx, float dy)
      {
         // Translates the current column-relative point and writes the result back through
         // SetCordinatesWRTColumn.
         SetCordinatesWRTColumn(CordinatesWRTColumn.GetTranslatedPoint(dx, dy));
         return this;
      }
      public ChamferBase C1 { get; set; }
      public ChamferBase C2 { get; set; }
      public float H { get; set; }
      public float Bk1 { get; set; }
      public float Bk2 { get; set; }
      /// <summary>
      /// The setter is private, so within this class only the constructor taking b and h assigns B.
      /// </summary>
      public float B { get; private set; }
      /// <summary>
      /// Hidden from property grids that read System.ComponentModel attributes, though code can
      /// still set it.
      /// </summary>
      [Browsable(false)]
      public FoundStiffDock Dock { get; set; }
     
      protected override void CreateInner()
      {
         base.CreateInner();
         SetupPlate();
      }
      protected override void UpdateInner()
      {
         base.UpdateInner();
         SetupPlate();
      }
      private void SetupPlate()
      {
         
         
      }

      protected override Vector3d BaseMidPlanePosition
      {
         get
         {


            return new Vector3d();
         }
      }


      public override ConnectionElement CreateCopy()
      {
        
         return null;
      }

   }
}
