/*
 * Declares the state of a partial plate part that derives from PartPlate and implements IEndPlate:
 * a start flag, a Frame, two internal floats and a FrameEndSectionInfo, all readable within this
 * assembly.
 */
using ZENTEZO;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Linq;
using System.Windows;

namespace ZENTEZO.Structures.Connections.ConnectionParts.EndPlate
{
    public partial class PartPlateFrameEndRadial : PartPlate, IEndPlate
    {

        bool startNode;
        Frame frame;
        internal float normalofset;
        internal float r;
        internal FrameEndSectionInfo EndSectionInfo;
    }
}
