/*
 * Holds a scaffold group's settings as properties: section selectors, splits, offsets, load values
 * and on/off switches. It offers them through IScaffoldInfo and IcontainShapes. Copying runs from
 * CreateCopy to CreateCopyProperties, which makes a new instance with the parameterless
 * constructor and carries every field declared in this class across by reflection. SectionSelector
 * and SplitInfo values are cloned on the way. All other objects, such as the material, arrays and
 * the truss and stair templates, end up shared by the original and the copy.
 */
using ZENTEZO.Structures.Shapes;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Sheetings;
using SharpGLTF.Schema2;

namespace ZENTEZO.Structures.StructureGroups.Scaffolds
{
    public class ScaffoldsH_Eski : StructureGroup, IcontainShapes, IScaffoldInfo

    {



        #region Constructors
        public ScaffoldsH_Eski()
        {

        }

        public override string MenuGroupType => null;

        /// <summary>
        /// Always reports the group as visible for the menu, even though MenuGroupType above gives
        /// null.
        /// </summary>
        internal override bool IsVisibleForMenü()
        {
            return true;
        }

        /// <summary>
        /// New scaffolds start with this switch and the other IsCreate switches on; a copy takes
        /// the current values instead.
        /// </summary>
        public bool IsCreateTruss {get;set;} = true;

        #region MyRegion
        /// <summary>
        /// INTENDED TO BE USED BY SYSTEM !!!
        /// </summary>                 
        public ScaffoldsH_Eski(EdgeBase[] edges)
        {

        }

        public double StepLength { get; set; }

        /// <summary>
        /// Cloned when the scaffold is copied, as VerticalSplit and TrussSplit are, so each
        /// scaffold owns its own split.
        /// </summary>
        public SplitInfo LengthSplit { get; set; }

        public bool IsNonUniformDistance { get; set; } = true;

        public int WorkingStoryCount { get; set; }

        public SplitInfo VerticalSplit { get; set; }

        /// <summary>
        /// Each non-null SectionSelector property in this class is cloned, not shared, when the
        /// scaffold is copied.
        /// </summary>
        public SectionSelector ColumnSectionSelector { get; set; }

        public SectionSelector StairSectionSelector { get; set; }

        public SectionSelector WallBeamSectionSelector { get; set; }

        public SectionSelector BraceSectionSelector { get; set; }

        public SectionSelector ColumnDikmeSectionSelector { get; set; }

        public SectionSelector ArkaDikmeSectionSelector { get; set; }

        public SectionSelector SteelDeckmainFrameSectionSelector { get; set; }

        public SectionSelector SteelDeckTrussFrameSectionSelector { get; set; }

        public SectionSelector DiagonalSectionSelector { get; set; }

        /// <summary>
        /// A copy shares this material object with its original, since only SectionSelector and
        /// SplitInfo values are cloned.
        /// </summary>
        public FrameSteelMaterial Material { get; set; }

        public SteelColumn[] GetColumns()
        {
            return null;
        }

        public SteelBeam[] GetBraces()
        {
            return null;
        }

        public float B { get; set; }

        public float SheetingOfset { get; set; }

        public bool IsCreateStair { get; set; } = true;

        public bool IsCreateBrace { get; set; } = true;

        public float ColumnArkaDikmeOfset { get; set; }

        public void CreateScafoldH(EdgeBase[] edges)
        {


        }
        #endregion
        #endregion

        #region Properties


        #region Methods

        protected override void UpdateStructureGroupsInner()
        {

        }

        private void controlworkingstorycount()
        {

        }

        private void createparts()
        {

        }

        public ScaffoldLoadType LoadType { get; set; }

        public float SteelPlateDeadLoad { get; set; }

        private void setloadsanddesign()
        {
       
        }
        public override void CreateFiniteElement()
        {
        }

        private void setframeelasticbağandrestraint()
        {
           
        }

        public bool Yondeğiştir { get; set; } = true;



        /// <summary>
        /// Copied by reference: the original and the copy hold the same array, so setting an entry
        /// through one scaffold is seen through the other.
        /// </summary>
        public int[] DisableWallRestraint { get; set; }

        private void CreateColumns()
        {
           
        }

        private void Createyankorkuluk()
        {
          

        }

        private void CreateColumns_arkadikmeler()
        {
          
        }



        public float ColumnDikmeOfsetBottom { get; set; }
        public float ColumnDikmeOfsetTop { get; set; }
        public float CaprazOfsetBottom { get; set; }
        public float CaprazOfsetTop { get; set; }
        public float TrussHeight { get; set; }
        public float TrussSideOfset { get; set; }
        public float TrussTopLevelOfset { get; set; }
        public SplitInfo TrussSplit { get; set; }

