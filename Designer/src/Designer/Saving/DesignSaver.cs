/*
 * Writes steel design results to a binary file "<filename>_designs.design" under path, and reads
 * them back. Save creates the folder and collects the result arrays through Extractdata, which
 * reads private fields of the automation results by reflection. It then numbers the frames'
 * sections, writes the frame designer results, then one group per section info of multi-location,
 * point and castellated results, and writes the header last. Open reads the same keys in the same
 * order into the arrays already in memory, so every key written and read must line up exactly.
 */
using Designer.SteelSectionResults;
using CoreApi.BinarySaving;
using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures;
using System.IO;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.FeStructures.BuildingBlocks;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Structures.DesingCodes;

namespace Designer.Saving
{
    public class DesignSaver
    {
        /// <summary>
        /// Save uses only the writer and Open uses only the reader; each is created anew on every
        /// call.
        /// </summary>
        BinaryObjectWriter writer;
        BinaryObjectReader reader;

        /// <summary>
        /// Taken from the automation results by Extractdata; Open writes into these arrays in place
        /// and never resizes them.
        /// </summary>
        CastelletedBeamPointResult[] petekresult;
        SteelFramePointResult[] pointresults;
        SteelFrameMultiLocationResult[] multilocationresult;


        /// <summary>
        /// Their count sets how many design groups are written, and each one supplies the group's
        /// design id through its section.
        /// </summary>
        SectionInfo[] SectionInfos;


        /// <summary>
        /// Order matters: AssingDesignId runs before writing so that the DesignOptionId values read
        /// in writestructureresult are set, and WriteHeader comes only after all entries are
        /// written.
        /// </summary>
        public void Save(Structure yapı, string path, string filename)
        {
            try
            {
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                // The folder and name are joined with a backslash, e.g. path "C:\out" and filename
                // "model" give "C:\out\model_designs.design".
                writer = new BinaryObjectWriter(path + ("\\" + filename + "_designs.design"));

                Extractdata();
                AssingDesignId(yapı);
                writestructureresult();
                writer.WriteHeader();
                writer.Dispose();
            }
            catch (Exception e)
            {
                // The writer is disposed even on failure so the file handle is released; the new
                // exception carries only the old message text.
                writer?.Dispose();

                throw new Exception("Error at Saving Design Results. Code Message is " + e.Message);
            }
        }

        /// <summary>
        /// Numbers sections from 1 in the order the frames come back, one number per frame, so a
        /// shared section keeps the number of its last frame: frames A, B, C where A and C share S
        /// give S the values 1 then 3, and B's section 2.
        /// </summary>
        private void AssingDesignId(Structure structure)
        {
            var frames = structure.GetAllFrames();


            int i;

            var ts = frames.Select(x => x.Section).ToArray();
            for (i = 0; i < ts.Length; i++)
            {
                ts[i].DesignOptionId = i + 1;
            }
        }

        /// <summary>
        /// The arrays must already exist and be large enough, because Extractdata only fetches them
        /// and the reads write into them by index.
        /// </summary>
        public void Open(Structure yapı, string path, string filename)
        {
            reader = null;
            try
            {
                reader = new BinaryObjectReader(path + ("\\" + filename + "_designs.design"));

                reader.ReadEngine();

                Extractdata();
                readstructureresult();
                reader.Close();
            }
            catch (Exception ex)
            {
                // The reader is closed and the exception is not passed on, so Open returns
                // normally on any failure and keeps whatever was read before it.
                reader?.Close();
            }
        }

        /// <summary>
        /// Everything comes from the global validation structure; a renamed private field makes
        /// GetField return null and the GetValue call throw, while a field of another type gives
        /// null through the as cast.
        /// </summary>
        private void Extractdata()
        {
            SectionInfos = ZENTEZO.Structures.Validation.Validation.Truss2Dstructure.modeldata.STA_FEM.SectionInfos;


            pointresults = typeof(ZENTEZO.Structures.StructureResults.StructureResultForAuto).GetField("steelFramePointResults", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).
                GetValue(ZENTEZO.Structures.Validation.Validation.Truss2Dstructure.structureResultsForAutomation) as SteelFramePointResult[];

            petekresult = typeof(ZENTEZO.Structures.StructureResults.StructureResultForAuto).GetField("castellatedbeampointResults", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).
                 GetValue(ZENTEZO.Structures.Validation.Validation.Truss2Dstructure.structureResultsForAutomation) as CastelletedBeamPointResult[];

            multilocationresult = typeof(ZENTEZO.Structures.StructureResults.StructureResultForAuto).GetField("steelframemultilocationresults", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).
                 GetValue(ZENTEZO.Structures.Validation.Validation.Truss2Dstructure.structureResultsForAutomation) as SteelFrameMultiLocationResult[];
        }

