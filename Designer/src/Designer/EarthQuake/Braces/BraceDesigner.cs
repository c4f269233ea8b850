/*
 * Declares a static class with two brace design methods: CalculateBraces, which takes no input,
 * and CalculateOther, which takes an array of frames. Neither method reads nor changes any state.
 */
using ZENTEZO.Structures;
using ZENTEZO.Graphics;
using Designer.EarthQuake.Braces.Classifiers;
using ZENTEZO.Structures.Sections;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.FrameSystems;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Structures.DesingCodes.Bucklinglength;
using Drawing;



namespace Designer.EarthQuake.Braces
{
    /// <summary>
    /// Design entry points for braces; both methods have empty bodies.
    /// </summary>
    public static class BraceDesigner
    {
        public static void CalculateBraces()
        {
             
         

        }

 

        /// <summary>
        /// Any argument, including null or an empty array, returns with no effect.
        /// </summary>
        public static void CalculateOther(Frame[] otherbraces)
        {

        }

    }
}
