using ZENTEZO.Structures;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.SolidL;
using System.Linq;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections;
using System;

namespace ZENTEZO.Structures.Tools
{
    /// <summary>
    /// Flat snapshot of one model part for listing and filtering; every value is read once in the
    /// constructor, so later changes to the part are not reflected until Fill runs again.
    /// </summary>
    public class ElementFilterData
    {
        public object DataObject;

        /// <summary>
        /// Frames and plates get full data, anything else gets placeholder text and zeros; bounds
        /// stay zero when the object is not drawable.
        /// </summary>
        internal void Fill()
        {
            calculategraphicbound(DataObject as IDrawableObject);
            if (DataObject is STFrame fr)
            {
                STColumn clm = fr as STColumn;
                PartName = fr.Label;
                AssemblyName = fr.AssemblyPositionLabel;
                ElementType = fr.GetType().Name;

                // Length is refreshed here because the frame keeps it cached; reading it first
                // could give a value from before the last edit.
                fr.CalculateLenght();

                // Model values are in metres and shown in millimetres, so a 6.5 m member lists as
                // 6500.
                Length = (float)fr.Lenght * 1000;

                if (clm != null)
                {
                    DesignType = "COLUMN";
                    // Columns take the largest profile size and beams the smallest, so the same
                    // section can list a different thickness depending on its role.
                    Kalınlık = (float)clm.GeneralBeamShape.ProfileSizes.Max()*1000;
                }
                else
                {
                    DesignType = "BEAM";
                    Kalınlık = (float)fr.GeneralBeamShape.ProfileSizes.Min()*1000;
                }

                Section = fr.SectionName;
                Malzeme = fr.Material.Name;

                // Only the first bolted connection is listed; a weld label is used only when no
                // bolted connection exists.
                var boltcon = fr.Connections.FirstOrDefault(x => x is BoltedConnection) as BoltedConnection;
                if (boltcon != null)
                {
                    BoltAssembly = boltcon.Bolt.Label;
                    var bolt = boltcon.Bolt.HeadProfile as ZENTEZO.Section.SteelProfiles.CircularProfile;
                    // Diameter comes from the head radius, so a 0.012 m radius gives 24 mm;
                    // non-circular heads leave the diameter at zero.
                    if (bolt != null)
                        BoltDiameter = (float)bolt.Radius*2*1000;
                }
                else 
                {
                    var bsn = fr.Connections.FirstOrDefault(x => x is WeldConnection) as WeldConnection;
                    if (bsn != null)
                        BoltAssembly = bsn.Label;
                    else
                        BoltAssembly = "NOT DEFINED";
                }
                Id = fr.Id;
            }
            else if (DataObject is STPlate pl)
            {
                PartName = pl.Label;
                AssemblyName = pl.AssemblyPositionLabel;
                ElementType = pl.GetType().Name;

                // Length of a plate is the longer side of the first outline's axis-aligned extent,
                // for example 0.3 by 0.5 gives 500 mm.
                float d1 =
                     pl.ProfileModeler.Shape.Section.Profiles[0].OutLine.Points.Max(x => x.Point.X) -
                     pl.ProfileModeler.Shape.Section.Profiles[0].OutLine.Points.Min(x => x.Point.X);

                float d2 =
                    pl.ProfileModeler.Shape.Section.Profiles[0].OutLine.Points.Max(x => x.Point.Y) -
                    pl.ProfileModeler.Shape.Section.Profiles[0].OutLine.Points.Min(x => x.Point.Y);

                Length= d1>d2? d1*1000 : d2*1000;

                Kalınlık = (float)pl.GeneralPlateShape.Thickness * 1000;
                // Plates have no section name, so the literal text "NULL" is stored rather than a
                // null reference.
                Section = "NULL";
                Malzeme = pl.Material.Name;
                DesignType = pl.DesignType.ToString().ToUpper();

                var boltcon = pl.Connections.FirstOrDefault(x => x is BoltedConnection) as BoltedConnection;
                if (boltcon != null)
                {
                    BoltAssembly = boltcon.Bolt.Label;
                    var bolt = boltcon.Bolt.HeadProfile as ZENTEZO.Section.SteelProfiles.CircularProfile;
                    if (bolt != null)
                        BoltDiameter = (float)bolt.Radius * 2 * 1000;
                }
                else 
                {
                    var bsn = pl.Connections.FirstOrDefault(x => x is WeldConnection) as WeldConnection;
                    if (bsn != null)
                        BoltAssembly = bsn.Label;
                    else
                        BoltAssembly = "NOT DEFINED";
                }
                Id = pl.Id;
            }
            else 
            {
                // Unrecognised objects still produce a row so a mixed list can be shown without
                // gaps.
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
        /// Copies the drawable's bounding box corners; P0 is taken as the minimum and P1 as the
        /// maximum.
        /// </summary>
        void calculategraphicbound(IDrawableObject obje) 
        {
           if(obje!=null)
           {
               var bd= obje.Bounds;
               MinX = (float)bd.BoundingBox.P0.X;
               MinY = (float)bd.BoundingBox.P0.Y;
               MinZ = (float)bd.BoundingBox.P0.Z;

               MaxX = (float)bd.BoundingBox.P1.X;
               MaxY = (float)bd.BoundingBox.P1.Y;
               MaxZ = (float)bd.BoundingBox.P1.Z;
           }
        }

        public static ElementFilterData[] CreateDatas(Structure yapı)
        {
            // One entry per part, in the order GetParts returns them.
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
