/*
 * Wraps an array of key objects; the drawable passed to the constructor is not kept.
 */
using ZENTEZO.Graphics.Drawing.Entities;

namespace Drawing.Entities
{
    public class EntitiesKey
    {
        object[] keys;


        public EntitiesKey(IDrawableObject draw, params object[] keys)
        {
            this.keys = keys;
        }

        public object[] Keys { get => keys; set => keys = value; }
    }
}
