/*
 * Holds per-instance state for the abstract angle part: a position-inversion flag that starts
 * false, a length and a start-node flag. It also declares two abstract members that every concrete
 * angle must provide, an end parent frame and a length setter.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Errors;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Drawing;
using System.Xml.Serialization;
namespace ZENTEZO.Structures.Connections.ConnectionParts.Angles;

public abstract partial class PartAngle : FramePartBase
{

    /// <summary>
    /// Starts false, so an angle is not inverted unless this is set.
    /// </summary>
    private bool invertposition = false;


    //---------------------

    private float length;

    internal abstract Frame EndParentFrame { get; }

    private bool startnode;

    /// <summary>
    /// Each concrete angle implements this to take a length value.
    /// </summary>
    internal abstract void setLdirectl_notupdate(float lvalue);







}