        /// <summary>
        /// Layout: frame designer results first, then NoOfDesign, then for each section info its
        /// designid followed by three counted blocks (multi-location, point and castellated results
        /// carrying that id).
        /// </summary>
        private void writestructureresult()
        {
            writeAiscFrameResult();

            writer.Write("NoOfDesign", SectionInfos.Length, 0);

            for (int i = 0; i < SectionInfos.Length; i++)
            {
                ////section design Id
                var section = SectionInfos[i].Section as JoistSection;

                // A JoistSection gives its own id; when the section is not one, the origin section
                // of an algorithmic section's build info is tried.
                int designid = section?.DesignOptionId ?? 0;
                // A fallback id is used only when it is above zero, so a section with no id stays
                // 0 and collects every result whose DesignOptionId is 0.
                if (section is null)
                {
                    var algBuild = SectionInfos[i].Section as AlgorithmicSection;

                    section = algBuild?.BuildInfo?.OriginSection as JoistSection;

                    var id1 = section?.DesignOptionId ?? 0;

                    if (id1 > 0)
                    {
                        designid = id1;
                    }
                }
                writer.Write("designid", designid, 0);

                /////multi locations
                var multilocations_l = new List<SteelFrameMultiLocationResult>();

                // Two section infos with the same id select the same results, so those results are
                // written once under each of them.
                multilocationresult.ActLikeParallelFor().ForEach((it, j) =>
                {
                    var test = it.DesignOptionId == designid;

                    if (test)
                    {
                        multilocations_l.Add(it);
                    }


                }).determinedistribution(true).Execute();

                var multilocations = multilocations_l.ToArray();

                writer.Write("NoOfSteelMultiLocationResult", multilocations.Length, 0);

                for (int j = 0; j < multilocations.Length; j++)
                {
                    // Entry layout: PMM, Id, seven check detail blocks, eight fixed flags, then
                    // CM2; readstructureresult must consume exactly this sequence.
                    writepmm(ref multilocations[j].PmmRes);
                    writer.Write("Id", multilocations[j].Id, 0);

                    writer.Write("boxgirth", multilocations[j].boxgirthsteelcheckres.SectionCheckResults, 0);
                    writer.Write("CheckDetail2", multilocations[j].I2CheckResult.SectionCheckResults, 0);
                    writer.Write("CheckDetail3", multilocations[j].I3CheckResult.SectionCheckResults, 0);
                    writer.Write("SideShearCheckDetail23", multilocations[j].SideShearCheckResult.SectionCheckResults, 0);
                    writer.Write("TorsionCheckDetail", multilocations[j].TorsionCheckResult.SectionCheckResults, 0);

                    writer.Write("I3LTB_Top", multilocations[j].I3LTBCheckResult_Top.SectionCheckResults, 0);
                    writer.Write("I3LTB_Bot", multilocations[j].I3LTBCheckResult_Bottom.SectionCheckResults, 0);



                    // These flags are always written false; the reader reads them only to advance
                    // the stream, yet removing them would shift every later key.
                    writer.Write("Calculator_I2", false, 0);
                    writer.Write("Calculator_I3", false, 0);
                    writer.Write("Calculator_Bot", false, 0);
                    writer.Write("Calculator_Top", false, 0);
                    writer.Write("Calculator_Tor", false, 0);
                    writer.Write("Calculator_BoxGirh", false, 0);

                    writer.Write("Calculator_SideShear", false, 0);

                    writer.Write("GeneralResults", false, 0);

                    // Stores whether the top lateral-torsional check passed; on reading it goes
                    // into a local and is not applied.
                    writer.Write("GeneralResults2", (bool)multilocations[j].I3LTBCheckResult_Top.CheckResult, 0);

                    writer.Write("CM2", multilocations[j].CM2FACTOR, 0);



                }




                /////point locations
                var points_l = new List<SteelFramePointResult>();

                pointresults.ActLikeParallelFor().ForEach((it, j) =>
                {
                    var test = it.DesignOptionId == designid;

                    if (test)
                    {
                        points_l.Add(it);
                    }


                }).determinedistribution(true).Execute();

                var points = points_l.ToArray();

                writer.Write("NoOfSteelPointResult", points.Length, 0);

                for (int j = 0; j < points.Length; j++)
                {
                    // Point entries differ from multi-location ones: they add CoupleShearAlCheck
                    // and FactorterHolder, and write CM2 before the flags rather than after.
                    writepmm(ref points[j].PmmRes);
                    writer.Write("Id", points[j].Id, 0);

                    writer.Write("CoupleShearAlCheck", points[j].CoupleShearAlCheck.SectionCheckResults, 0);

                    writer.Write("CheckDetail2", points[j].I2CheckResult.SectionCheckResults, 0);
                    writer.Write("CheckDetail3", points[j].I3CheckResult.SectionCheckResults, 0);
                    writer.Write("SideShearCheckDetail23", points[j].SideShearCheckResult.SectionCheckResults, 0);
                    writer.Write("TorsionCheckDetail", points[j].TorsionCheckResult.SectionCheckResults, 0);


                    writer.Write("I3LTB_Top", points[j].I3LTBCheckResult_Top.SectionCheckResults, 0);
                    writer.Write("I3LTB_Bot", points[j].I3LTBCheckResult_Bottom.SectionCheckResults, 0);

                    writer.Write("FactorterHolder", points[j].factorterHolder, 0);

                    // CM2 sits before the flags here, and Open reads it at that same place.
                    writer.Write("CM2", points[j].CM2FACTOR, 0);




                    writer.Write("Calculator_I2", false, 0);
                    writer.Write("Calculator_I3", false, 0);
                    writer.Write("Calculator_Bot", false, 0);
                    writer.Write("Calculator_Top", false, 0);
                    writer.Write("Calculator_Tor", false, 0);
                    writer.Write("Calculator_BoxGirh", false, 0);

                    writer.Write("Calculator_SideShear", false, 0);

                    writer.Write("GeneralResults", false, 0);

                    writer.Write("GeneralResults2", (bool)points[j].I3LTBCheckResult_Top.CheckResult, 0);

                }






                /////castellatedpoint  locations
                var peteks_l = new List<CastelletedBeamPointResult>();

                petekresult.ActLikeParallelFor().ForEach((it, j) =>
                {
                    var test = it.DesignOptionId == designid;

                    if (test)
                    {
                        peteks_l.Add(it);
                    }


                }).determinedistribution(true).Execute();

                var peteks = peteks_l.ToArray();

                writer.Write("NoOfCastellatedPointResult", peteks.Length, 0);

                for (int j = 0; j < peteks.Length; j++)
                {
                    // Castellated entries carry two PMM blocks, top tee then bottom tee, and Open
                    // reads them in that order.
                    writepmm(ref peteks[j].PmmRes_top);
                    writepmm(ref peteks[j].PmmRes_bottom);
                    writer.Write("Id", peteks[j].Id, 0);

                    writer.Write("AlChecks", peteks[j].AiscDesingResult.SectionCheckResults, 0);

                    writer.Write("CalculatorAl", false, 0);

                    writer.Write("OnlyTension", peteks[j].IsOnlyTension, 0);
                    // Stored as the enum's int value and cast back on reading, so the numbering of
                    // SectionClassEc3 must not change between save and open.
                    writer.Write("SectionClassEc3", (int)peteks[j].SectionClassEc3, 0);

                    writer.Write("I2LTB_Top", peteks[j].I2LTBCheckResult_Top.SectionCheckResults, 0);

                    writer.Write("I2LTB_Bottom", peteks[j].I2LTBCheckResult_Bottom.SectionCheckResults, 0);

                    writer.Write("I3LTB_Top", peteks[j].I3LTBCheckResult_Top.SectionCheckResults, 0);

                    writer.Write("I3LTB_Bottom", peteks[j].I3LTBCheckResult_Bottom.SectionCheckResults, 0);

                    writer.Write("TorsionCheckDetail", peteks[j].TorsionCheckResult.SectionCheckResults, 0);

                    writer.Write("SideShearCheck", peteks[j].SideShearCheckResult.SectionCheckResults, 0);

                    writer.Write("WebBuckling", peteks[j].WebBucklingCheckResult.SectionCheckResults, 0);

                    writer.Write("TensionNetRuptureCheck", peteks[j].TensionNetRuptureCheckResult.SectionCheckResults, 0);

                    writer.Write("ShearNetRuptureCheck", peteks[j].ShearNetRuptureCheckResult.SectionCheckResults, 0);

                    writer.Write("BlockShearCheck", peteks[j].BlockShearCheckResult.SectionCheckResults, 0);


                    writer.Write("Calculator_I2", false, 0);
                    writer.Write("Calculator_I3", false, 0);
                    writer.Write("Calculator_Bot", false, 0);
                    writer.Write("Calculator_Top", false, 0);
                    writer.Write("Calculator_Tor", false, 0);
                    writer.Write("Calculator_BoxGirh", false, 0);

                    writer.Write("Calculator_SideShear", false, 0);

                    writer.Write("GeneralResults", false, 0);

                    writer.Write("GeneralResults2", (bool)peteks[j].I3LTBCheckResult_Top.CheckResult, 0);

                    // Written last in the castellated entry; Open reads it into a local only.
                    writer.Write("CM2", peteks[j].CM2FACTOR, 0);




                }


            }
        }

