using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts;
#define SURFACELOAD
using System;
using System.IO;
using System.Windows.Media;
using ZENTEZO.Structures;
using System.Text;
using ZENTEZO.Graphics;
using System.Windows.Media.Media3D;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.DesingCodes.Bucklinglength;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.DataBases;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.StructureGroups;
using ZENTEZO.Structures.Grids.GridSystems;
using ZENTEZO.Structures.StructureElements.Frames;
using CoreApi.AutoSaving;


namespace ZENTEZO.Structures.Saving
{
    /// <summary>
    /// string BINARY okuma ve yazma yardımcıları
    /// </summary>
    public partial class StringDataWriter : StreamWriter
    {
        /// <summary>
        /// The UTF-16 encoding keeps the non-ASCII separator characters intact in the file.
        /// </summary>
        public StringDataWriter(Stream stream)
            : base(stream, Encoding.Unicode)
        {
        }

        /// <summary>
        /// With a null provider, TextWriter formats numbers with the current thread culture, so the
        /// decimal mark follows the machine settings.
        /// </summary>
        public override IFormatProvider FormatProvider => null;

        #region Methods
        #region Yardımcı Functions

        public void WriteAnchorShape(Connections.Connectors.AnchorBolts.AnchorShapes.AnchorShapeBase shape)
        {
        }

        public void WriteChamfer(Connections.ConnectionParts.PlatesBase.CornersChamfer.ChamferBase chamfer)
        {
        }

        /// <summary>
        /// The value sits between two separators. Null is written as a marker string so a reader
        /// can tell it from a number. Example: 2.5 gives "|õ2.5|õ" under a culture that uses a
        /// point.
        /// </summary>
        public void WriteNullableDouble(in double? value)
        {
            WriteSeperator();
            if (value != null) Write(value.Value);
            else Write(BinaryDataStrings.STRING_NULLDOUBLE);
            WriteSeperator();
        }

        public void WriteNullableBool(in bool? value)
        {
            WriteSeperator();
            if (value != null) Write(value.Value);
            else Write(BinaryDataStrings.STRING_NULLBOOL);
            WriteSeperator();
        }

        public void WriteNullableFloat(in float? value)
        {
            WriteSeperator();
            if (value != null) Write(value.Value);
            else Write(BinaryDataStrings.STRING_NULLFLOAT);
            WriteSeperator();

        }


        #endregion

        #endregion

        /// <summary>
        /// A null string writes nothing and switches AutoFlush on. Every string write, separators
        /// included, goes through here.
        /// </summary>
        public override void Write(string value)
        {
            if (value == null) AutoFlush = true;
            else base.Write(value);
        }
        #region Methods
        internal static string seperatorstring = "|õ";

        /// <summary>
        /// The numeric value is stored, not the name. Changing member values changes what old files
        /// mean. Convert.ToInt32 throws for values outside the int range.
        /// </summary>
        public void WriteEnum<T>(T en) where T : Enum
        {
            Write(( Convert.ToInt32(en)));
        }


        /// <summary>
        /// The type name comes before the filter data so the reader can pick the class before
        /// reading its fields.
        /// </summary>
        public void WriteSectionFilter(SectionFilter filter)
        {
            WriteType(filter.GetType());
            filter.WriteTextData(this);
        }


        public void WriteNutWasherOption(Connections.Connectors.BoltConnectors.BoltNutWasherOption option)
        {
            Write(option.No);
        }


