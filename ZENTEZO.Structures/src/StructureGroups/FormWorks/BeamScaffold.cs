/*
 * Models scaffolding formwork under a concrete beam: it holds the beam and a bottom location,
 * derives a stand height and leg lengths from the formwork type, and builds frame members
 * positioned from the beam's width and height. Create, also run by the parameterised constructor,
 * stores the beam and bottom location before the base setup runs. UpdateStructureGroupsInner
 * refreshes only the stand height that H reads, while Calculate separately fills the upper and
 * lower leg lengths that the frame builders copy into X0, H0 and H1. The frame builders append
 * members to a caller-supplied list and read KesitBirincil, KesitBirincil_üst and
 * Kesitİkincil_üst, so those sections must be assigned first.
 */
using SectionDesigner;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.Tools;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using System.Windows;
using Vec3D = ZENTEZO.Graphics.Vector3d;

namespace ZENTEZO.Structures.StructureGroups.FormWorks;
[Serializable]
public partial class BeamScaffold : FormWorkBase
{
    /// <summary>
    /// Backs BottomLocation; it is added straight into H and into every Ld and Ld_üst value in
    /// Calculate.
    /// </summary>
    float bottomloc;
    public ConcreteBeam ConcreteBeam;
    /// <summary>
    /// g01 and p_g01 are always written together in SetStandHeight, and only p_g01 feeds H; g_h01
    /// and t01 are added into H and into the Kenar stand height.
    /// </summary>
    float g01;
    float g_h01;
    float t01;
    float p_g01;
    float p_g_h01;
    float p_t01;
    /// <summary>
    /// Backs p; the property setter also raises IsChanged.
    /// </summary>
    float p_p;
    public BeamScaffold()
    {
    }
    public BeamScaffold(ConcreteBeam beam, DikmeTipi tip, float bottomlocation)
    {
        this.Create(beam, tip, bottomlocation);
    }
    public override StructureElement ParentElement => this.ConcreteBeam;
    /// <summary>
    /// The beam and bottom location are stored before CreateFormWorkBase runs, so both are already
    /// set during that call.
    /// </summary>
    public void Create(ConcreteBeam surfaceelement, DikmeTipi tip, float bottomlocation)
    {
        this.ConcreteBeam = surfaceelement;
        this.bottomloc = bottomlocation;
        CreateFormWorkBase(surfaceelement, tip);
    }

    public float BottomLocation { get => bottomloc; set => bottomloc = value; }
    /// <summary>
    /// Lbk alt ayak uzunluğu
    /// </summary>
    public float Lbk { get; set; }
    public float Lik { get; set; }
    /// <summary>
    /// 225.85
    /// </summary>
    public float Ld { get; set; }

    protected override void UpdateStructureGroupsInner()
    {
        this.SetStandHeight();
    }
    /// <summary>
    /// Picks a fixed stand height per formwork type, except Kenar, which derives it from the beam:
    /// with Height 600 it becomes 300 + g_h01 + t01. A type not listed here leaves the previous
    /// value in place.
    /// </summary>
    void SetStandHeight()
    {
        DikmeTipi Dikme_tip = this.FormWorkTip;
        if (Dikme_tip == DikmeTipi.Ana)
        {
            p_g01 = g01 = 260;
        }
        else if (Dikme_tip == DikmeTipi.Ara)
        {
            p_g01 = g01 = 135;
        }
        else if (Dikme_tip == DikmeTipi.Kenar)
        {
            p_g01 = g01 = 0.5f * this.ConcreteBeam.Height + g_h01 + t01;
        }
        else if (Dikme_tip == DikmeTipi.OmegaAna)
        {
            p_g01 = g01 = 254.5f;
        }
        else if (Dikme_tip == DikmeTipi.OmegaAra)
        {
            p_g01 = g01 = 130f;
        }
    }
    public SectionDesigner.GeometricSection KesitBirincil { get; set; }
    public SectionDesigner.GeometricSection Kesitİkincil { get; set; }
    public SectionDesigner.GeometricSection KesitBirincil_üst { get; set; }
    public SectionDesigner.GeometricSection Kesitİkincil_üst { get; set; }
    