        /// <summary>
        /// Mirrors writestructureresult key for key. Within every design group the entries are
        /// stored from index 0 of each array again, so the arrays must hold at least as many
        /// entries as the largest count read, or indexing throws.
        /// </summary>
        private void readstructureresult()
        {

            readAiscLrdfFrameResult();
            /////multilocations

            var noofDesign = reader.ReadInto<int>("NoOfDesign", 0);

            for (int i = 0; i < noofDesign; i++)
            {
                int designid = reader.ReadInto<int>("designid", 0);


                var NoOfSteelMultiLocationResult = reader.ReadInto<int>("NoOfSteelMultiLocationResult", 0);
                for (int j = 0; j < NoOfSteelMultiLocationResult; j++)
                {
                    // Id is taken from the file, and DesignOptionId is set to the group's designid
                    // rather than read per entry.
                    Readpmm(ref multilocationresult[j].PmmRes);
                    int locationid = reader.ReadInto<int>("Id", 0);
                    multilocationresult[j].Id = locationid;
                    multilocationresult[j].DesignOptionId = designid;

                    multilocationresult[j].boxgirthsteelcheckres.SectionCheckResults = reader.ReadInto<SectionCheckResult>("boxgirth", 0);

                    multilocationresult[j].I2CheckResult.SectionCheckResults = reader.ReadInto<SectionCheckResult>("CheckDetail2", 0);
                    multilocationresult[j].I3CheckResult.SectionCheckResults = reader.ReadInto<SectionCheckResult>("CheckDetail3", 0);
                    multilocationresult[j].SideShearCheckResult.SectionCheckResults = reader.ReadInto<SectionCheckResult>("SideShearCheckDetail23", 0);
                    multilocationresult[j].TorsionCheckResult.SectionCheckResults = reader.ReadInto<SectionCheckResult>("TorsionCheckDetail", 0);
                    multilocationresult[j].I3LTBCheckResult_Top.SectionCheckResults = reader.ReadInto<SectionCheckResult>("I3LTB_Top", 0);
                    multilocationresult[j].I3LTBCheckResult_Bottom.SectionCheckResults = reader.ReadInto<SectionCheckResult>("I3LTB_Bot", 0);

                    // Read only to move past the fixed flags; none of these values is used.
                    var Calculator_I2 = reader.ReadInto<bool>("Calculator_I2", 0);
                    var Calculator_I3 = reader.ReadInto<bool>("Calculator_I3", 0);
                    var Calculator_Bot = reader.ReadInto<bool>("Calculator_Bot", 0);
                    var Calculator_Top = reader.ReadInto<bool>("Calculator_Top", 0);
                    var Calculator_Tor = reader.ReadInto<bool>("Calculator_Tor", 0);
                    var Calculator_BoxGirh = reader.ReadInto<bool>("Calculator_BoxGirh", 0);

                    var Calculator_SideShear = reader.ReadInto<bool>("Calculator_SideShear", 0);

                    var GeneralResults = reader.ReadInto<bool>("GeneralResults", 0);

                    var GeneralResults2 = reader.ReadInto<bool>("GeneralResults2", 0);

                    multilocationresult[j].CM2FACTOR = reader.ReadInto<double>("CM2", 0);


                    // IsOnlyTension is not stored in the file; it is copied from the result onto
                    // its SectionRes.
                    multilocationresult[j].SectionRes.IsOnlyTension = multilocationresult[j].IsOnlyTension;


                    // Called after every field of the entry is set, so the filler sees the loaded
                    // values.
                    SteelAutomationresultUI.FillSteelFrameResults(this, multilocationresult[j], false);



                }


                //////point locations
                var NoOfSteelPointResult = reader.ReadInto<int>("NoOfSteelPointResult", 0);
                for (int j = 0; j < NoOfSteelPointResult; j++)
                {
                    Readpmm(ref pointresults[j].PmmRes);
                    int locationid = reader.ReadInto<int>("Id", 0);
                    pointresults[j].Id = locationid;
                    pointresults[j].DesignOptionId = designid;

                    pointresults[j].CoupleShearAlCheck.SectionCheckResults = reader.ReadInto<SectionCheckResult>("CoupleShearAlCheck", 0);

                    pointresults[j].I2CheckResult.SectionCheckResults = reader.ReadInto<SectionCheckResult>("CheckDetail2", 0);
                    pointresults[j].I3CheckResult.SectionCheckResults = reader.ReadInto<SectionCheckResult>("CheckDetail3", 0);
                    pointresults[j].SideShearCheckResult.SectionCheckResults = reader.ReadInto<SectionCheckResult>("SideShearCheckDetail23", 0);
                    pointresults[j].TorsionCheckResult.SectionCheckResults = reader.ReadInto<SectionCheckResult>("TorsionCheckDetail", 0);
                    pointresults[j].I3LTBCheckResult_Top.SectionCheckResults = reader.ReadInto<SectionCheckResult>("I3LTB_Top", 0);
                    pointresults[j].I3LTBCheckResult_Bottom.SectionCheckResults = reader.ReadInto<SectionCheckResult>("I3LTB_Bot", 0);

                    // The whole FactorterHolder object is read back as one entry.
                    pointresults[j].factorterHolder = reader.ReadInto<FactorterHolder>("FactorterHolder", 0);

                    pointresults[j].CM2FACTOR = reader.ReadInto<double>("CM2", 0);


                    var Calculator_I2 = reader.ReadInto<bool>("Calculator_I2", 0);
                    var Calculator_I3 = reader.ReadInto<bool>("Calculator_I3", 0);
                    var Calculator_Bot = reader.ReadInto<bool>("Calculator_Bot", 0);
                    var Calculator_Top = reader.ReadInto<bool>("Calculator_Top", 0);
                    var Calculator_Tor = reader.ReadInto<bool>("Calculator_Tor", 0);
                    var Calculator_BoxGirh = reader.ReadInto<bool>("Calculator_BoxGirh", 0);

                    var Calculator_SideShear = reader.ReadInto<bool>("Calculator_SideShear", 0);

                    var GeneralResults = reader.ReadInto<bool>("GeneralResults", 0);

                    var GeneralResults2 = reader.ReadInto<bool>("GeneralResults2", 0);




                    pointresults[j].SectionRes.IsOnlyTension = pointresults[j].IsOnlyTension;


                    SteelAutomationresultUI.FillSteelFrameResults(this, pointresults[j], false);
                }


                ////////castellatedpoint locations
                var NoOfCastellatedPointResult = reader.ReadInto<int>("NoOfCastellatedPointResult", 0);
                for (int j = 0; j < NoOfCastellatedPointResult; j++)
                {
                    // Top then bottom, in the order Save wrote them.
                    Readpmm(ref petekresult[j].PmmRes_top);
                    Readpmm(ref petekresult[j].PmmRes_bottom);
                    int locationid = reader.ReadInto<int>("Id", 0);
                    petekresult[j].Id = locationid;
                    petekresult[j].DesignOptionId = designid;

                    petekresult[j].AiscDesingResult.SectionCheckResults = reader.ReadInto<SectionCheckResult>("AlChecks", 0);
                    // Held until FillSteelFrameResults has run, and only then assigned to the
                    // result.
                    var calculator = reader.ReadInto<bool>("CalculatorAl", 0);
                    petekresult[j].IsOnlyTension = reader.ReadInto<bool>("OnlyTension", 0);
                    // The stored int is cast back to the enum without any range check.
                    petekresult[j].SectionClassEc3 = (SectionDesigner.Design.SectionClassEc3)reader.ReadInto<int>("SectionClassEc3", 0);
                    petekresult[j].I2LTBCheckResult_Top.SectionCheckResults = reader.ReadInto<SectionCheckResult>("I2LTB_Top", 0);
                    petekresult[j].I2LTBCheckResult_Bottom.SectionCheckResults = reader.ReadInto<SectionCheckResult>("I2LTB_Bottom", 0);
                    petekresult[j].I3LTBCheckResult_Top.SectionCheckResults = reader.ReadInto<SectionCheckResult>("I3LTB_Top", 0);
                    petekresult[j].I3LTBCheckResult_Bottom.SectionCheckResults = reader.ReadInto<SectionCheckResult>("I3LTB_Bottom", 0);
                    petekresult[j].TorsionCheckResult.SectionCheckResults = reader.ReadInto<SectionCheckResult>("TorsionCheckDetail", 0);
                    petekresult[j].SideShearCheckResult.SectionCheckResults = reader.ReadInto<SectionCheckResult>("SideShearCheck", 0);
                    petekresult[j].WebBucklingCheckResult.SectionCheckResults = reader.ReadInto<SectionCheckResult>("WebBuckling", 0);
                    petekresult[j].TensionNetRuptureCheckResult.SectionCheckResults = reader.ReadInto<SectionCheckResult>("TensionNetRuptureCheck", 0);
                    petekresult[j].ShearNetRuptureCheckResult.SectionCheckResults = reader.ReadInto<SectionCheckResult>("ShearNetRuptureCheck", 0);
                    petekresult[j].BlockShearCheckResult.SectionCheckResults = reader.ReadInto<SectionCheckResult>("BlockShearCheck", 0);

                    var Calculator_I2 = reader.ReadInto<bool>("Calculator_I2", 0);
                    var Calculator_I3 = reader.ReadInto<bool>("Calculator_I3", 0);
                    var Calculator_Bot = reader.ReadInto<bool>("Calculator_Bot", 0);
                    var Calculator_Top = reader.ReadInto<bool>("Calculator_Top", 0);
                    var Calculator_Tor = reader.ReadInto<bool>("Calculator_Tor", 0);
                    var Calculator_BoxGirh = reader.ReadInto<bool>("Calculator_BoxGirh", 0);

                    var Calculator_SideShear = reader.ReadInto<bool>("Calculator_SideShear", 0);

                    var GeneralResults = reader.ReadInto<bool>("GeneralResults", 0);

                    var GeneralResults2 = reader.ReadInto<bool>("GeneralResults2", 0);

                    // Read to keep the stream aligned; the castellated result's CM2FACTOR is not
                    // set from it.
                    var CM2FACTOR = reader.ReadInto<double>("CM2", 0);

                    SteelAutomationresultUI.FillSteelFrameResults(this, petekresult[j], false);
                    petekresult[j].calculator = calculator;
                }

            }



        }

