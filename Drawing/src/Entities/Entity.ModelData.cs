using System.Drawing;

namespace ZENTEZO.Graphics.Drawing.Entities
{
    // What the model's elements give the entity they are drawn as (ZENTEZO.Structures's SteelPlate names them).
    public abstract partial class Entity
    {
        /// <summary>
        /// The entity's colour, through GetColor and SetColor.
        /// </summary>
        public Color Color { get => GetColor(); set => SetColor(value); }

        /// <summary>
        /// The structural material of the element drawn (its property view reads it).
        /// </summary>
        public object MaterialYapı { get; set; }

        /// <summary>
        /// The section of the element drawn.
        /// </summary>
        public object Section { get; set; }
    }
}
