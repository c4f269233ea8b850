using System.Drawing;
using WW.Cad.Model.Entities;
using WW.Drawing;
using Transformation = WW.Math.Transformation;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities.LinedEntities;

namespace Drawing.Entities
{
    /// <summary>
    /// A single-line text of a CAD drawing (tables, dimension labels, marks): the text at Position,
    /// placed by its alignments and the Transformation (a rotation and shift), Height high. It is
    /// exported to DXF as a text.
    /// </summary>
    public class TextCadem : LinedEntityCad
    {
        public string Text;
        public Vector3d Position;
        public VerticalAlignmentStyle VerticalAlignment;
        public HorizontalAlignmentStyle HorizontalAlignment;
        public Transformation Transformation = Transformation.identity;
        public double Height;
        public Font Font;
        public KnownColor TextColor = KnownColor.Black;

        public TextCadem(VerticalAlignmentStyle verticalalignment, HorizontalAlignmentStyle horizontalalignment, Transformation transformation)
        {
            VerticalAlignment = verticalalignment;
            HorizontalAlignment = horizontalalignment;
            Transformation = transformation;
            BuferDouble = new[] { Vector3d.Zero };
        }

        public TextCadem(string text, Vector3d position, VerticalAlignmentStyle verticalalignment, HorizontalAlignmentStyle horizontalalignment, Transformation transformation, double height, Font font)
            : this(verticalalignment, horizontalalignment, transformation)
        {
            Text = text;
            Position = position;
            Height = height;
            Font = font;
            BuferDouble = new[] { transformation.Transform(position) };
        }

        /// <summary>
        /// The text, its place and its turn (the transformation's turn of the x axis).
        /// </summary>
        protected override DxfEntity[] CreateDxfObjectInner(WW.Cad.Model.DxfModel model, double scale = 1)
        {
            var at = Transformation.Transform(Position);
            var x = Transformation.Transform(Position + Vector3d.XAxis) - at;
            var text = new DxfText(Text ?? "", at, Height)
            {
                Rotation = System.Math.Atan2(x.y, x.x),
                HorizontalAlignment = HorizontalAlignment,
                VerticalAlignment = VerticalAlignment,
                Layer = Layer,
                Color = WW.Cad.Model.Color.CreateFrom(System.Drawing.Color.FromKnownColor(TextColor))
            };
            return new DxfEntity[] { text };
        }
    }
}