        BuildingBlock findblock(int id)
        {
            // First block with a matching id in the global model data, or null when none matches.
            return ZENTEZO.Structures.Validation.Validation.Truss2Dstructure.modeldata.TYPE14_StructuresData.StructureBlocks.FirstOrDefault(x => x.Id == id);
        }

        ZENTEZO.Structures.Grids.Story findstory(int id)
        {
            // First story with a matching id in the global grids, or null when none matches.
            return ZENTEZO.Structures.Validation.Validation.Truss2Dstructure.grids.Stories.FirstOrDefault(x => x.Id == id);
        }

        /// <summary>
        /// Writes the frame designers in two passes over one array, each preceded by its length
        /// under "alres": first classes and check details, then each designer's PMM, the PMMs of
        /// the point and multi-location results linked to it, the index of its first multi-location
        /// result, and its section, joint and sign data.
        /// </summary>
        private void writeAiscFrameResult()
        {
            var res = typeof(ZENTEZO.Structures.StructureResults.StructureResultForAuto).GetField("steelFrameDesignResults", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).
                GetValue(ZENTEZO.Structures.Validation.Validation.Truss2Dstructure.structureResultsForAutomation) as SteelFrameDesigner[];


            int len = res.Length;
            writer.Write("alres", len, 0);
            for (int i = 0; i < len; i++)
            {
                // The index only precedes the entry; the reader reads it and does not use it.
                writer.Write("i", i, 0);
                writer.Write("sınıflandırma 2", res[i].SteelChecks.SectionStatus2, 0);
                writer.Write("sınıflandırma 3", res[i].SteelChecks.SectionStatus3, 0);
                writer.Write("sınıflandırma", res[i].SteelChecks.SectionStatus, 0);

                writer.Write("2_Compressive Stress_s1", res[i].SteelChecks.CompStrength2Check.SectionCheckResults, 0);
                writer.Write("2_Flexural Strength_s2", res[i].SteelChecks.InelasticFBStres2Check.SectionCheckResults, 0);
                writer.Write("2_Shear_s3", res[i].SteelChecks.InelasticVStres2Check.SectionCheckResults, 0);
                writer.Write("2_Combined_s4", res[i].SteelChecks.FlexAxialInteraction2.SectionCheckResults, 0);
                writer.Write("2_KararsızlıkBasınc_s5", res[i].SteelChecks.AxialBuckling2.SectionCheckResults, 0);
                writer.Write("2_LTB_s6", res[i].SteelChecks.LateralTorsionalBuckling2.SectionCheckResults, 0);
                writer.Write("2_AnaGerilme_s7", res[i].SteelChecks.PrincipalStress2.SectionCheckResults, 0);
                writer.Write("2_WebBuckling_s8", res[i].SteelChecks.WebBuckling2.SectionCheckResults, 0);

                writer.Write("3_Compressive Stress_s1", res[i].SteelChecks.CompStrength3Check.SectionCheckResults, 0);
                writer.Write("3_Flexural Strength_s2", res[i].SteelChecks.InelasticFBStres3Check.SectionCheckResults, 0);
                writer.Write("3_Shear_s3", res[i].SteelChecks.InelasticVStres3Check.SectionCheckResults, 0);
                writer.Write("3_Combined_s4", res[i].SteelChecks.FlexAxialInteraction3.SectionCheckResults, 0);
                writer.Write("3_KararsızlıkBasınc_s5", res[i].SteelChecks.AxialBuckling3.SectionCheckResults, 0);
                writer.Write("3_LTB_s6", res[i].SteelChecks.LateralTorsionalBuckling3.SectionCheckResults, 0);
                writer.Write("3_AnaGerilme_s7", res[i].SteelChecks.PrincipalStress3.SectionCheckResults, 0);
                writer.Write("3_WebBuckling_s8", res[i].SteelChecks.WebBuckling3.SectionCheckResults, 0);


                // Fixed false flags that the reader reads and discards.
                writer.Write("Katsayılar", false, 0);
                writer.Write("calculatorsection2", false, 0);
                writer.Write("calculatorsection3", false, 0);

                writer.Write("calculatorsectionT", false, 0);
                writer.Write("GeneralRessults", res[i].SteelChecks.GeneralResults, 0);
                writer.Write("AnalysisResults", res[i].SteelChecks.AnalysisResults, 0);

                writer.Write("8_shearFlexure", res[i].SteelChecks.ShearFlexureInteraction.SectionCheckResults, 0);


            }


            writer.Write("alres", res.Length, 0);

            for (int i = 0; i < res.Length; i++)
            {
                writepmm(ref res[i].PmmRes);
                // Always -1; the reader reads this value and drops it.
                writer.Write("pmmid", -1, 0);


                // A location is found again by comparing PMM values with ==, so when two
                // locations' PMMs compare equal, both entries write the frame and position of the
                // first one.
                var pmmids = (from x in pointresults where x.SectionRes == res[i] select x.PmmRes).ToArray();
                writer.Write("point pmmids", pmmids.Length, 0);
                for (int j = 0; j < pmmids.Length; j++)
                {
                    writer.Write("point   pmm", j, 0);
                    var loc = pointresults.FirstOrDefault(x => x.PmmRes == pmmids[j]);

                    writer.Write("point   frameid", loc.Frame.Id, 0);
                    writer.Write("point   location", loc.Location, 0);

                    writepmm(ref loc.PmmRes);
                }

                var pmmids1 = (from x in multilocationresult where x.SectionRes == res[i] select x.PmmRes).ToArray();
                writer.Write("multilocation pmmids", pmmids1.Length, 0);
                for (int j = 0; j < pmmids1.Length; j++)
                {
                    writer.Write("multilocation   pmm", j, 0);
                    var loc = multilocationresult.FirstOrDefault(x => x.PmmRes == pmmids1[j]);

                    writer.Write("multilocation   frameid", loc.Frame.Id, 0);
                    writer.Write("multilocation   location", loc.Location, 0);

                    writepmm(ref loc.PmmRes);
                    // Buckling lengths follow the PMM in this order: axis 3, axis 2, top and
                    // bottom lateral-torsional, torsion.
                    writer.Write("multilocation   location3", loc.Lengt3_Buckling, 0);
                    writer.Write("multilocation   location2", loc.Lengt2_Buckling, 0);
                    writer.Write("multilocation   location_ltbtop", loc.LTb_Top, 0);
                    writer.Write("multilocation   location_ltbbottom", loc.LTb_Bottom, 0);
                    writer.Write("multilocation   location_Torsion", loc.Ltorsion, 0);
                }

                var multilocationpmmid = multilocationresult.FirstOrDefault(x => x.SectionRes == res[i]);
                // -1 when no multi-location result points at this designer; otherwise the index of
                // the first one, used by the reader to link it back.
                writer.Write("multilocationpmmid", multilocationpmmid == null ? -1 : Array.IndexOf(multilocationresult, multilocationpmmid), 0);


                writer.Write("sectionid", res[i].Section.Id, 0);
                writer.Write("jointnode1", res[i].Joint1NodeId, 0);
                writer.Write("jointnode2", res[i].Joint2NodeId, 0);
                writer.Write("positive", res[i].positive, 0);

                // The general result's ResultId is read back only into a local.
                writer.Write("calcrescountıd", res[i].SteelChecks.GeneralResults.ResultId, 0);
            }

        }

