using Drawing.Entities.SurfaceEntities;
using STA.Cursor;
using STA.Enums;
using STA.Enums.StaExceptions;
using ZENTEZO.FiniteElements.Enums;
using ZENTEZO.Graphics;
using STA.Localization;
using ZENTEZO.Numerics;
using STA.Settings;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.FrameSpecials;
using ZENTEZO.Structures.Connections.ConnectionParts.Holes;
using ZENTEZO.Structures.Connections.ConnectionParts.Holes.OperationHolesPackages;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Errors;
using ZENTEZO.Structures.Extensions;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Models.Interfaces;
using ZENTEZO.Structures.Models.Interfaces.Frame;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Frames.BaseFrames;
using ZENTEZO.Structures.Structures;
using ZENTEZO.Structures.Support;
using SteelDesign;
using System.Drawing;
using System.Xml.Serialization;
using UnitConversionLib.Units.LengthUnit;
using static ZENTEZO.Structures.Errors.ExceptionsError;
using static UnitConversionLib.Conversion.Length;
namespace ZENTEZO.Structures.Connections.ConnectionParts.Angles;

/// <summary>
/// Base for angle cleat parts. It adds a position, a length and start or end placement on top of
/// the member-section part.
/// </summary>
public abstract class PartAngle : FramePartBase
{

    /// <summary>
    /// Angles start without inverted position.
    /// </summary>
    private bool invertposition = false;


    //---------------------

    private float length;

    /// <summary>
    /// Because this member is internal and abstract, only types in this assembly can derive a
    /// concrete angle part.
    /// </summary>
    internal abstract Frame EndParentFrame { get; }

    //---------------------
    public PartAngle()
    {

    }


    protected override void UpdateInner()
    {



    }


    protected override Color GetColor()
    {

        return default;

    }


    public bool InvertPosition
    {
        get => true; set { }

    }

    private bool startnode;

    public bool StartNode
    {
        get => true;

        set
        {

        }
    }


    public Vector3d Position
    {
        get => default; set
        {
        }
    }


    /// <summary>
    /// Virtual so specific angle types can replace how the length is read and written.
    /// </summary>
    public virtual float L
    {
        get
        {
            return 0;
        }
        set
        {
            


        }
    }

    /// <summary>
    /// Internal abstract like EndParentFrame, so every concrete angle must be defined inside this
    /// assembly.
    /// </summary>
    internal abstract void setLdirectl_notupdate(float lvalue);

    public static AnglesSection FindPurlinAngle(Frame purlinframe, Vector3d up)
    {
        return null;
    }


    public static AnglesSection FindClipAngleForColumn(Frame frame, Vector3d horizontaldir)
    {
        return null;

    }

    protected override void SetAutoSize(BoltPartAutoSizerInfo info)
    {






    }

    protected override void SetAutoSizeMulti(BoltPartAutoSizerInfo[] infos)
    {






    }







}
