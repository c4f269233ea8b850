/*
 * Declares a SurfaceEntity subclass whose constructor takes profile sizes, direction vectors, hole
 * points, hole step, start and end offsets, a section count, two optional cutting planes and a
 * colour. None of these are kept. The constructor and Update have empty bodies, and the section
 * count, offset and hole-step properties always read 0. HolePattern is the one property that holds
 * what is assigned. The private builders and the plane helpers return null, default or nothing for
 * any input, and no member here calls them.
 */
using System.Drawing;
using ZENTEZO.Graphics;
using Drawing.Entities.SurfaceEntities;

namespace Drawing.Entities
{
    public class PetekFrameEntity : SurfaceEntity
    {
        /// <summary>
        /// Nothing in this class reads these three values.
        /// </summary>
        public enum PetekTip
        {
            Altıgen,
            Dairesel,
            Eklevhalı
        }

        /// <summary>
        /// No member of this class reads or writes these four fields, so they keep their default
        /// values.
        /// </summary>
        private int bölümsayısı;
        private float startofset;
        private float endofset;
        private float holesteplenght;

        /// <summary>
        /// HolePattern stays null after construction, because holepoints is not stored.
        /// </summary>
        public PetekFrameEntity(Vector3f point1, Vector3f point2, float b, float h, float tw, float tf, float fs, float r1,
            float r2, float h_ara, Vector3f v1, Vector3f v2, Vector3f v3, float holesteplenght, Vector2f[] holepoints, float startofset, float endofset, int bölümsayısı, PlaneD? plane1, PlaneD? plane2, Color renk)
        {

        }

        /// <summary>
        /// The getter always returns 0 and the setter discards the value, so a set is never seen by
        /// a later get; StartOfset and EndOfset behave the same way.
        /// </summary>
        public int BölümSayısı { get => 0; set { } }
        public float StartOfset { get => 0; set { } }
        public float EndOfset { get => 0; set { } }

        /// <summary>
        /// Takes the same geometry as the constructor, without the hole data, offsets, count or
        /// colour, and changes nothing.
        /// </summary>
        public void Update(Vector3f point1, Vector3f point2, float b, float h, float tw, float tf, float fs, float r1,
            float r2, float h_ara, Vector3f v1, Vector3f v2, Vector3f v3, PlaneD? plane1, PlaneD? plane2)
        {

        }

        /// <summary>
        /// Returns null for any input; eklevhali defaults to false.
        /// </summary>
        private SurfaceEntity CreateHexagon(Vector3f v1, Vector3f v2, float ds, float tb, float tw, float fs, float lenght, float tf, float tf2, float radius, Vector3f v3, Vector3f v4, Vector3f v5, PlaneD? plane1, PlaneD? plane2, bool eklevhali = false)
        {
            return null;
        }

        private void cutwithplanes(Vector3f[] points, Vector3f[] normals, Plane cutplane)
        {
        }

        /// <summary>
        /// Returns default(Vector3f) whatever the segment and plane are.
        /// </summary>
        private Vector3f IntersectWithPlane(Vector3f start, Vector3f end, Plane plane)
        {
            return default;
        }

        public float HoleSteplenght { get => 0; set { } }

        public Vector2f[] HolePattern { get; set; }

        private SurfaceEntity CreateCircle(Vector3f v1, Vector3f v2, Vector3f v3, Vector3f v4, Vector3f v5, Vector3f v6, float delik_çapı, Vector3f v7, Vector3f v8)
        {
            return null;
        }

        private SurfaceEntity CreateCircleOriginal(Vector3f v1, Vector3f v2, Vector3f v3, Vector3f v4, Vector3f v5, Vector3f v6, float delik_çapı, float t, Vector3f v7, Vector3f v8)
        {
            return null;
        }

        /// <summary>
        /// Returns null, not a text form of the entity.
        /// </summary>
        public override string ToString()
        {
            return null;
        }
    }
}
