/*
 * An abstract base for gusset plates built on PartPlate with a single frame. Kesilen holds a
 * further frame reference. The parameterless constructor is internal, so only this assembly can
 * create a gusset without a frame.
 */
using System.ComponentModel;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Gussets
{
   public abstract partial class PartGusset : PartPlate
   {
      internal PartGusset() : base() { }
      public PartGusset(Frame element1, bool startnode): base(element1)
      {

      }
      public Frame Kesilen { get; set; }
      [Browsable(false)]
      public bool StartNode { get { return true; } set { } }
      public override ConnectionElement CreateCopy()
      {
        
         return null;
      }
   }
}
