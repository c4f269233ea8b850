/*
 * Holds display settings for a structural model: transparency values, per-category alpha
 * priorities, lighting and blending flags, and a System.Drawing color for each kind of element,
 * such as welds, bolts, plates, steel and concrete members, and foundations. One instance is
 * shared through the static CurrentSetting field, so every reader sees whichever instance was last
 * assigned there.
 */
using System.Drawing;




namespace ZENTEZO.Structures
{
  public class ColorSettings
  {
    /// <summary>
    /// This field is static and mutable, so assigning a new instance changes the settings seen by
    /// every caller that reads it afterward.
    /// </summary>
    public static ColorSettings CurrentSetting = new ColorSettings();
    public int alphavalue;
    public int weldalpha;
    public int DetailSelectAlphaValue;
    public bool IscreateDetailBoundingBox;
    bool useLight;
    bool useBlend;
    bool showFrameSectionRadius;
    public bool IsTexturedWeld;
    /// <summary>
    /// Each element category, from rebar through sheeting, has its own alpha priority, kept as a
    /// plain int beside the general alphavalue.
    /// </summary>
    public int AlphaPriorityRebar;
    public int AlphaPriorityConnectionPart;
    public int AlphaPriorityFrame;
    public int AlphaPriorityWeld;
    public int AlphaPriorityFloorDeck;
    public int AlphaPriorityFloor;
    public int AlphaPriorityWall;
    public int AlphaPrioritySheeting;
    Color weldColor;
    Color weldColorSite;
    Color sheetingColor;
    Color weldButtColor;
    Color boltColor;
    Color sphereColor;
    Color plateColor;
    Color angelColor;
    Color steelColumn;
    Color steelBeamMain;
    Color woodBeam;
    Color woodColumn;
    Color kazikTemel;
    Color steelBeamSub;
    Color truss;
    Color brace;
    Color purlin;
    Color girt;
    Color steelPetekBeam;
    Color steelPetekColumn;
    Color tieBeam;
    Color concreteBeam;
    Color concreteFloor;
    Color concreteColumn;
    Color continuousFoundation;
    Color singleFoundation;
    Color korkuluk;


    public ColorSettings()
    {

    }

    public void SetSpeedSettings()
    {

    }

    public static void SetDefaultColors(ColorSettings colors)
    {

    }

    public bool UseLight { get { return true; } set { } }
    public bool UseBlend { get { return true; } set { } }


    public bool ShowFrameSectionRadius { get { return true; } set { } }

    /// <summary>
    /// Each color from here on is an auto-property, so until something assigns it, its value is
    /// default(Color), which equals Color.Empty.
    /// </summary>
    public Color WeldColor { get; set; }

    public Color WeldColorSite { get; set; }

    public Color SheetingColor { get; set; }

    public Color WeldButtColor { get; set; }

    public Color BoltColor { get; set; }

    public Color SphereColor { get; set; }

    public Color PlateColor { get; set; }

    public Color AngelColor { get; set; }
    public Color SteelColumn { get; set; }

    public Color SteelBeamMain { get; set; }
    public Color WoodBeam { get; set; }
    public Color WoodColumn { get; set; }

    public Color KazıkTemel { get; set; }
    public Color SteelBeamSub { get; set; }
    public Color Truss { get; set; }
    public Color Brace { get; set; }
    public Color Purlin { get; set; }
    public Color Girt { get; set; }
    public Color SteelPetekBeam { get; set; }
    public Color SteelPetekColumn { get; set; }
    public Color TieBeam { get; set; }

    public Color ConcreteBeam { get; set; }
    public Color ConcreteFloor { get; set; }
    public Color ConcreteColumn { get; set; }
    public Color ContinuousFoundation { get; set; }
    public Color SingleFoundation { get; set; }

    public Color Korkuluk { get; set; }



  }
}
