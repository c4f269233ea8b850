using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase.CornersChamfer;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Gussets
{
   /// <summary>
   /// Rectangular gusset plate with inner and outer corner chamfers and a side offset.
   /// </summary>
   public partial class PartGussetRectangle : PartGusset
   {
      public PartGussetRectangle() : base()
      {

      }
      public PartGussetRectangle(Frame structurelement1, bool IstartNode,  Vector3d gussetpositiondir)
           : base(structurelement1, IstartNode)
      {
         GussetDir = gussetpositiondir;
      }
      public Vector3d GussetDir { get; set; }

      public Vector3d center { get; set; }
      protected override void CreateInner()
      {
         // The base step runs first, then kur builds this shape on top of it.
         base.CreateInner();
         kur();
      }
      protected override void UpdateInner()
      {
         base.UpdateInner();
         kur();
      }
      public float B { get; set; }
      public float H { get; set; }
      public ChamferBase InnerCornerChamfer { get; set; }
      public ChamferBase OuterCornerChamfer { get; set; }
      public float SideOfset { get; set; }
      /// <summary>
      /// Shared by create and update; derived gussets can override it to change the shape. The
      /// rectangle B along the plate's main direction by H along its top direction from its corner
      /// (center), its sides Lean along for each unit up, SideOfset off it along its normal; on a
      /// member, its corner on the member's face at its start along GussetDir, B along the member,
      /// H out along GussetDir.
      /// </summary>
      protected virtual void kur()
      {
         var frame = ElementFrame;
         if (frame != null && GussetDir.LengthSquared > 0)
         {
            var dir = GussetDir.Normalize();
            MainDirection = frame.DirectionX;
            TopDirection = dir;
            Normal = MainDirection.Cross(TopDirection).Normalize();
            center = frame.DrawStart + dir * (System.Math.Abs(frame.DirectionZ.Dot(dir)) * frame.Height / 2 + System.Math.Abs(frame.DirectionY.Dot(dir)) * frame.Width / 2);
         }
         if (B <= 0 || H <= 0)
            return;
         Position = center + Normal * SideOfset;
         SetPlatePoints(new Vector2d(0, 0), new Vector2d(B, 0), new Vector2d(B + Lean * H, H), new Vector2d(Lean * H, H));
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
