/*
 * Value type for a drawing plane, built from two Vector3f values, with an internal Update method.
 */
using ZENTEZO.Graphics;
using Drawing.Gl4;

namespace Drawing.Entities
{
    public struct DrawingPlane
    {
        public DrawingPlane(Vector3f v1, Vector3f v2)
        {

        }

        internal void Update()
        {

        }
    }
}
