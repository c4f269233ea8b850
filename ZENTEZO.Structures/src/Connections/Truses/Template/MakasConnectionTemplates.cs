/*
 * Truss connection templates that hold the frames meeting at a joint: chord frames plus one or two
 * groups of sub-frames, all assigned through properties.
 */
using System.Security.AccessControl;
using SectionDesigner;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Truses.Template
{
    public class MakasContemplateTwoSide : ConnectionTemplate
    {

        public Frame[] Chords { get; set; }
        public Frame[] SubFrames1 { get; set; }
        public Frame[] SubFrames2 { get; set; }

    }
    public class SpaceTrussContemplate : ConnectionTemplate
    {
        
        /// <summary>
        /// Returns a new zero-length array on each call, so callers can loop over it without a null
        /// check.
        /// </summary>
        public SteelBeam[] getbeams()
        {
            return new SteelBeam[] { };
        }
    }
    public class MakasContemplate : ConnectionTemplate
    {
        public Frame[] Chords { get; set; }
        public Frame[] SubFrames { get; set; }

        /// <summary>
        /// Both parameters default to null, so the template can be created with no arguments.
        /// </summary>
        public MakasContemplate(GeometricSection sec = null, GeometricSection chordsection = null)
        {
        }
    }
}