        /// <summary>
        /// Twelve PMM fields under the keys "0" to "11"; Readpmm reads them back in the same order.
        /// </summary>
        void writepmm(ref PMM pmmres)
        {
            writer.Write("0", pmmres.MaxUsage, 0);
            writer.Write("1", pmmres.Safe, 0);
            writer.Write("2", pmmres.MnxPos, 0);
            writer.Write("3", pmmres.MnyPos, 0);
            writer.Write("4", pmmres.MxPos, 0);
            writer.Write("5", pmmres.MyPos, 0);
            writer.Write("6", pmmres.MnxNeg, 0);
            writer.Write("7", pmmres.MnyNeg, 0);
            writer.Write("8", pmmres.MxNeg, 0);
            writer.Write("9", pmmres.MyNeg, 0);
            writer.Write("10", pmmres.Nt, 0);
            writer.Write("11", pmmres.Nc, 0);
        }

        /// <summary>
        /// Each value is read as float into the matching PMM field, in write order.
        /// </summary>
        void Readpmm(ref PMM pmmres)
        {
            pmmres.MaxUsage = reader.ReadInto<float>("0", 0);
            pmmres.Safe = reader.ReadInto<float>("1", 0);
            pmmres.MnxPos = reader.ReadInto<float>("2", 0);
            pmmres.MnyPos = reader.ReadInto<float>("3", 0);
            pmmres.MxPos = reader.ReadInto<float>("4", 0);
            pmmres.MyPos = reader.ReadInto<float>("5", 0);
            pmmres.MnxNeg = reader.ReadInto<float>("6", 0);
            pmmres.MnyNeg = reader.ReadInto<float>("7", 0);
            pmmres.MxNeg = reader.ReadInto<float>("8", 0);
            pmmres.MyNeg = reader.ReadInto<float>("9", 0);
            pmmres.Nt = reader.ReadInto<float>("10", 0);
            pmmres.Nc = reader.ReadInto<float>("11", 0);
        }