    /// <summary>
    /// Appends nine frames in this order: the upper member, the upper stand, six upper secondary
    /// members and the lower member. Positions come from H, p_kn, the beam width and height, and
    /// the depths of the sections, so Calculate should have filled the leg lengths first.
    /// </summary>
    void CreateTopFrames(ZENTEZO.SolidL.Curves.Curves3dBase curve, double bottomtop, double y2, List<ZENTEZO.Structures.StructureElements.Frames.Frame> frames_to_elemental)
    {
        ZENTEZO.Structures.StructureElements.Frames.Frame ustkati;
        ustkati = new ZENTEZO.Structures.StructureElements.Frames.Frame(curve, this.KesitBirincil_üst);
        ustkati.X0 = Ld_üst;
        ustkati.H0 = Lik_üst;
        ustkati.H1 = Lbk_üst;
        // Raised to H minus the primary depth plus bottomtop and the upper H1, and shifted 20 in
        // y; both ends are trimmed by half the width less 20, so Width 300 gives cuts of -130.
        ustkati.Offset = new Vec3D(0, 20, this.H - this.KesitBirincil.G + bottomtop + KesitBirincil_üst.H1);
        ustkati.MouseOffset = ConcreteBeam.Offset - ustkati.Offset;
        ustkati.EndPointOffset = new Vec3D(0, -(ConcreteBeam.Width - 20), 0);

        frames_to_elemental.Add(ustkati);
        frames_to_elemental.Last().StartPointCut = -(ConcreteBeam.Width * 0.5 - 20);
        frames_to_elemental.Last().ElevationNormalRotateAngle = 90;
        frames_to_elemental.Last().EndPointCut = -(ConcreteBeam.Width * 0.5 - 20);

        ZENTEZO.Structures.StructureElements.Frames.Frame dikmeust;
        // The upper stand is 1000 long in H0; its start radius and downward end offset both equal
        // half of p_kn.
        dikmeust = new ZENTEZO.Structures.StructureElements.Frames.Frame(curve, this.KesitBirincil_üst);
        dikmeust.X0 = 0;
        dikmeust.H0 = 1000;
        dikmeust.StartRadius = this.p_kn * 0.5f;
        dikmeust.EndPointOffset = new Vec3D(0, 0, -p_kn * 0.5f);
        dikmeust.MouseOffset = ConcreteBeam.Offset - new Vec3D(0, 40 + KesitBirincil_üst.G * 0.5, 0);
        dikmeust.Offset = new Vec3D(0, 40 + KesitBirincil_üst.G * 0.5f, 0);
        frames_to_elemental.Add(dikmeust);



        // Three pairs of secondary members sit at x = (Height + G)/2 - 100, (Height + G)/2 - 300
        // and 0. Each pair spans y = ±((Width + upper G)/2 - 20), with one member running in each
        // direction; Width 300 and an upper G of 20 give ±140.
        frames_to_elemental.Add(new ZENTEZO.Structures.StructureElements.Frames.Frame(curve, this.Kesitİkincil_üst));
        ZENTEZO.Structures.StructureElements.Frames.Frame rotate = frames_to_elemental.Last();
        rotate.StartPointOffset = new Vec3D((ConcreteBeam.Height + KesitBirincil.G) * 0.5 - 100, (ConcreteBeam.Width + KesitBirincil_üst.G) * 0.5f - 20, bottomtop + KesitBirincil_üst.H1);
        rotate.MouseOffset = ConcreteBeam.Offset - rotate.StartPointOffset;
        rotate.EndPointOffset = new Vec3D(0, -((ConcreteBeam.Width + KesitBirincil_üst.G) * 0.5f - 20), bottomtop + KesitBirincil_üst.H1);
        rotate.ElevationNormalRotateAngle = -90;


        frames_to_elemental.Add(new ZENTEZO.Structures.StructureElements.Frames.Frame(curve, this.Kesitİkincil_üst));
        rotate = frames_to_elemental.Last();
        rotate.StartPointOffset = new Vec3D((ConcreteBeam.Height + KesitBirincil.G) * 0.5 - 100, -((ConcreteBeam.Width + KesitBirincil_üst.G) * 0.5 - 20), bottomtop + KesitBirincil_üst.H1); ;
        rotate.MouseOffset = ConcreteBeam.Offset - rotate.StartPointOffset;
        rotate.EndPointOffset = new Vec3D(0, (ConcreteBeam.Width + KesitBirincil_üst.G) * 0.5f - 20, bottomtop + KesitBirincil_üst.H1);
        rotate.ElevationNormalRotateAngle = -90;

        frames_to_elemental.Add(new ZENTEZO.Structures.StructureElements.Frames.Frame(curve, this.Kesitİkincil_üst));
        rotate = frames_to_elemental.Last();
        rotate.StartPointOffset = new Vec3D((ConcreteBeam.Height + KesitBirincil.G) * 0.5 - 300, (ConcreteBeam.Width + KesitBirincil_üst.G) * 0.5f - 20, bottomtop + KesitBirincil_üst.H1);
        rotate.MouseOffset = ConcreteBeam.Offset - rotate.StartPointOffset;
        rotate.EndPointOffset = new Vec3D(0, -((ConcreteBeam.Width + KesitBirincil_üst.G) * 0.5f - 20), bottomtop + KesitBirincil_üst.H1);
        rotate.ElevationNormalRotateAngle = -90;

        frames_to_elemental.Add(new ZENTEZO.Structures.StructureElements.Frames.Frame(curve, this.Kesitİkincil_üst));
        rotate = frames_to_elemental.Last();
        rotate.StartPointOffset = new Vec3D((ConcreteBeam.Height + KesitBirincil.G) * 0.5 - 300, -((ConcreteBeam.Width + KesitBirincil_üst.G) * 0.5 - 20), bottomtop + KesitBirincil_üst.H1); ;
        rotate.MouseOffset = ConcreteBeam.Offset - rotate.StartPointOffset;
        rotate.EndPointOffset = new Vec3D(0, (ConcreteBeam.Width + KesitBirincil_üst.G) * 0.5f - 20, bottomtop + KesitBirincil_üst.H1);
        rotate.ElevationNormalRotateAngle = -90;




        frames_to_elemental.Add(new ZENTEZO.Structures.StructureElements.Frames.Frame(curve, this.Kesitİkincil_üst));
        rotate = frames_to_elemental.Last();
        rotate.StartPointOffset = new Vec3D(0, (ConcreteBeam.Width + KesitBirincil_üst.G) * 0.5f - 20, bottomtop + KesitBirincil_üst.H1);
        rotate.MouseOffset = ConcreteBeam.Offset - rotate.StartPointOffset;
        rotate.EndPointOffset = new Vec3D(0, -((ConcreteBeam.Width + KesitBirincil_üst.G) * 0.5f - 20), bottomtop + KesitBirincil_üst.H1);
        rotate.ElevationNormalRotateAngle = -90;

        frames_to_elemental.Add(new ZENTEZO.Structures.StructureElements.Frames.Frame(curve, this.Kesitİkincil_üst));
        rotate = frames_to_elemental.Last();
        rotate.StartPointOffset = new Vec3D(0, -((ConcreteBeam.Width + KesitBirincil_üst.G) * 0.5f - 20), bottomtop + KesitBirincil_üst.H1);
        rotate.MouseOffset = ConcreteBeam.Offset - rotate.StartPointOffset;
        rotate.EndPointOffset = new Vec3D(0, (ConcreteBeam.Width + KesitBirincil_üst.G) * 0.5f - 20, bottomtop + KesitBirincil_üst.H1);
        rotate.ElevationNormalRotateAngle = -90;



        ZENTEZO.Structures.StructureElements.Frames.Frame alt_kati_1;
        // The lower member uses the lengths from Calculate and runs from y = Width/2 to -y2 at
        // height H minus the primary depth.
        alt_kati_1 = new ZENTEZO.Structures.StructureElements.Frames.Frame(curve, this.KesitBirincil);
        alt_kati_1.X0 = this.Ld;
        alt_kati_1.H0 = this.Lik;
        alt_kati_1.H1 = this.Lbk;
        alt_kati_1.EndPointOffset = new Vec3D(0, -(y2), this.H - this.KesitBirincil.G);
        alt_kati_1.MouseOffset = ConcreteBeam.Offset - alt_kati_1.Offset;
        alt_kati_1.StartPointOffset = new Vec3D(0, ConcreteBeam.Width * 0.5, this.H - this.KesitBirincil.G);

        frames_to_elemental.Add(alt_kati_1);
        // Trimmed at both ends by half the width less y2: Width 300 and y2 50 give -100.
        frames_to_elemental.Last().StartPointCut = -(ConcreteBeam.Width * 0.5 - y2);
        frames_to_elemental.Last().ElevationNormalRotateAngle = 180;
        frames_to_elemental.Last().EndPointCut = -(ConcreteBeam.Width * 0.5 - y2);
    }
    /// <summary>
    /// Adds one primary-section stand, 1000 long in H0, shifted by half the section depth in y,
    /// with its end dropped by half of p_kn and trimmed like the lower member.
    /// </summary>
    void CreateStandFrame(ZENTEZO.SolidL.Curves.Curves3dBase curve, double bottomtop, double y2, List<ZENTEZO.Structures.StructureElements.Frames.Frame> frames_to_elemental)
    {
        // mevcut dikme
        ZENTEZO.Structures.StructureElements.Frames.Frame dikme;
        dikme = new ZENTEZO.Structures.StructureElements.Frames.Frame(curve, this.KesitBirincil);
        dikme.X0 = 0;
        dikme.H0 = 1000;
        dikme.EndPointOffset = new Vec3D(0, -(y2), -p_kn * 0.5f);
        dikme.MouseOffset = ConcreteBeam.Offset - new Vec3D(0, y2 + KesitBirincil.G * 0.5, 0);
        dikme.Offset = new Vec3D(0, KesitBirincil.G * 0.5f, 0);
        frames_to_elemental.Add(dikme);
        frames_to_elemental.Last().EndPointCut = -(ConcreteBeam.Width * 0.5 - y2);
    }
    protected internal override void SetDependedElements()
    {
        
    }
    /// <summary>
    /// Writing through this property marks the element as changed, whereas writing p_p directly
    /// does not.
    /// </summary>
    public float p
    {
        get => p_p;
        set
        {
            p_p = value;
            this.IsChanged = true;
        }
    }
    public string KirişIsmi
    {
        get
        {
            // Enum.GetName returns null when the stored beam type is not a defined
            // ConcreteBeamTipi value.
            return Enum.GetName(typeof(ConcreteBeamTipi), this.ConcreteBeam.Concretebeamtipi);
        }
    }
    /// <summary>
    /// Sums the stand height, half the beam height, g_h01, t01 and the bottom location. For an Ana
    /// stand with Height 600 and BottomLocation 50, this is 260 + 300 + 50 + g_h01 + t01 = 610 +
    /// g_h01 + t01.
    /// </summary>
    public double H
    {
        get
        {
            return p_g01 + this.ConcreteBeam.Height * 0.5f + g_h01 + t01 + BottomLocation;
        }
    }
    /// <summary>
    /// Height 600 and a primary G of 10 give 875; the frame builders use half of it as a radius and
    /// a vertical drop.
    /// </summary>
    public float p_kn { get => 265f + this.ConcreteBeam.Height + KesitBirincil.G; }
    /// <summary>
    /// Lbk alt ayak uzunluğu
    /// </summary>
    public float Lbk_üst { get; set; }
    public float Lik_üst { get; set; }
    /// <summary>
    /// 225.85
    /// </summary>
    public float Ld_üst { get; set; }

