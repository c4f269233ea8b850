/*
 * Holds one main frame and an array of sub frames for a connection template; the constructor sets
 * neither.
 */
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Brace.Template
{
    public class CaprazUccokluTemplate :ConnectionTemplate
    {
       

        public Frame Mainframe { get; set; }
        public Frame[] SubFrames { get; set; }

        public CaprazUccokluTemplate()
        {
           
        }



    }
}
