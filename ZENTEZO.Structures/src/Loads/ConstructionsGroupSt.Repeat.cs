/*
 * Declares ConstructionsGroupSt, a parameterless subclass of the finite-element staged
 * ConstructionsGroup, and loadmeshinfo, whose intersect test reports a hit for every ray.
 */
using ZENTEZO.Structures.StructureElements.Abstracts;
using CoreApi.AutoSaving;
using System.Windows.Media.Media3D;
using Core.Geometry;
using Core.Geometry.GeometryOld;
namespace ZENTEZO.Structures.Loads
{
    public class ConstructionsGroupSt : ZENTEZO.FiniteElements.Loads.LoadCases.StagedConstructions.ConstructionsGroup
    {
        public ConstructionsGroupSt()
        {
        }
    }

    public struct loadmeshinfo
    {
        /// <summary>
        /// The ray is not examined, so any RayD, including a default one, yields true.
        /// </summary>
        public bool intersect(RayD ray)
        {
            return true;

        }



    }
}
