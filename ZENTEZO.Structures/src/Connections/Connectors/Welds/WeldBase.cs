/*
 * WeldBase is the abstract connector base for welds. WeldParts returns the defaultweldsedgepart
 * array itself, not a copy. It also holds weld material and the a1main/a2main values.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Namings;

namespace ZENTEZO.Structures.Connections.Connectors.Welds
{
    public abstract partial class WeldBase : Connector
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public WeldBase()
        {
        }

        public WeldPart[] WeldParts => defaultweldsedgepart;

        #region Props

        [global::System.ComponentModel.Category("Köşe Kaynak Genel")]
        public WeldMaterial WeldMaterial_Old { get; set; }

        public float a1main { get; set; }
        public float a2main { get; set; }
 
        #endregion
        /// <summary>
        /// Builds no entity at this level.
        /// </summary>
        public override void CreateEntity()
        {
 
        }
    }
}
