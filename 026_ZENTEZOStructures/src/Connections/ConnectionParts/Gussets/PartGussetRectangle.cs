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
      /// Shared by create and update; derived gussets can override it to change the shape.
      /// </summary>
      protected virtual void kur()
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
