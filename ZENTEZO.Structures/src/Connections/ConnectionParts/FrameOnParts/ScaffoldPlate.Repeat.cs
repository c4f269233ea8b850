/*
 * A plate part tied to a main frame and any further frames, whose create and update steps both run
 * one overridable SetupPlate hook. Its base mid-plane position is a newly constructed Vector3d.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.IO.Ifc;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.FrameOnParts
{
   public class ScaffoldPlate : PartPlate
   {
      public ScaffoldPlate(Frame mainframe, params Frame[] otherframes) 
         : base(mainframe, otherframes)
      {

      }
      protected override Vector3d BaseMidPlanePosition
      {
         get
         {           
            return new Vector3d();
         }
      }
      protected override void CreateInner()
      {
         SetupPlate();
      }
      protected override void UpdateInner()
      {
         SetupPlate();
      }
      public float Rout { get; set; }
      /// <summary>
      /// Both CreateInner and UpdateInner call this, so an override runs on the first build and on
      /// every rebuild alike.
      /// </summary>
      protected virtual void SetupPlate()
      {
       
     }
   }
}
