/*
 * Describes a section that changes along a frame: a base section plus a list of
 * VariableSectionInfo entries, each pairing a section with a position. The list is kept sorted by
 * position, and shape data is requested by an index into it. GetSectionShapeDataAlinged lines up
 * the shape at one index against the one before it according to the frame's dock settings.
 * GetSection and the single-argument GetSectionShapeData throw, so callers use the indexed forms.
 */
using CoreApi.Alingment;
using SectionDesigner.ModelingInfo;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

namespace SectionDesigner.VariableSections
{
    public class VariableSection : GeometricSection
    {

        private GeometricSection basesection;




        /// <summary>
        /// Every add or remove leaves this list in ascending Length order. Sortinfos assigns a new
        /// list, so a reference taken from this field earlier does not see later changes.
        /// </summary>
        public List<VariableSectionInfo> variablesectionsinfos = new List<VariableSectionInfo>();


        private VariableAling alingvert;


        private VariableAling alinghor;

        public VariableSection()
        {

        }

        /// <summary>
        /// section2 goes in at Length 1 with the default length type.
        /// </summary>
        public VariableSection(GeometricSection section1, GeometricSection section2)
        {

            BaseSection = section1;
            AddVariableSectionInfo(new VariableSectionInfo(section2, 1));

        }

        public GeometricSection BaseSection
        {
            get
            {
                return basesection;
            }
            set
            {
                basesection = value;
            }
        }


        /// <summary>
        /// Adding the same instance again does nothing, and an entry whose LengthType differs from
        /// any stored one throws. Otherwise the list is re-sorted by Length, and OrderBy keeps ties
        /// in insertion order.
        /// </summary>
        public void AddVariableSectionInfo(VariableSectionInfo info)
        {
            if (variablesectionsinfos.Contains(info))
            {
                return;
            }
            if (variablesectionsinfos.Count(r => r.LengthType != info.LengthType) > 0)
            {
                throw new InvalidOperationException("All of variable section length type must be same. Or contact with director.");
            }
            variablesectionsinfos.Add(info);

            Sortinfos();

        }

        private void Sortinfos()
        {

            variablesectionsinfos = variablesectionsinfos.OrderBy(r => r.Length).ToList();

        }

        public void RemoveVariableSectionInfo(VariableSectionInfo info)
        {
            if (variablesectionsinfos.Contains(info))
            {
                variablesectionsinfos.Remove(info);
                Sortinfos();
            }
        }

        public void ClearvariableSectionInfos()
        {
            variablesectionsinfos.Clear();
        }


        public override GeometricSection GetSection(double framelength, double length, VariableSectionlengthType lengthtype)
        {

            throw new NotSupportedException("Not support for variable section");


        }


        /// <summary>
        /// index must be at least 1, because the shape at index − 1 is the reference. Each delta is
        /// how far the chosen edge moved: Top uses the Ymax difference, Bottom the Ymin difference,
        /// and Middle their mean, so 0..400 against 0..300 gives (0 + 100)/2 = 50 for Middle. Left,
        /// Right and Center work the same way on X.
        /// </summary>
        public ShapeSectionGraphicsData GetSectionShapeDataAlinged(SectionPolygonPointsType type, int index, FrameVerticalDock vertdock, FrameHorizontalDock hordock)
        {


            ShapeSectionGraphicsData katkesittype = GetSectionShapeData(type, index);

            ShapeSectionGraphicsData katkesit = GetSectionShapeData(type, index - 1);

            double deltaalingx, aling, deltaalingy;


            if (vertdock == FrameVerticalDock.Top)
            {
                deltaalingy = katkesittype.GetBound().Ymax - katkesit.GetBound().Ymax;
            }
            else if (vertdock == FrameVerticalDock.Bottom)
            {
                deltaalingy = katkesittype.GetBound().Ymin - katkesit.GetBound().Ymin;

            }
            else if (vertdock == FrameVerticalDock.Middle)
            {
                deltaalingy = katkesittype.GetBound().Ymin - katkesit.GetBound().Ymin;
                deltaalingy += (katkesittype.GetBound().Ymax - katkesit.GetBound().Ymax);
                deltaalingy = deltaalingy / 2;


            }
            else
            {
                throw new NotSupportedException("Not implementig" + vertdock.ToString());
            }

            if (hordock == FrameHorizontalDock.Left)
            {

                deltaalingx = katkesittype.GetBound().Xmin - katkesit.GetBound().Xmin;

            }
            else if (hordock == FrameHorizontalDock.Right)
            {
                deltaalingx = katkesittype.GetBound().Xmax - katkesit.GetBound().Xmax;

            }
            else if (hordock == FrameHorizontalDock.Center)
            {
                deltaalingx = katkesittype.GetBound().Xmin - katkesit.GetBound().Xmin;

                deltaalingx += (katkesittype.GetBound().Xmax - katkesit.GetBound().Xmax);

                deltaalingx = deltaalingx / 2;


            }
            else
            {
                throw new NotSupportedException($"GetSectionAligned behaviour not implemented with horizontaldock {hordock.ToString()}");

            }





            ShapeSectionGraphicsData data2 = new ShapeSectionGraphicsData(new RegionData[katkesittype.Regions.Length]);


            // Regions are matched by index, so the previous shape needs at least as many regions
            // as this one.
            for (int i = 0; i < katkesittype.Regions.Length; i++)
            {
                Vector3ds vectors = new Vector3ds();

                Vector3ds vectors1 = katkesittype.Regions[i].GetPoints();

                Vector3ds vectors2 = katkesit.Regions[i].GetPoints();


                for (int j = 0; j < vectors1.Count; j++)
                {

                    Vector3d p1 = vectors1[j];


                    bool cont = (vectors2.Count > j);


                    if (cont)
                    {
                        Vector3d p2 = vectors2[j];

                        // X ends at p1.X + deltaalingx and Y at p2.Y + deltaalingy, so X follows
                        // this shape and Y the previous one. p1 (50,400), p2 (40,300) and deltas
                        // (0,50) give (50,350).
                        aling = p1.X - p2.X;

                        Vector2d alingp2 = new Vector2d(aling + deltaalingx, deltaalingy);

                        vectors.Add(new Vector3d(p2.X + alingp2.X, p2.Y + alingp2.Y, 0));



                    }
                    else
                    {
                        // Points beyond the previous region's point count are this shape's own
                        // points, shifted by both deltas.
                        vectors.Add(new Vector3d(p1.X + deltaalingx, p1.Y + deltaalingy, 0));

                    }






                }

                RegionData region2 = new RegionData(vectors, katkesittype.Regions[i].WebisFilled);

                data2.Regions[i] = region2;

            }

            return data2;


        }