    /// <summary>
    /// Sets upper and lower leg lengths by formwork type; any other type leaves them unchanged. For
    /// Ana and Ara, the beam height cancels out of Ld, leaving 565.1 - G + BottomLocation, and
    /// Ld_üst becomes 537.85 - G + BottomLocation; with G 10 and BottomLocation 0 these are 555.1
    /// and 527.85.
    /// </summary>
    public void Calculate()
    {
        DikmeTipi Dikme_tip = this.FormWorkTip;
        if (Dikme_tip == DikmeTipi.Ana || Dikme_tip == DikmeTipi.Ara)
        {
            Lbk_üst = 24.5f;
            Lik_üst = this.ConcreteBeam.Height + 312f;
            Ld_üst = 225.85f + Lik_üst - this.ConcreteBeam.Height - KesitBirincil.G + BottomLocation;

            Lbk = 18f;
            Lik = this.ConcreteBeam.Height + 339.25f;
            Ld = 225.85f + Lik - this.ConcreteBeam.Height - KesitBirincil.G + BottomLocation;
        }
        else if (Dikme_tip == DikmeTipi.Kenar)
        {
            Lbk_üst = 24.5f;
            // Kenar ignores the beam height here, so Ld_üst is 537.95 + BottomLocation and Ld is
            // 565.2 + BottomLocation.
            Lik_üst = 0.1f + 312f;
            Ld_üst = 225.85f + Lik_üst + BottomLocation;

            Lbk = 18f;
            Lik = 339.25f + 0.1f;
            Ld = 225.85f + Lik + BottomLocation;
        }
        else if (Dikme_tip == DikmeTipi.OmegaAna || Dikme_tip == DikmeTipi.OmegaAra)
        {
            // z75 uses the same values that SetStandHeight gives Ana (260) and Ara (135), not the
            // Omega stand heights of 254.5 and 130.
            float z75 = Dikme_tip == DikmeTipi.OmegaAna ? 260 : 135;

            Lbk_üst = 24.5f;
            Lik_üst = this.ConcreteBeam.Height * 0.5f + BottomLocation + 312f;
            // Half the height and one BottomLocation cancel, leaving 537.85 + z75 +
            // BottomLocation; OmegaAna with BottomLocation 0 gives 797.85.
            Ld_üst = 225.85f + Lik_üst - BottomLocation - this.ConcreteBeam.Height * 0.5f + z75 + BottomLocation;

            Lbk = 18f;
            Lik = this.ConcreteBeam.Height * 0.5f + BottomLocation + 339.25f;
            // This likewise reduces to 565.1 + z75 + BottomLocation, so OmegaAra with
            // BottomLocation 0 gives 700.1.
            Ld = 225.85f + Lik - BottomLocation - this.ConcreteBeam.Height * 0.5f + BottomLocation + z75;
        }
    }

}
