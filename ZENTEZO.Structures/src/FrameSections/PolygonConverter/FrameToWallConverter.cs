/*
 * Takes a frame at construction and offers two queries, for direction candidates and for shear
 * walls; the constructor keeps nothing, and both methods return null.
 */
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.ShearWalls;
using System;
using SectionDesigner;

namespace ZENTEZO.Structures.FrameSections.PolygonConverter
{
    public class FrameToWallConverter
    {
    
        public FrameToWallConverter(Frame frame)
        {
        }
        public TestDirection[] CalculateDirection()
        {
            return null;
        }
        public ShearWall2PH[] Convert()
        {
            return null;
        }

        
    }
}