        /// <summary>
        /// Loads, steel combinations and anchor checks write their save id and then their own data.
        /// Everything else writes a type marker or a save id first, then a type-specific payload.
        /// The connection data below follows either way.
        /// </summary>
        public void WriteDataBase(CoreApi.AutoSaving.AutoSavable obje)
        {
            if (obje is Load
                #region Steel
                || obje is SteelCombination 
                #endregion
                #region Anchor 
                || obje is AnchorBoltCheck
                #endregion
                )
            {
                this.writesaveid(obje);
                if (obje is Load load) load.Save(this);
                #region Steel 
                else if (obje is SteelCombination sc) sc.Save(this);
                #endregion
                #region Anchor
                else if (obje is AnchorBoltCheck anc)
                {
                    anc.WriteTextData(this);
                }
                #endregion
            }
            else
            {
                
                if (obje is NodeRestraint) Write(BinaryDataStrings.STRING_TTYPYRESTRAINEDJOİNT);
                else if (obje is SectionORIENTAChangeChanceChance chance) Write(BinaryDataStrings.STRING_TTYPNONETabakSectionChanger + chance.GetTag());
                else if (obje is LoadCombination) Write(BinaryDataStrings.STRING_TYE_LOADCOMBİNAsyon);
                else if (obje is FrameSection) { Write(BinaryDataStrings.STRING_TTYPSECTİON); }
                else if (obje is LoadCase l) { Write("" + BinaryDataStrings.STRING_LLOCAD + l.LoadType); }
                else writesaveid(obje);
                // This is not part of the chain below, so a State1D also writes its mappable,
                // selector or buckling payload.
                if (obje is State1D state) state.Wdrite(this);
                // IMapAble wins over SectionSelector and Bucklinglength when an object is more
                // than one of these.
                if (obje is IMapAble mp) Write(mp.GetMappableString());
                else if (obje is SectionSelector sc) sc.Write(this);
                else if (obje is Bucklinglength bc) { bc.GetInfoAsString(this); }
            }



            // Any StructureObject writes its No again here, after the branch above, and then a
            // separator.
            if (obje is StructureObject) writesaveid(obje as StructureObject);
            if (obje is StructureObject fr) WriteSeperator();


            #region Connections
            // The field order below is the stored layout. IDComponets and WasherPositions need at
            // least two entries each.
            if (obje is BoltInformationData bptd)
            {
                // The source part number is written only when Source is set.
                if (bptd.Source != null) Write(bptd.Source.MyBasePart.No);
                Write(bptd.ShowID);
                Write(bptd.ID);
                Write(bptd.IsAutoID);
                Write(bptd.AutoID);
                Write(bptd.IDComponets[0]);
                Write(bptd.IDComponets[1]);
                Write(bptd.ConnectionName);
                Write(bptd.CutLenght);
                Write(bptd.GroupElementPosition);
                Write(bptd.Length);
                Write(bptd.ComponentPosition);
                Write(bptd.PlatePosition);
                Write(bptd.PlatePosition4);
                Write(bptd.PlatePosition5);
                Write(bptd.WasherPositions[0]);
                Write(bptd.WasherPositions[1]);
                Write(bptd.NodeRestraint2);

            }
            else if (obje is ConnectionInter interactiondata)
            {
                // The object's own data comes first, then both enums as integers, then the source
                // number if there is one.
                interactiondata.FilePostributeString(this);
                WriteEnum(interactiondata.ConnectionForceType);
                WriteEnum(interactiondata.SelectionMode);
                if (interactiondata.Source != null) Write(interactiondata.Source.No);

            }
            else if (obje is ComponentPart)
            {
            }
            else if (obje is ElemanCut elem) elem.GetInfoAsString(this);
            else if (obje is MeID me) me.GetInfoAsString(this);
            else if (obje is AnchorBolt ancbol) { ancbol.GetInfoAsString(this); }
            #endregion
        }

        public void WriteSplitInfo(ZENTEZO.Structures.FrameArray.SplitInfo info)
        {
        }

        public void WriteGroupElementList(StructureGroups.GroupElementList groupellist)
        {
           

        }

        public void WriteTypeObject(object obje)
        {
            WriteType(obje.GetType());
        }

        /// <summary>
        /// Type.ToString gives the namespace-qualified name, so renaming or moving a class changes
        /// the stored string.
        /// </summary>
        public void WriteType(Type tip)
        {
            this.Write(tip.ToString());
    
        }

        /// <summary>
        /// The count comes first, then each element. This method adds no separators of its own. A
        /// null array throws on Length.
        /// </summary>
        public void Write(float[] values)
        {
            int count = values.Length;
            Write(count);
    
            for (int i = 0; i < count; i++)
            {
                Write(values[i]);
            }
        }


