using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Remoting;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using TeklaExport;
using TeklaExport.FittingExport;
using TeklaExportBase;

namespace TeklaExport2018
{
    /// <summary>
    /// Takes the source data model and builds Tekla objects from it. It also keeps a dictionary
    /// that links each source element to the model object made for it, and later exports look
    /// elements up in that dictionary.
    /// </summary>
    public class TeklaExporter : TeklaExportBase.TeklaExporter, ITeklaExport
    {
        /// <summary>
        /// The exchange model of the structure given to SetData, which Export puts into Tekla.
        /// </summary>
        TalmeBex.Yapı data;

        public bool IsExportBolt { get; set; } = true;
        public bool IsExportPlate { get; set; } = true;
        public bool IsExportFrameCut { get; set; } = true;
        public bool IsModifyExist { get; set; }

        public void SetData(ZENTEZO.Structures.Structure structure)
        {
            data = new ZENTEZO.Structures.Export.TeklaExport(structure).CreateData();
        }

        /// <summary>
        /// Exports the data set by SetData, without the bolts, plates (with their welds and
        /// fittings) or cuts that the switches leave out; with IsModifyExist the parts already in
        /// the model under the same name are taken out first, so that they are made anew.
        /// </summary>
        public void Export()
        {
            var plakalar = new HashSet<TalmeBex.PartData>(IsExportPlate ? new TalmeBex.PlateData[0] : data.elemanlar.OfType<TalmeBex.PlateData>());
            var yapi = new TalmeBex.Yapı
            {
                Grid = data.Grid,
                elemanlar = data.elemanlar.Where(p => !plakalar.Contains(p)).ToList(),
                bolts = IsExportBolt ? data.bolts.Where(b => !b.ConnectedElements.Any(plakalar.Contains)).ToList() : new List<TalmeBex.BoltPart>(),
                welds = data.welds.Where(w => !w.Main.Concat(w.Secondary).Any(plakalar.Contains)).ToList(),
                planecuts = IsExportFrameCut ? data.planecuts.Where(c => IsExportPlate).ToList() : new List<TalmeBex.Fitting>(),
                booleancuts = IsExportFrameCut ? data.booleancuts.Where(c => !plakalar.Contains(c.OperativePart)).ToList() : new List<TalmeBex.BooleanCutData>()
            };
            if (IsModifyExist)
                foreach (Part part in new Model().GetModelObjectSelector().GetAllObjects().OfType<Part>().Where(p => yapi.elemanlar.Any(e => e.Name == p.Name)).ToList())
                    part.Delete();
            Export(yapi);
        }

        /// <summary>
        /// Brings the members back from the model: each member of the structure whose beam stands
        /// in the model under its exported name takes the beam's ends.
        /// </summary>
        public void Import(ZENTEZO.Structures.Structure yapı)
        {
            var export = new ZENTEZO.Structures.Export.TeklaExport(yapı);
            export.CreateData();
            var beams = new Model().GetModelObjectSelector().GetAllObjects().OfType<Beam>().ToList();
            foreach (var kv in export.Parts)
            {
                var beam = beams.FirstOrDefault(b => b.Name == kv.Value.Name);
                if (beam == null || !(kv.Key is ZENTEZO.Structures.StructureElements.Frames.Frame frame)) continue;
                TalmeBex.Points3d s = ToStaPoint(beam.StartPoint), e = ToStaPoint(beam.EndPoint);
                frame.Start = new ZENTEZO.Graphics.Vector3d(s.X, s.Y, s.Z);
                frame.End = new ZENTEZO.Graphics.Vector3d(e.X, e.Y, e.Z);
            }
        }

        /// <summary>
        /// Set on every call to Export. None of the Export* methods can be used until Export has
        /// run at least once.
        /// </summary>
        Model model;
        /// <summary>
        /// Keys are source elements and are compared with object equality. The value for each key
        /// is the main part made for it. Bolt entries can have their Identifier changed later by
        /// AddDictionary.
        /// </summary>
        Dictionary<object, Tekla.Structures.Model.ModelObject> tekladictionary;

        /// <summary>
        /// Runs once per AppDomain, before any instance member or static member of this class is
        /// first used.
        /// </summary>
        static TeklaExporter()
        {
            VbMrU0rbFQh1ssNUFk.ncgDPqRughakjxRR1J.isNfDZwwFnK();
        }