        /// <summary>
        /// Reads the next value as the type of sample.
        /// </summary>
        private T ReadLike<T>(T sample, string key)
        {
            // sample only fixes T and its value is unused; the callers here discard the result, so
            // each call just reads one entry past its key.
            return reader.ReadInto<T>(key, 0);
        }

        void writebasedesingdata(DesignResultContainer basedata)
        {
            // A European1993DesignResult writes true plus its combination's Id and DistincId; any
            // other container writes false only.
            if (basedata is ZENTEZO.Structures.DesingCodes.European1993DesignResult r)
            {
                writer.Write("istype", true, 0);
                writer.Write("combid", r.LoadCombination.Id, 0);
                writer.Write("dtincid", r.LoadCombination.DistincId, 0);
            }
            else
            {
                writer.Write("istype", false, 0);
            }


        }
        void readbasedesingdata(DesignResultContainer basedata)
        {
            // Nothing is read unless basedata is a European1993DesignResult, so calls must come
            // with the same container types used on writing, or the stream falls out of step.
            if (basedata is ZENTEZO.Structures.DesingCodes.European1993DesignResult r)
            {
                var istype = reader.ReadInto<bool>("istype", 0);

                if (istype)
                {
                    var combid = reader.ReadInto<int>("combid", 0);
                    var distincid = reader.ReadInto<int>("dtincid", 0);

                    var enreglmd = ZENTEZO.Structures.Validation.Validation.Truss2Dstructure.modeldata.TYPE16_LoadCombinations.AllLoadCombinations;

                    // Tries the combination with the id and DistincId 0 first, then the stored
                    // DistincId: with id 5 and stored DistincId 2, (5, 0) is taken if it exists,
                    // else (5, 2).
                    LoadCombination eurcomb = enreglmd.FirstOrDefault(x => x.Id == combid && x.DistincId == 0);

                    if (eurcomb is null)
                    {
                        eurcomb = enreglmd.FirstOrDefault(x => x.Id == combid && x.DistincId == distincid);

                    }

                    // When neither lookup finds a combination, the result keeps the one it had.
                    if (!(eurcomb is null))
                    {
                        r.LoadCombination = eurcomb;
                    }
                }

            }
        }



