namespace ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners
{
    /// <summary>
    /// Where a stiffener sits and how it is sized: UpFlange (a stiffener under a member's upper
    /// flange); a brace gusset's stiffener's point, steel, thickness, the corner its weld starts
    /// at, its offset across the gusset and the gusset's direction it runs along, and its
    /// shortest and laid lengths.
    /// </summary>
    public class StiffenerDock
    {
        public static readonly StiffenerDock UpFlange = new StiffenerDock();

        public Graphics.Vector3d Position { get; set; }

        public Materials.FrameSteelMaterial Material { get; set; }

        public float PlateThickness { get; set; }

        public int DockPosition { get; set; }

        public float DimensionOffset { get; set; }

        public Graphics.Vector3d Orientation { get; set; }

        public float MinimumDimension { get; set; }

        public float RealDimansion { get; set; }
    }
}
