/*
 * Holds a chosen GeometricSection with its section type, rotation dock and rotation angle. The
 * parameterless constructor sets the dock to Center, while the two copy constructors set only the
 * fields they assign. Section is kept by reference, so a selector and a copy made from it share
 * the same section object.
 */
using CoreApi.AutoSaving;
using CoreApi.Design.SectionClass;
using SectionDesigner;

using System.Windows;
using ZENTEZO.Structures.FrameSections.SingleSections;
using CoreApi.Alingment;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.FrameSections;

/// <summary>
/// Kesit acilan aracta uygubya persisten olarak tanimlanacak
/// </summary>
public partial class SectionSelector : AutoSavable
{
    #region ---> Constructors

    /// <summary>
    /// New selectors start with the rotation dock at Center.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public SectionSelector()
    {
        this.FlipX = false;
        this.FlipY = false;
        this.RotateDock = FrameRotateDock.Center;
    }

    #endregion
    #region ---> properties
    public SectionSelectorSectionType SectionType
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set;
    }
    #endregion
    #region ---> Get Copy
    /// <summary>
    /// Does not chain to the parameterless constructor, so RotateDock keeps the enum's default
    /// value, not Center, and SectionType stays at its default.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public SectionSelector(GeometricSection section)
    {
        this.Section = section;


    }

    /// <summary>
    /// Copies SectionType and the Section reference only; RotationAngle and RotateDock keep their
    /// defaults, not the source's values.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public SectionSelector(SectionSelector selector)
    {
        this.SectionType = selector.SectionType;
        this.Section = selector.Section;

    }

    #endregion
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public bool IsEqual(SectionSelector other)
    {
        #region ---> new code

        return false;
        #endregion
    }
    #region ---> Members

    public GeometricSection Section
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set;
    }

    public FrameRotateDock RotateDock
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set;
    }

    /// <summary>
    /// Stored as given; nothing here limits or normalises the angle.
    /// </summary>
    public float RotationAngle
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set;
    }

    public bool FlipX
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            return false;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { }
    }
    public bool FlipY
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            return false;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { }
    }
    #endregion

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual SectionSelector CreateCopyProperties()
    {
        return null;
    }
}