        /// <summary>
        /// The truss and the stair whose sections and sizes the scaffold's truss and stair take,
        /// made on defaults as the fuller copy (ScaffoldsH_Eski.Repeat.cs) makes them.
        /// </summary>
        public Truses.GeneralTrusses.TrusGeneralChord propertytruss = new Truses.GeneralTrusses.TrusGeneralChord();
        /// <summary>
        /// This is neither a SectionSelector nor a SplitInfo, so, like propertytruss, it is not
        /// cloned: a copy made by CreateCopyProperties shares this Stair object with its original,
        /// and changing one changes both.
        /// </summary>
        public Stairs.Stair stairproperty = new Stairs.Stair();

        private void CreateColumns_truss()
        {
         

        }
        private void Createmerdiven()
        {
      
        }

        private void CreateColumns_dikmeler()
        {
           
        }
        public float WallFramelength { get; set; }
      
        
        private StructureElements.Frames.SteelBeam CreateWallFrames(Column maincolumn, Vector3d walldir)
        {
         

            return default;
        }


        public float Cf_dik { get; set; }
        public float Cf_paralel { get; set; }
        public float Cs { get; set; }
        public float qi { get; set; }
        private void updatewindload()
        {
        }

        public int BraceStep { get; set; }
        public bool IsCreateOnKorkuluk { get; set; } = true;
        public bool IsCreateSingleBrace { get; set; } = true;
        private void CreateBraces()
        {

           
        }

        public int SteelDeckVerticalCount { get; set; }
        public ScaffoldSurfaceType SurfaceType { get; set; }
        public bool IsCreateWoodKalas { get; set; } = true;

        private void CreateSurface()
        {
          
        }

        private Frame[] createahşapkalas(Vector3d p1, Vector3d p2, Vector3d p3, Vector3d p4, bool createfirst)
        {

            return null;
        }

        private Frame[] createçelikkalas(
            Vector3d p1, Vector3d p2, Vector3d p3, Vector3d p4,out SteelPlate[] plates,
            out Frame[] kalasaraçubuklar, bool createfirst)
        {
            plates = null;
            kalasaraçubuklar= null;
            return null;
        }

        public float TekmelikYuksekliği { get; set; }
        public float TekmelikKalınlığı { get; set; }

        private void CreateSheets()
        {
           
        }

        public override void Move(CopyData data)
        {
         

        }

        /// <summary>
        /// Get-only auto-property whose backing field is one of the fields that
        /// CreateCopyProperties copies by reflection.
        /// </summary>
        public override MoveInfo MoveInfo { get; }

        /// <summary>
        /// The scaffold with this one's settings; the copier fills it with the copies of its
        /// members.
        /// </summary>
        public override StructureGroup CreateCopy(CopyData data)
        {
            // Unlike the crane macro's CreateCopy, which lays its crane again on the copied runway
            // frames, this copies only settings and hands the new group to data.SetNewGroup.
            var g = CreateCopyProperties();
            data.SetNewGroup(g);
            return g;
        }

        /// <summary>
        /// A scaffold with this one's settings, its section selectors and splits its own.
        /// </summary>
        public override StructureGroup CreateCopyProperties()
        {
            // Built with the parameterless constructor, so defaults such as IsCreateTruss = true
            // are then overwritten by this instance's values in the loop below.
            var g = new ScaffoldsH_Eski();
            // GetFields with DeclaredOnly returns this class's instance fields, public and
            // private, auto-property backing fields included. It returns none inherited from
            // StructureGroup; those keep what the constructor gave them. A null value matches
            // neither type in the is-pattern and is copied as null. For example, a LengthSplit is
            // cloned, so changing the copy's split leaves the original's unchanged, while
            // DisableWallRestraint's array is handed over as the same object.
            foreach (var field in typeof(ScaffoldsH_Eski).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
                field.SetValue(g, field.GetValue(this) is ZENTEZO.Structures.FrameSections.SectionSelector or ZENTEZO.Structures.FrameArray.SplitInfo ? ((System.ICloneable)field.GetValue(this)).Clone() : field.GetValue(this));
            return g;
        }

        /// <summary>
        /// Explicit interface member, reachable only through an IcontainShapes reference and not on
        /// a ScaffoldsH_Eski variable.
        /// </summary>
        ShapeBase[] IcontainShapes.GetShapes()
        {
        
            return default;
        }
        #endregion
        #endregion



    }
}