        /// <summary>
        /// Reads the frame designer section in the order writeAiscFrameResult wrote it, filling the
        /// designers already in memory.
        /// </summary>
        void readAiscLrdfFrameResult()
        {
            var aisclrdfresult = typeof(ZENTEZO.Structures.StructureResults.StructureResultForAuto).GetField("steelFrameDesignResults", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).
                GetValue(ZENTEZO.Structures.Validation.Validation.Truss2Dstructure.structureResultsForAutomation) as SteelFrameDesigner[];

            // The stored count governs the second pass, while the first pass walks the whole
            // in-memory array whatever its length.
            var indexes = reader.ReadInto<int>("alres", 0);

            // Each body reads several entries in a row from the one reader, so the reads match the
            // file only when the helper runs the bodies one at a time in index order.
            aisclrdfresult.ActLikeParallelFor().ForEach((it, i) =>
            {
                var indof = reader.ReadInto<int>("i", 0);


                it.SteelChecks.SectionStatus2 = reader.ReadIntoEnum<SectionStatus>("sınıflandırma 2", 0);
                it.SteelChecks.SectionStatus3 = reader.ReadIntoEnum<SectionStatus>("sınıflandırma 3", 0);
                it.SteelChecks.SectionStatus = reader.ReadIntoEnum<SectionStatus>("sınıflandırma", 0);

                it.SteelChecks.CompStrength2Check.SectionCheckResults = reader.ReadInto<SectionCheckResult>("2_Compressive Stress_s1", 0);
                it.SteelChecks.InelasticFBStres2Check.SectionCheckResults = reader.ReadInto<SectionCheckResult>("2_Flexural Strength_s2", 0);
                it.SteelChecks.InelasticVStres2Check.SectionCheckResults = reader.ReadInto<SectionCheckResult>("2_Shear_s3", 0);
                it.SteelChecks.FlexAxialInteraction2.SectionCheckResults = reader.ReadInto<SectionCheckResult>("2_Combined_s4", 0);
                it.SteelChecks.AxialBuckling2.SectionCheckResults = reader.ReadInto<SectionCheckResult>("2_KararsızlıkBasınc_s5", 0);
                it.SteelChecks.LateralTorsionalBuckling2.SectionCheckResults = reader.ReadInto<SectionCheckResult>("2_LTB_s6", 0);
                it.SteelChecks.PrincipalStress2.SectionCheckResults = reader.ReadInto<SectionCheckResult>("2_AnaGerilme_s7", 0);
                it.SteelChecks.WebBuckling2.SectionCheckResults = reader.ReadInto<SectionCheckResult>("2_WebBuckling_s8", 0);

                it.SteelChecks.CompStrength3Check.SectionCheckResults = reader.ReadInto<SectionCheckResult>("3_Compressive Stress_s1", 0);
                it.SteelChecks.InelasticFBStres3Check.SectionCheckResults = reader.ReadInto<SectionCheckResult>("3_Flexural Strength_s2", 0);
                it.SteelChecks.InelasticVStres3Check.SectionCheckResults = reader.ReadInto<SectionCheckResult>("3_Shear_s3", 0);
                it.SteelChecks.FlexAxialInteraction3.SectionCheckResults = reader.ReadInto<SectionCheckResult>("3_Combined_s4", 0);
                it.SteelChecks.AxialBuckling3.SectionCheckResults = reader.ReadInto<SectionCheckResult>("3_KararsızlıkBasınc_s5", 0);
                it.SteelChecks.LateralTorsionalBuckling3.SectionCheckResults = reader.ReadInto<SectionCheckResult>("3_LTB_s6", 0);
                it.SteelChecks.PrincipalStress3.SectionCheckResults = reader.ReadInto<SectionCheckResult>("3_AnaGerilme_s7", 0);
                it.SteelChecks.WebBuckling3.SectionCheckResults = reader.ReadInto<SectionCheckResult>("3_WebBuckling_s8", 0);

                //calculator
                reader.ReadInto<bool>("Katsayılar", 0);
                // Flags read and discarded to keep the stream aligned.
                reader.ReadInto<bool>("calculatorsection2", 0);
                reader.ReadInto<bool>("calculatorsection3", 0);

                reader.ReadInto<bool>("calculatorsectionT", 0);



                // Read before the shear-flexure entry to match the write order, and assigned only
                // after it.
                var generalres = reader.ReadInto<ZENTEZO.Structures.Validation.Result>("GeneralRessults", 0);

                var anlres = reader.ReadInto<ZENTEZO.Structures.Validation.Result>("AnalysisResults", 0);

                it.SteelChecks.ShearFlexureInteraction.SectionCheckResults = reader.ReadInto<SectionCheckResult>("8_shearFlexure", 0);

                it.SteelChecks.GeneralResults = generalres;
                it.SteelChecks.AnalysisResults = anlres;

            }).determinedistribution(true).Execute();


            // Runs before the second pass, so the PMM comparison uses the values in memory, not
            // the ones stored in the file.
            assingaisclrdfresult(aisclrdfresult);


            // Running positions into the point and multi-location arrays; the file lists them
            // designer by designer, and they are filled in that order from index 0.
            var pointpokcount = 0;
            var multilocationpokcount = 0;

            // The repeated count is read and dropped; indexes from the first read controls the
            // loop.
            reader.ReadInto<int>("alres", 0);
            for (int i = 0; i < indexes; i++)
            {
                Readpmm(ref aisclrdfresult[i].PmmRes);
                reader.ReadInto<int>("pmmid", 0);



                var pmmcount = reader.ReadInto<int>("point pmmids", 0);
                for (int j = 0; j < pmmcount; j++)
                {
                    reader.ReadInto<int>("point   pmm", 0);
                    reader.ReadInto<int>("point   frameid", 0);
                    // The location is read and dropped; only the PMM is stored at this position.
                    ReadLike(pointresults[pointpokcount].Location, "point   location");
                    Readpmm(ref pointresults[pointpokcount].PmmRes);


                    pointpokcount++;


                }

                var multilocationpmmcount = reader.ReadInto<int>("multilocation pmmids", 0);
                for (int j = 0; j < multilocationpmmcount; j++)
                {
                    reader.ReadInto<int>("multilocation   pmm", 0);
                    reader.ReadInto<int>("multilocation   frameid", 0);
                    ReadLike(multilocationresult[multilocationpokcount].Location, "multilocation   location");
                    Readpmm(ref multilocationresult[multilocationpokcount].PmmRes);
                    ReadLike(multilocationresult[multilocationpokcount].Lengt3_Buckling, "multilocation   location3");
                    ReadLike(multilocationresult[multilocationpokcount].Lengt2_Buckling, "multilocation   location2");
                    ReadLike(multilocationresult[multilocationpokcount].LTb_Top, "multilocation   location_ltbtop");
                    ReadLike(multilocationresult[multilocationpokcount].LTb_Bottom, "multilocation   location_ltbbottom");
                    ReadLike(multilocationresult[multilocationpokcount].Ltorsion, "multilocation   location_Torsion");
                    multilocationpokcount++;


                }

                var multilocationpmmid = reader.ReadInto<int>("multilocationpmmid", 0);
                // -1 marks a designer with no multi-location result; otherwise that result is
                // linked to this designer, and the index becomes its CrossSectionId, e.g. 3 gives
                // "3".
                if (multilocationpmmid >= 0)
                {
                    multilocationresult[multilocationpmmid].SectionRes = aisclrdfresult[i];
                    aisclrdfresult[i].CrossSectionId = multilocationpmmid.ToString();
                }


                ///designerresult

                var sectionid = reader.ReadInto<int>("sectionid", 0);
                // The section id just read is not applied; only the joints and the sign are
                // restored.
                var jointnode1id = reader.ReadInto<int>("jointnode1", 0);
                var jointnode2id = reader.ReadInto<int>("jointnode2", 0);
                var positive = reader.ReadInto<bool>("positive", 0);

                aisclrdfresult[i].Joint1NodeId = jointnode1id;
                aisclrdfresult[i].Joint2NodeId = jointnode2id;
                aisclrdfresult[i].positive = positive;

                // Read only so that the next designer's entries line up.
                var calcrescountıd = reader.ReadInto<int>("calcrescountıd", 0);
            }




        }

        /// <summary>
        /// For each designer, scans multi-location and then point results for an equal PMM and
        /// copies that result's Id (as text) and DesignOptionId; a later match overwrites an
        /// earlier one, so a point match wins over a multi-location one.
        /// </summary>
        void assingaisclrdfresult(SteelFrameDesigner[] results)
        {
            int count = results.Length;
            int pointlen = pointresults.Length;
            int multilocationlen = multilocationresult.Length;

            for (int i = 0; i < count; i++)
            {
                var resi = results[i].PmmRes;

                for (int j = 0; j < multilocationlen; j++)
                {
                    var multilocationi = multilocationresult[j];
                    if (multilocationi.PmmRes == resi)
                    {

                        results[i].CrossSectionId = multilocationi.Id.ToString();
                        results[i].DesignOptionId = multilocationi.DesignOptionId;
                    }
                }

                for (int j = 0; j < pointlen; j++)
                {
                    var points = pointresults[j];
                    if (points.PmmRes == resi)
                    {
                        results[i].CrossSectionId = points.Id.ToString();
                        results[i].DesignOptionId = points.DesignOptionId;
                    }

                }

            }
        }

    }
}