        /// <summary>
        /// The order of steps matters. Near-coincident points are merged first, so everything built
        /// afterwards sees the merged coordinates. Module1.Initialize then runs before the model
        /// connection and the dictionary are created.
        /// </summary>
        public override void Export(TalmeBex.Yapı yapı)
        {
            //Yapıyı TS içine aktarırken objelerin birbirine çok yakın olan noktaları çakışmaları önlemek açısından birleştiriliyor. Hassasiyeti arttırılabilir.
            TalmeBex.AuxiliaryMethods.NeeredPointsCollapse(yapı);
            // This runs on every Export call, not only the first one.
            Module1.Initialize();
            /* Tekla daki NXM modelinde nasıl yapı olacağını belirtir. Read = açık haliyle yapıyı okuma anlamında kullanılmıştır.
             Dosyayı aktarmak için yapı objesinin boş olmaması gerekir. Bu nedenle yapılan bir çok yerde yapı objesinin boşmu dolumu kontrolleri yapılmıştır. */
            this.model = new Model();
            /* Tekla da parçalar Part unsuruyla ifade edilir. Yapıyı NXM formatına aktarıldığında tüm objeleri String hale dönüştürür. Yani objenin kim olduğu artık unutulur.
             * Belirli kurallara göre dönüştürdüğümüzden her zaman aynı kuralı uygular. Böylelikle bunu sık sık denersek nerede eksiklik veya hata olduğunu görebiliriz.
             * TS daki parçalılar asıl hedefimizdir. Bundan dolayı tüm kesimler teklaya dönüşürken denenip denenmediğini bilebilmek için dictionary de tutmaktayız. Boolean cut hariç yapı objesinin içinde denenip denenmediğini belirtmek için var olan bütün methodlar
             * TryIt adıyla çalışmaktadır. Yapı objesi tüm objelerin origin classıdır. Kafada tutulacak amaç TS te hiçbir eksik kalmamak ve PriroRel NXM olarak TS deki fazlalığı whatsappta göndereceğiz. TS bize referans outputu olacak. */
            this.tekladictionary = new Dictionary<object, ModelObject>();

            // The parts first, so that the bolts, welds and cuts find the parts they join; each
            // bolt group by the side it is turned to; the boolean cuts last, as they take their
            // cutting parts out of the dictionary.
            foreach (TalmeBex.PartData part in yapı.elemanlar ?? new List<TalmeBex.PartData>())
            {
                switch (part)
                {
                    case TalmeBex.BeamData b: this.ExportBeamData(b); break;
                    case TalmeBex.PlateData p: this.ExportPlate(p); break;
                    case TalmeBex.ShearWallPart s: this.ExportShearWall(s); break;
                    case TalmeBex.FloorData f: this.ExportFloor(f); break;
                }
            }
            foreach (TalmeBex.BoltPart bolt in yapı.bolts ?? new List<TalmeBex.BoltPart>())
            {
                switch (bolt.RotateType)
                {
                    case TalmeBex.RotationEnum.FRONT: this.ExportFrontwardBolt(bolt); break;
                    case TalmeBex.RotationEnum.TOP: this.ExportTopSideBolt(bolt); break;
                    case TalmeBex.RotationEnum.BACK: this.ExportLateralBolt(bolt); break;
                    default: this.ExportBoxBolt(bolt); break;
                }
            }
            foreach (TalmeBex.WeldPart weld in yapı.welds ?? new List<TalmeBex.WeldPart>())
                this.ExportWeld(weld);
            foreach (TalmeBex.Fitting fitting in yapı.planecuts ?? new List<TalmeBex.Fitting>())
                this.ExportFitting(fitting);
            foreach (TalmeBex.BooleanCutData cut in yapı.booleancuts ?? new List<TalmeBex.BooleanCutData>())
                this.ExportBooleanCut(cut);
            this.model.CommitChanges();
        }
        /// <summary>
        /// Does nothing. The connection is opened in Export with new Model().
        /// </summary>
        void ConnectModel()
        {
        }

