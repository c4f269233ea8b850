namespace ZENTEZO.SolidL;

/// <summary>A boundary-represented solid: the faces that close it.</summary>
public class SolidBrep
{
    public SolidFaceBrep[] Faces;

    public SolidBrep(params SolidFaceBrep[] faces)
    {
        Faces = faces;
    }
}