        public void Write(double[] values)
        {
            int count = values.Length;
            Write(count);
    
            for (int i = 0; i < count; i++)
            {
                Write(values[i]);
            }
        }
 
        public void WriteGeneralTrussDikme(StructureGroups.Truses.GeneralTrusses.TrussPartDikme chordpoints)
        {
            WriteType(chordpoints.GetType());
          

        }

        public void WriteGeneralTrussEğik(StructureGroups.Truses.GeneralTrusses.TrussPartEgik chordpoints)
        {
            WriteType(chordpoints.GetType());
          

        }

        public void WriteGeneralTrussX(StructureGroups.Truses.GeneralTrusses.TrussPartCapraz chordpoints)
        {
            WriteType(chordpoints.GetType());
            

        }

        public void WriteGeneralTrussZigzag(StructureGroups.Truses.GeneralTrusses.TrussPartZigZag chordpoints)
        {
            WriteType(chordpoints.GetType());
            

        }

        public void WriteChordPoints(StructureGroups.Truses.GeneralTrusses.TrusChordPoint[] chordpoints)
        {
            
            Write(chordpoints.Length);
            for (int i = 0; i < chordpoints.Length; i++)
            {
                Write(chordpoints[i]);
            }
        }

        public void Write(int[] values)
        {
            Write(values.Length);

            for (int i = 0; i < values.Length; i++)
            {
                Write(values[i]);
            }
        }

        /// <summary>
        /// A null element writes nothing and switches AutoFlush on, as the string override does.
        /// </summary>
        public void Write(string[] values)
        {

            int count = values.Length;
            Write(count);

            for (int i = 0; i < values.Length; i++)
            {
                Write(values[i]);
            }
        }
       
        public void Write(SectionSelector secselector)
        {
            secselector.Write(this);
            
          
        }

        public void WriteSheetingSection(ZENTEZO.Structures.StructureElements.Sheetings.SheetingSection sheetingsection)
        {
            // Throws if SheetingParameters is null. The null-forgiving operator adds no check.
            Write(sheetingsection.SheetingParameters!.SheetingBrand.BrandName);

            Write(sheetingsection.SheetingParameters!.SheetingBrand.SheetingType.SheetingTypeName);
            Write(sheetingsection.SheetingParameters!.SheetingBrand.Thickness);

            Write(sheetingsection.Structure.No);
        }

        public void WriteFloorSection(ZENTEZO.Structures.StructureElements.Floors.DeckSection sheetingsection)
        {
            Write(sheetingsection.GetType().ToString());

            Write(sheetingsection.Brand.Thickness);
        }

        public void WriteWire(ZENTEZO.Structures.StructureElements.SurfaceElements.Wire wire)
        {
        }

        /// <summary>
        /// Non-structure objects are saved with id -1.
        /// </summary>
        public void writesaveid(AutoSavable obje) => Write(obje is StructureObject ? (obje as StructureObject).No : -1);

        /// <summary>
        /// The length comes first, then one id per element, with -1 for non-structure entries.
        /// </summary>
        public void writesaveid(AutoSavable[] obje)
        {
            int length = obje.Length;
            Write(length);
            for (int i = 0; i < length; i++)
            {
                AutoSavable obj = obje[i];
                writesaveid(obj);
            }
        }

        public void Write(in Vector3d v)
        {
            WriteVector(v);
        }

        public void Write(ZENTEZO.Structures.StructureElements.Isalators.LinkStiffnes linkstiff)
        {
            writesaveid(linkstiff);
            Write(linkstiff.ForceLimit);
            Write(linkstiff.StrainLimit);
            Write(linkstiff.DynamicFrictionForceCoefficient);
            Write(linkstiff.Radius);
            Write(linkstiff.StaticFrictionForceCoefficient);
            Write(linkstiff.MaximumTractionForce);
            Write(linkstiff.MaximumCompressionForce);
            Write(linkstiff.YieldForce);
            Write(linkstiff.YieldForceSlopeCoefficient);
        }