        /// <summary>
        /// If Parent is null, the fitting is created with no reference object. Otherwise the
        /// reference is the fitting's parent part.
        /// </summary>
        void ExportFitting(TalmeBex.Fitting o)
        {
            FittingExport fittingExport = new FittingExport();
            if (!(o.Parent != null))
            {
                fittingExport.Create(null, o, this.model, this.tekladictionary);
            }
            else
            {
                fittingExport.Create(o.Parent, o, this.model, this.tekladictionary);
            }
            this.AddDictionary(o, fittingExport.GetMainPart());
        }
        void ExportBooleanCut(TalmeBex.BooleanCutData o)
        {
            // The cut gets the dictionary so it can find the Tekla parts it cuts. Those parts
            // therefore have to be exported before this cut.
            BooleanCut booleanCut = new BooleanCut(o, this.model, this.tekladictionary);
            booleanCut.Create();
            booleanCut.CaTryIt = true;
            // The cut is taken out of the dictionary after it is created, so later lookups never
            // return a cut.
            this.tekladictionary.Remove(o);
        }
        void ExportPlate(TalmeBex.PlateData o)
        {
            PlateExport plateExport = new PlateExport();
            plateExport.Create(o, this.model);
            this.AddDictionary(o, plateExport.GetMainPart());
        }
        void ExportBoxBolt(TalmeBex.BoltPart o)
        {
            BoxBoltExport boltExport = new BoxBoltExport();
            boltExport.Create(o, this.model);
            this.AddDictionary(o, boltExport.GetMainPart());
        }
        void ExportFrontwardBolt(TalmeBex.BoltPart o)
        {
            FrontwardBoltExport boltExport = new FrontwardBoltExport();
            boltExport.Create(o, this.model);
            this.AddDictionary(o, boltExport.GetMainPart());
        }
        void ExportLateralBolt(TalmeBex.BoltPart o)
        {
            LaterialBoltExport boltExport = new LaterialBoltExport();
            boltExport.Create(o, this.model);
            this.AddDictionary(o, boltExport.GetMainPart());
        }
        void ExportTopSideBolt(TalmeBex.BoltPart o)
        {
            TopSideBoltExport boltExport = new TopSideBoltExport();
            boltExport.Create(o, this.model);
            this.AddDictionary(o, boltExport.GetMainPart());
        }
        void ExportWeld(TalmeBex.WeldPart o)
        {
            WeldExport weldExport = new WeldExport();
            weldExport.Create(o, this.model, this.tekladictionary);
            this.AddDictionary(o, weldExport.GetMainPart());
        }
        void ExportBeamData(TalmeBex.BeamData o)
        {
            ExportBeam exportBeam = new ExportBeam();
            // "L" material beams skip Create, but CallingThing and AddDictionary still run for
            // them. If GetMainPart then returns null, AddDictionary records nothing.
            if (o.Material != "L")
            {
                exportBeam.Create(o, this.model, null, this.tekladictionary);
            }

            //Nurbs yapı sadece burada export ediliyor callingthingi kontrol etmek için.
            exportBeam.CallingThing();
            this.AddDictionary(o, exportBeam.GetMainPart());
        }
        void ExportShearWall(TalmeBex.ShearWallPart o)
        {
            ShearWallExport shearWallExport = new ShearWallExport();
            shearWallExport.Create(o, this.model);
            this.AddDictionary(o, shearWallExport.GetMainPart());
        }
        void ExportFloor(TalmeBex.FloorData o)
        {
            FloorExport floorExport = new FloorExport();
            floorExport.Create(o, this.model);
            this.AddDictionary(o, floorExport.GetMainPart());

        }

        /// <summary>
        /// Returns null for null input, so callers can pass optional points straight through.
        /// </summary>
        Point ToTeklaPoint(TalmeBex.Points3d o)
        {
            if (o != null)
            {
                return new Point(o.X, o.Y, o.Z);
            }
            return null;
        }

        /// <summary>
        /// The reverse of ToTeklaPoint, with the same rule for null.
        /// </summary>
        TalmeBex.Points3d ToStaPoint(Point o)
        {
            if (o != null)
            {
                return new TalmeBex.Points3d(o.X, o.Y, o.Z);
            }
            return null;
        }

        // Tüm dictionary atamaları bu method üzerinden yapılır.
        public void AddDictionary(object staobject, ModelObject teklaobject)
        {
            // A pair is recorded only when both objects are non-null. A null main part from any
            // exporter is dropped without any error.
            if (staobject != null && teklaobject != null)
            {
                staobject.SetAndroidTryIt();
                // If the same source object is added twice, the first mapping is kept.
                if(!tekladictionary.ContainsKey(staobject))
                tekladictionary.Add(staobject, teklaobject);

                //Boltlarda sorun olmasında kaynaklanan hata nedeniyle böyle bir şey eklendi. İlerde önlem alındığında boltsisteme göre güncellenebilir.
                // gerekli kontrollerin bolttan sonra yapılmasının sebebi bolta thread eklenirken yapılan değişimlerden dolayı oluşan teklaobjectin aynı şekilde konumlanmamasıdır.
                if (staobject is TalmeBex.BoltPart)
                {
                    // A fresh bolt is built from the plane offset, the size and the two parts
                    // (bolted-to and bolted) of the one just made. It is built after the
                    // dictionary insert, so the stored reference is the original bolt object. The
                    // third argument is true only when BoltDirection equals "NXM". The casts
                    // assume that every BoltPart maps to a Bolt.
                    var checkObject = CheckObjects.CreateBolt((teklaobject as Bolt).GetPosition().PlaneOffset, (teklaobject as Bolt).BoltSize, (staobject as TalmeBex.BoltPart).BoltDirection == "NXM", model.SelectModelObject((teklaobject as Bolt).PartToBoltTo.Identifier), model.SelectModelObject((teklaobject as Bolt).PartToBeBolted.Identifier));

                    // The stored bolt takes the Identifier of the new bolt. Because the dictionary
                    // holds that same object, the entry's Identifier changes as well.
                    teklaobject.Identifier = checkObject.Identifier;


                    // The helper bolt is removed from the model once its Identifier has been
                    // copied.
                    checkObject.Delete();
                }
            }
        }
    }
}
