/*
 * A class that pairs an int id with a GeneralShapeSection, exposed through the Id and Section
 * properties. It accepts points one at a time through AddPoint, each with its own id, and offers a
 * parameterless Createdata and a ToString override.
 */
using SectionDesigner;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.ZENTEZOImport
{
    public class polygonsectiondata
    {
        private int id;

        private GeneralShapeSection section;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public polygonsectiondata(int id) { }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ToString()
        { return default; }

        /// <summary>
        /// Each point carries a Vector2d position and its own int id, which is separate from the id
        /// of the object itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AddPoint(Vector2d vec, int id) { }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Createdata() { }

        public int Id { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return default; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { } }

        public GeneralShapeSection Section { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return default; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { } }
    }
}
