/*
 * Describes a beam group defined only by a start point and an end point, with its own menu type
 * and copy routine. A properties-only copy clones just the two points. A full copy builds a new
 * beam from the copy data, registers it in the current container and creates its drawing entity.
 */
using ZENTEZO.Structures;
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Document;
namespace ZENTEZO.Structures.StructureGroups.RBeams
{
    /// <summary>
    ///  sadece RB için yazılmıştır. 
    /// </summary>
    public partial class RBeam : StructureGroup
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RBeam()
        {
            
            
        }

        public override string MenuGroupType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return SelectionDesks.MenuOperations.RBEAM;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override  void CreateSampleElement()
        {
        }



        /// <summary>
        /// Only stores the two points; no elements, registration or drawing entity are created
        /// here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RBeam( Vector3d node1,  Vector3d node2)
        {
            CreateRBeam(node1, node2);
        }

        public Vector3d StartPoint { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public Vector3d EndPoint { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

       
       
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateRBeam(Vector3d p1,Vector3d p2)
        {
            StartPoint = p1;
            EndPoint = p2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override StructureGroup CreateCopy(CopyData data)
        {
            // A properties-only copy skips the container, the entity and the design flag entirely.
            if (data.IsCopyProperties == true)
            {
                
                return CreateCopyProperties();
            }

            // The copy runs without automatic saving. The new beam is registered in RBeamGroupList
            // before its entity is created. It is handed over through data.SetNewGroup and
            // returned.
            ZENTEZO.Structures.Document.ProjectBase.Instance.RunMethodWithoutAutomisedSave(null, () =>
            {
                var beam = new RBeam();
                GenerateCopyConstructor(beam);

                beam.ApplyCopyData(data);
                // UpdateStructureGroups comes after ApplyCopyData, so the rebuild sees the copied
                // data.
                beam.UpdateStructureGroups();

                Global.DegiskenlikMerkezi.CurrentContainer.RBeamGroupList.AddInner(beam);


                beam.CreateEntity();

                // With automatic analysis on, each full copy marks the project as not designed.
                if (ProjectBase.Instance.DesignManager.ProjectSettings.IsAutomaticAnalyse)
                    ProjectBase.Instance.DesignManager.IsProjectDesigned = false;

                data.SetNewGroup(beam);
            }, true);
            
            
            // The result is whatever SetNewGroup stored; an object that is not a StructureGroup
            // gives null here.
            return data.NewObject as StructureGroup;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override StructureGroup CreateCopyProperties()
        {
            // Only the two end points are carried over, whereas the base version deep-clones the
            // whole group.
            var newbeam=new RBeam();
            newbeam.StartPoint = StartPoint;
            newbeam.EndPoint = EndPoint;

            return newbeam;
        }


        #region datas

        [MethodImpl(MethodImplOptions.NoInlining)]

        private void create_beam()
        {

        }


        #endregion


    }
}
