/*
 * Turns a weld into drawing entities, with or without a texture. The texture is loaded once from
 * the project's weld resource in the static constructor and is shared by every instance.
 * CreateWeldEntitiy hands off to a helper that returns an empty array. V3Invert reads true and
 * ignores assignments.
 */
using Drawing.Entities;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Structures.Models;
using ZENTEZO.SolidL;

using SectionDesigner.SectionRegions;

namespace ZENTEZO.Structures.Connections.Connectors.Welds
{
    public class WeldEntityCreater
    {
        private static EntitiyTexture2d textture;
        bool flag;
        static WeldEntityCreater()
        {
            textture = new EntitiyTexture2d(Structures.Properties.Resources.weld);
        }
        public WeldEntityCreater(WeldBase weld)
        {
            
        }

        public bool V3Invert
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        public Entity[] CreateWeldEntitiy(bool istexture)
        {
            return CreateWeldCornerEntitiy_textureoptional(istexture);
        }
        private Entity[] CreateWeldCornerEntitiy_textureoptional(bool istexture)
        {
            return new Entity[] { };
        }
    }
}
