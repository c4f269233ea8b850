/*
 * Sets up a cut between two solids. Both constructors store the first solid through CreateCopy,
 * take the second either the same way or as a solid built from a plane, and then call split, so
 * the inputs are set before split runs.
 */
using ZENTEZO.Graphics;

namespace ZENTEZO.SolidL;

public class SurfaceCutter
{
    private Solid _workingSolid;
    
    public Solid InputSolid1;
    public Solid InputSolid2;
    public SurfaceCutter(Solid s1, Solid s2)
    {
        InputSolid1 = s1.CreateCopy();
        InputSolid2 = s2.CreateCopy();
        split();
    }
    public SurfaceCutter(Solid s1, PlaneD s2)
    {
        InputSolid1 = s1.CreateCopy();
        // The plane becomes a solid so that both constructors leave two solids in place for split.
        InputSolid2 = Solid.CreatePlaneCutSolid(s2);
        split();
    }

    private void split(){
    }

    public Solid getIntersection(){

        return null;
    }
    
    public Solid getDifference(){
        return null;
    }

    private Solid komplementAundB(FaceStatus halfASolids, FaceStatus interSectionStatus, FaceStatus halfBSolids)
    {
        return null;
    }

    private SolidFace[] SortFacesByHalfspace(Solid solid, FaceStatus intersectionStatus, FaceStatus skipStatus)
    {
        return null;
    }
}
