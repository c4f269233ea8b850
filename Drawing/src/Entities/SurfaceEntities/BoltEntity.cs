/*
 * Declares a SurfaceEntity subclass with two geometry sets: one with radii r1 to r3 and t1, t2, l,
 * l2, and a longer one that adds r4, r5, t4 and t5. Each set has a constructor that also takes a
 * colour and an Update overload that does not. All four bodies are empty, so no argument is kept.
 */
using Drawing.Gl4;
using OpenTK.Graphics.OpenGL;
using ZENTEZO.Graphics;
using System.Drawing;

namespace Drawing.Entities.SurfaceEntities
{
    public class BoltEntity : SurfaceEntity
    {
        /// <summary>
        /// Both int fields start at 0, and no member here changes them.
        /// </summary>
        private int puledgeindex;
        private int pultrianGLeindex;

        public BoltEntity(Vector3f startpoint, Vector3f v1, Vector3f v2, Vector3f v3, float r1, float r2, float r3,
                           float t1, float t2, float l, float l2, Color renk)
        {

        }

        /// <summary>
        /// The longer overload; its body is empty like the shorter one's.
        /// </summary>
        public BoltEntity(Vector3f startpoint, Vector3f v1, Vector3f v2, Vector3f v3, float r1, float r2, float r3, float r4, float r5,
                   float t1, float t2, float t4, float t5, float l, float l2, Color renk)
        {

        }

        /// <summary>
        /// Mirrors the first constructor without the colour, and changes nothing.
        /// </summary>
        public void Update(Vector3f startpoint, Vector3f v1, Vector3f v2, Vector3f v3, float r1, float r2, float r3,
                           float t1, float t2, float l, float l2)
        {
        }

        public void Update(Vector3f startpoint, Vector3f v1, Vector3f v2, Vector3f v3, float r1, float r2, float r3, float r4, float r5,
                   float t1, float t2, float t4, float t5, float l, float l2)
        {
        }
    }
}
