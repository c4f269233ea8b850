/*
 * Declares the object that turns a bolt connector into geometry: public methods return solid,
 * brep-solid or surface-entity forms, and private helpers each take an offset, a bolt, nut or
 * washer, and a set of vectors. In the shown bodies, every builder returns null and every offset
 * helper returns 0. The constructor keeps none of its arguments, so both fields stay at their
 * defaults of false and 0.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
using ZENTEZO.Structures.Connections.Bolts;
using System.Runtime.CompilerServices;
using ZENTEZO.SolidL;

namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    /// <summary>
    /// Cıvata bağlantı olusturma icin nesne
    /// </summary>
    public class BoltEntityCreater
    {
        #region Fields
        private bool iscreatecut;

        private int radiusmeshcount;
        #endregion

        #region Method

        /// <summary>
        /// Cıvata bağlantı nesnesi oluşturma
        /// </summary>
        /// <param name="connector"></param>
        /// <param name="radiusstep"></param>
        /// <param name="createboltcut"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BoltEntityCreater(BoltConnector connector,int radiusstep,bool createboltcut)
        {          
        }

        /// <summary>
        /// Cıvata bağlantı oluşturma
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SolidBrep[] CreateBoltBrepSolidModel()
        {
            // Returns null for any connector, radius step or cut flag given to the constructor, so
            // a caller that iterates or indexes the array must test for null first.
            return null;
        }

        /// <summary>
        /// Cıvata bağlantı oluşturma
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Solid[] CreateBoltSolidModel()
        {
            // Returns null just like the brep path, so neither public solid method yields an
            // array.
            return null;
        }

        /// <summary>
        /// Returns null whatever nut, offset and vectors it receives; CreateNutBrepSolid differs
        /// only by also taking holer and returning a SolidBrep.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Solid CreateNutEntSolid(float ofset,Structures.Connections.Bolts.Nut nut,Vector3d dir1,Vector3d dir2
            ,Vector3d norm, Vector3d bas, Vector3d son)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private SolidBrep CreateNutBrepSolid(float ofset, Structures.Connections.Bolts.Nut nut, Vector3d dir1, Vector3d dir2
          , Vector3d norm, Vector3d bas, Vector3d son,double holer)
        {
            return null;
        }

        /// <summary>
        /// Returns null for any bolt, bolt length or offset, on both the Solid and the SolidBrep
        /// variant.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Solid[] CreateBoltEntsolid(float ofset,Bolt bolt,float boltlength, Vector3d dir1, Vector3d dir2
         , Vector3d norm, Vector3d bas, Vector3d son)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private SolidBrep[] CreateBoltBrepsolid(float ofset, Bolt bolt, float boltlength, Vector3d dir1, Vector3d dir2
         , Vector3d norm, Vector3d bas, Vector3d son)
        {
            return null;
        }

        /// <summary>
        /// Returns null for any washer and for either value of nutrondela, and so does
        /// CreateWasherBrepsolid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Solid CreateWasherEnsolidt(float ofset,bool nutrondela, Structures.Connections.Bolts.WasherBase washer, Vector3d dir1, Vector3d dir2
         , Vector3d norm, Vector3d bas, Vector3d son)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private SolidBrep CreateWasherBrepsolid(float ofset, bool nutrondela,Structures.Connections.Bolts.WasherBase washer, Vector3d dir1, Vector3d dir2
         , Vector3d norm, Vector3d bas, Vector3d son)
        {
            return null;
        }
        /// <summary>
        /// Cıvata bağlantı oluşturma
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SurfaceEntity CreateBoltEntity()
        {
            // Returns null, so no surface entity reaches the caller; the private CreateBoltEnt,
            // CreateNutEnt and CreateWasherEnt helpers also return null.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private SurfaceEntity CreateBoltEnt(float ofset,Bolt bolt,float boltlength, Vector3d dir1, Vector3d dir2
         , Vector3d norm, Vector3d bas, Vector3d son)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private SurfaceEntity CreateNutEnt(float ofset, Nut nut, Vector3d dir1, Vector3d dir2
         , Vector3d norm, Vector3d bas, Vector3d son)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private SurfaceEntity CreateWasherEnt(float ofset, bool nutrondela,WasherBase washer, Vector3d dir1, Vector3d dir2
         , Vector3d norm, Vector3d bas, Vector3d son)
        {
            return null;
        }

        /// <summary>
        /// Returns default, which for float is 0.0f, for any assembly, including null, since the
        /// argument is never read; the nut offset helpers behave the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float GetBoltOfsetForWasher(BoltAssembly assembly)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private float GetNutOfsetForWasher(BoltAssembly assembly)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private float GetNutWasher2Ofset(BoltAssembly assembly)
        {
            return default;
        }
        #endregion

    }
}