        public VariableAling Aling1
        {
            get { return alingvert; }
            set { alingvert = value; }
        }

        public VariableAling Aling2
        {
            get { return alinghor; }
            set { alinghor = value; }
        }

        public override ShapeSectionGraphicsData GetSectionShapeData(SectionPolygonPointsType type)
        {


            throw new NotSupportedException("not using for variable sessction");
        }

        /// <summary>
        /// Index 0 is the entry with the smallest Length, not BaseSection.
        /// </summary>
        public ShapeSectionGraphicsData GetSectionShapeData(SectionPolygonPointsType type, int index)
        {



            return variablesectionsinfos[index].Section.GetSectionShapeData(type);
        }



        /// <summary>
        /// Reads the first sorted entry and throws when the list is empty.
        /// </summary>
        public override SectionBound GetBound()
        {
            return variablesectionsinfos[0].Section.GetBound();
        }

        /// <summary>
        /// Here an index of 0 or below means BaseSection, and a larger index reads the sorted list.
        /// </summary>
        public SectionBound GetBound(int index)
        {
            if (index > 0)
            {
                return variablesectionsinfos[index].Section.GetBound();
            }
            else
            {
                return BaseSection.GetBound();
            }
        }

        /// <summary>
        /// The clone gets its own copy of BaseSection and of each entry, including the entry's
        /// section. Other fields keep the values MemberwiseClone gives them.
        /// </summary>
        public override AnalysisSection CreateCopy()
        {
            VariableSection döner = (VariableSection)MemberwiseClone();

            döner.BaseSection = (GeometricSection)basesection.CreateCopy();

            döner.variablesectionsinfos = new List<VariableSectionInfo>();

            foreach (VariableSectionInfo info in variablesectionsinfos)
            {

                döner.variablesectionsinfos.Add(info.Copy());

            }

            return döner;

        }



    }


    public class VariableSectionInfo
    {



        private double location;
        private GeometricSection section;
        private VariableSectionlengthType lengthtype;

        public VariableSectionInfo()
        {

        }

        /// <summary>
        /// The float length becomes the stored double position, and LengthType stays at its
        /// default.
        /// </summary>
        public VariableSectionInfo(GeometricSection section, float length)
        {
            this.section = section;
            this.location = length;
        }

        public GeometricSection Section
        {
            get
            {
                return section;
            }
            set
            {
                section = value;
            }
        }

        /// <summary>
        /// Relative positions are returned as stored, and Absolute ones are divided by the frame
        /// length, so 2.5 on a frame of 10 gives 0.25. Any other type returns the stored value.
        /// </summary>
        public double GetRelativePoisiton(double framelength)
        {


            if (lengthtype is VariableSectionlengthType.Relative)
            {
                return location;
            }
            else if (lengthtype is VariableSectionlengthType.Absolute)
            {
                return (location / framelength);
            }

            return location;



        }
        public double Length
        {
            get
            {
                return location;
            }
            set
            {
                location = value;
            }
        }

        public VariableSectionlengthType LengthType
        {
            get
            {
                return lengthtype;
            }
            set
            {
                lengthtype = value;
            }
        }

        public VariableSectionInfo Copy()
        {
            VariableSectionInfo döner = (VariableSectionInfo)MemberwiseClone();

            döner.Section = (GeometricSection)section.CreateCopy();

            return döner;

        }

    }
}