        public void Write(in ZENTEZO.Structures.DesingCodes.Bucklinglength.KLInfo v)
        {
            this.WriteType(typeof(ZENTEZO.Structures.DesingCodes.Bucklinglength.KLInfo));
            v.Wdrite(this);
        }

        /// <summary>
        /// Two separators lead, then dA, dC, dB in that order. C comes before B. A closing
        /// separator follows. Each coefficient also carries its own pair of separators.
        /// </summary>
        public void WritePlane(in PlaneD v)
        {
            WriteSeperator();
            WriteSeperator();
            WriteNullableDouble(v.dA);
    
            WriteNullableDouble(v.dC);
    
            WriteNullableDouble(v.dB);
            WriteSeperator();
        }

        /// <summary>
        /// A null plane writes nothing at all, not even a marker.
        /// </summary>
        public void WriteNullablePlane(Nullable<PlaneD> value)
        {
            if (value.HasValue) WritePlane(value.Value);
        }

        public void WriteVector(Vector3f[] values)
        {
            int count = values.Length;
            Write(count);
            for (int i = 0; i < count; i++)
            {
                Vector3f value = values[i];
                Write(value);
            }
        }

        public void Write(KLInfo[] values)
        {
            int count = values.Length;
            Write(count);
            for (int i = 0; i < count; i++)
            {
                var item = values[i];
                Write(item);
            }
        }

        public void WriteVector(Vector3d[] values)
        {
            int count = values.Length;
            Write(count);
            for (int i = 0; i < count; i++)
            {
                Vector3d value = values[i];
                Write(value);
            }
        }

        public void WriteVector(Vector2d[] values)
        {
            int count = values.Length;
            Write(count);

            for (int i = 0; i < count; i++)
            {
                Vector2d value = values[i];
                Write(value);
            }
        }

        public void Write(ZENTEZO.FiniteElements.NodeRestraint v)
        {
            Write(v.Fixity);
        }

        /// <summary>
        /// The components are wrapped as a group by one leading and one trailing separator, with
        /// none between x, y and z.
        /// </summary>
        public void WriteVector(Vector3f v)
        {
            WriteSeperator();
    
            Write(v.x);
    
            Write(v.y);
    
            Write(v.z);
            WriteSeperator();
        }

        public void WriteVector(Vector2d v)
        {
            WriteSeperator();
    
            Write(v.x);
    
            Write(v.y);
            WriteSeperator();
        }

        public void WriteVector(Vector2f v)
        {
            WriteSeperator();
    
            Write(v.x);
    
            Write(v.y);
            WriteSeperator();
        }

        public void WriteSeperator() { Write(seperatorstring); }

        /// <summary>
        /// Colours are stored as R, G, B, A followed by a single separator.
        /// </summary>
        public void Write(System.Drawing.Color color) { Write(color.R); Write(color.G); Write(color.B); Write(color.A); WriteSeperator(); }

        /// <summary>
        /// A bool flag comes first so the reader knows whether colour data follows.
        /// </summary>
        public void WriteColor(Nullable<System.Windows.Media.Color> color)
        {
            if (color == null) Write(false);
            else
            {
                Write(true);
                Write(color.Value);
            }
        }
        #endregion

        /// <summary>
        /// This matches the encoding passed in the constructor.
        /// </summary>
        public override Encoding Encoding => Encoding.Unicode;

        public void WriteGroupInfo(string value)
        {
        }

        /// <summary>
        /// Lines end with the group separator instead of a newline, so one WriteLine closes one
        /// data group.
        /// </summary>
        public override void WriteLine(string value)
        {
            base.Write(value + GroupDataSeperatorString);
        }

        /// <summary>
        /// This marks the end of a group written by WriteLine. The field separator "|õ" splits the
        /// values inside a group.
        /// </summary>
        internal static string groupdateseperatorstring = "₹℗";

        public static string SeperatorString => seperatorstring;

        public static string GroupDataSeperatorString => groupdateseperatorstring;
    }
}
