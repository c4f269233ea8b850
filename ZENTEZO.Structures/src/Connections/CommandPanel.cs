using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.Bumps;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;

namespace ZENTEZO.Structures.Connections
{
    /// <summary>
    /// The part creation commands of the command panel.
    /// </summary>
    public enum CommandPanelStateEnum
    {
        BumpLipByPlate,
        Gusset,
    }

    /// <summary>
    /// The command panel that makes parts: its commands by state, and the parameters of a bump
    /// lip.
    /// </summary>
    public class CommandPanel
    {
        public ParameterBumpLipBase GetParameterBumpLipBase()
        {
            return new ParameterBumpLipBase();
        }

        public ConnectionCreateCommand GetCommand(CommandPanelStateEnum state)
        {
            return state == CommandPanelStateEnum.BumpLipByPlate ? new ConnectionCreateCommandBumpLip() : (ConnectionCreateCommand)new ConnectionCreateCommandGusset();
        }
    }

    public abstract class ConnectionCreateCommand
    {
    }

    public class ConnectionCreateCommandBumpLip : ConnectionCreateCommand
    {
        /// <summary>
        /// A new bump lip part, with its defaults when asked.
        /// </summary>
        public Part CreateDefaultPartBase(bool setdefaults)
        {
            var part = new BumpLipPart();
            if (setdefaults)
                part.SetDefaults();
            return part;
        }
    }

    public class ConnectionCreateCommandGusset : ConnectionCreateCommand
    {
        public Part CreateDefaultPartBase()
        {
            return new PartGussetRectangle();
        }
    }

    /// <summary>
    /// The parameters a bump lip is made with: its name, its lips at the column's opposite
    /// faces and its top rectangles; SetToConnection gives them to the part.
    /// </summary>
    public class ParameterBumpLipBase
    {
        public string Name { get; set; }

        public BumpLipFlipParameter ColumnFlipsAtOpposite { get; } = new BumpLipFlipParameter();

        public BumpLipRectangle TopFlipRectAtOutside { get; } = new BumpLipRectangle();

        public BumpLipRectangle TopFlipRectAtInside { get; } = new BumpLipRectangle();

        public void SetToConnection(BumpLipPart part)
        {
            part.Name = Name;
            var flip = ColumnFlipsAtOpposite.GetCreaterParameterData();
            (part.ColumnFlipsAtOpposite.Thickness, part.ColumnFlipsAtOpposite.Width, part.ColumnFlipsAtOpposite.LipDepth, part.ColumnFlipsAtOpposite.IsChecked) = (flip.Thickness, flip.Width, flip.LipDepth, flip.IsChecked);
            foreach (var (from, to) in new[] { (TopFlipRectAtOutside, part.TopFlipRectAtOutside), (TopFlipRectAtInside, part.TopFlipRectAtInside) })
                (to.Thickness, to.Height, to.Width) = (from.Thickness, from.Height, from.Width);
        }
    }

    public class BumpLipFlipParameter
    {
        readonly BumpLipFlip data = new BumpLipFlip();

        public BumpLipFlip GetCreaterParameterData()
        {
            return data;
        }
    }
}
