/*
 * Holds the frames of a brace corner connection template, one array of main frames and one of sub
 * frames.
 */
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Brace.Template
{
    public class BraceCornerTemplate : ConnectionTemplate
    {
        public BraceCornerTemplate(bool ispipe = false)
        {
           
        }
        public Frame[] Main { get; set; }
        public Frame[] Subs { get; set; }
    }
}
