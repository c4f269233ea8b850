using System.Linq;
using ZENTEZO.Structures.Grids;

namespace ZENTEZO.Structures.Connections.Brace
{
    public abstract partial class ConnectionBraceTwoSideBase
    {
        /// <summary>
        /// Takes the three frame groups back from the import parameters, in the order they were
        /// written (main, side 1, side 2); groups the parameters do not carry are kept.
        /// </summary>
        protected void AssignConnectionCreaterParameters(ConnectionCreaterParameterBase[] parameters)
        {
            var p = parameters?.OfType<CustomConnectorParameterBase>().FirstOrDefault();
            if (p == null)
                return;
            mainFrame = p.GetGroup(0) ?? mainFrame;
            SubFrame1 = p.GetGroup(1) ?? SubFrame1;
            SubFrame2 = p.GetGroup(2) ?? SubFrame2;
        }
    
        /// <summary>
        /// The defaults every connection has (the base's own defaults).
        /// </summary>
        protected void SetDefaultsBase()
        {
            base.SetDefaults();
        }

        /// <summary>
        /// Builds the connection's parts.
        /// </summary>
        protected void Build()
        {
            SetParts();
        }

        /// <summary>
        /// Takes the level the main frame now stands at: the highest level of the model at or below
        /// its lower end.
        /// </summary>
        protected void CheckChangeLevel()
        {
            var main = mainFrame?.FirstOrDefault();
            if (main == null || Structure == null)
                return;
            var z = System.Math.Min(main.DrawStart.Z, main.DrawEnd.Z);
            Level = Structure.gridlevel.Where(x => x.BaseHeight <= z).OrderByDescending(x => x.BaseHeight).FirstOrDefault() ?? Level;
        }
    }
}
