/*
 * Flattens one structure object into plain strings and floats for filtering and listing: bounding
 * box, names, type, sizes, section, material, first bolt or weld, and id. The constructor calls
 * Fill at once, so every value is computed when the object is created and is not refreshed if the
 * part changes later. Frames and plates each have their own branch, and any other object gets
 * placeholder values. Sizes in metres are stored in millimetres by multiplying by 1000.
 */
using ZENTEZO.Structures;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.SolidL;
using System.Linq;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections;
using System;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.Connectors.Welds;

namespace ZENTEZO.Structures.Tools
{
    public class ElementFilterData
    {
        public object DataObject;

        internal void Fill()
        {
            // Only structure elements get bounds; other objects keep all six values at 0.
            calculategraphicbound(DataObject as IDrawableObject);
            if (DataObject is Frame fr)
            {
                Column clm = fr as Column;
                PartName = fr.Naming.GetName();
                AssemblyName = fr.Naming.ParentAssembly?.Name;
                ElementType = fr.GetType().Name;

                // For example, a 6.0 m member gives 6000.
                Length = (float)fr.Length * 1000;

                if (clm != null)
                {
                    DesignType = "COLUMN";
                    // A column takes the larger side and a beam the smaller: a 0.3 by 0.2 section
                    // gives 300 for a column and 200 for a beam.
                    Kalınlık = (float)Math.Max(clm.Height, clm.Width)*1000;
                }
                else
                {
                    DesignType = "BEAM";
                    Kalınlık = (float)Math.Min(fr.Height, fr.Width)*1000;
                }

                Section = fr.Section?.SectionName;
                Malzeme = fr.Material.Name;

                // The first bolt connector across all the frame's details wins. Failing that, the
                // first weld's text is used, and otherwise "NOT DEFINED". BoltDiameter stays 0
                // when no bolt is found.
                var boltcon = fr.StructureElementDetails.SelectMany(x => x.JointConnectors).FirstOrDefault(x => x is BoltConnector) as BoltConnector;
                if (boltcon != null)
                {
                    BoltAssembly = boltcon.Bolt?.Name;
                    // The bolt diameter in metres is listed in millimetres, so 0.024 gives 24 mm.
                    BoltDiameter = (float)boltcon.Diameter*1000;
                }
                else 
                {
                    var bsn = fr.StructureElementDetails.SelectMany(x => x.JointConnectors).FirstOrDefault(x => x is WeldBase) as WeldBase;
                    if (bsn != null)
                        BoltAssembly = bsn.ToString();
                    else
                        BoltAssembly = "NOT DEFINED";
                }
                Id = fr.Id;
            }
            else if (DataObject is PartPlate pl)
            {
                PartName = pl.Naming.GetName();
                AssemblyName = pl.Naming.ParentAssembly?.Name;
                ElementType = pl.GetType().Name;

                // d1 is the X extent and d2 is the larger of the Y and Z extents; Length takes the
                // larger of the two. Points spanning 0.4 in X, 0.25 in Y and 0.01 in Z give d1
                // 0.4, d2 0.25 and a Length of 400.
                float d1 = (float)(
                     pl.Points.Max(x => x.X) -
                     pl.Points.Min(x => x.X));

                float d2 = (float)Math.Max(
                    pl.Points.Max(x => x.Y) - pl.Points.Min(x => x.Y),
                    pl.Points.Max(x => x.Z) - pl.Points.Min(x => x.Z));

                Length= d1>d2? d1*1000 : d2*1000;

                Kalınlık = (float)pl.Thickness * 1000;
                Section = "NULL";
                Malzeme = pl.PlateMaterial?.Name;
                DesignType = "PLATE";

                // A null connector list counts as empty, and the same bolt, then weld, then "NOT
                // DEFINED" order applies as for frames.
                var boltcon = (pl.DrawingPartConnectors ?? new Connector[0]).FirstOrDefault(x => x is BoltConnector) as BoltConnector;
                if (boltcon != null)
                {
                    BoltAssembly = boltcon.Bolt?.Name;
                    BoltDiameter = (float)boltcon.Diameter * 1000;
                }
                else 
                {
                    var bsn = (pl.DrawingPartConnectors ?? new Connector[0]).FirstOrDefault(x => x is WeldBase) as WeldBase;
                    if (bsn != null)
                        BoltAssembly = bsn.ToString();
                    else
                        BoltAssembly = "NOT DEFINED";
                }
                // Plates take the parent connection's IdNum, or 0 when there is no parent
                // connection.
                Id = pl.ParentConnection?.IdNum ?? 0;
            }
            else 
            {
                // Fallback for any object that is neither a frame nor a plate; only its ToString
                // text is used.
                PartName = DataObject.ToString();
                AssemblyName = "NA";
                ElementType = "Unknown";
                DesignType="UNCLASSİFİED";
                Length = 0;
                Kalınlık = 0;
                Malzeme = "NOT DEFINED";
                Section = "NA";
                BoltAssembly = "NA";
                BoltDiameter=0;
                Id = 0;
            }
        }

        /// <summary>
        /// Copies the element's bounding box corners.
        /// </summary>
        void calculategraphicbound(IDrawableObject obje) 
        {
           if(obje is StructureElement element)
           {
               var bd= element.GetBoundingBox();
               MinX = (float)bd.Min.X;
               MinY = (float)bd.Min.Y;
               MinZ = (float)bd.Min.Z;

               MaxX = (float)bd.Max.X;
               MaxY = (float)bd.Max.Y;
               MaxZ = (float)bd.Max.Z;
           }
        }

        public static ElementFilterData[] CreateDatas(Structure yapı)
        {
            // Builds one entry per part from GetParts, in that order, each filled by its
            // constructor.
            var dd = yapı.GetParts().Select(x => new ElementFilterData(x)).ToArray();
            return dd;
        }

        public static ElementFilterData[] CreateDatas(object[] allelements)
        {
            var dd = allelements.Select(x => new ElementFilterData(x));
            return dd.ToArray();
        }

        public ElementFilterData(object dataobject)
        {
            this.DataObject = dataobject;
            this.Fill();
        }

        //!Yapı Ogesi Bilgileri
        public string PartName { get; set; }
        public string AssemblyName { get; set; }
        public string ElementType { get; set; }
        public string DesignType { get; set; }

        public float Length { get; set; }
        public float Kalınlık { get; set; }
        public string Section { get; set; }
        public string Malzeme { get; set; }
        public string BoltAssembly { get; set; }
        public float BoltDiameter { get; set; }
        public int Id { get; set; }

        #region Bounndaries

        //!Ogesi bilgiler
        public float MinX { get; set; }
        public float MinY { get; set; }
        public float MinZ { get; set; }

        public float MaxX { get; set; }
        public float MaxY { get; set; }
        public float MaxZ { get; set; }
        #endregion Boundaries
    }
}
