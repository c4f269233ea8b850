/*
 * Builds a truss joint gusset where a brace meets the chord. The gusset is made from the
 * structural control plate and the chord, sized and welded to the chord. Its first base plate is
 * then placed off the brace and aligned with it, and the brace's inclination is set from the
 * gusset's drop weld. The structure lists are rebuilt from the gusset's base plates, and only
 * BracePlate is written and read when saving.
 */
using System.Collections.Generic;

using System.Runtime.CompilerServices;

using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.UndoRedo;
using ZENTEZO.Structures.Saving;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using System.Windows.Controls;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Details;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.Connections.Bolts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Truses;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using System.Windows;
using ZENTEZO.Structures.Connections.Brace;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections.Truses
{
    public partial class TrussConnection : ConnectionBraceBase
    {
       
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussConnection()
            : base()
        {
        }

        public BraceGusset BracePlate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // BracePlate is read from slot 1, where SetPartsInner puts it before the lists are
                // rebuilt.
                return (BraceGusset)this.m_StructureElements[1];
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_StructureElements[1] = value;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetPartsInner()
        {
            BraceGusset gg = new BraceGusset(this.SrtructuralControl, this.Chord);
            // The gusset is as thick as a brace's (BraceConnectionEnd.SocketSizes) unless the joint
            // sets its thickness.
            if (sb1GussetThickness <= 0)
                SetInitBraceGussetDefaults();
            // The frame length comes from sbPlate1Height.
            gg.Thickness = sb1GussetThickness;
            gg.FrameLenght = sbPlate1Height;
            // The gusset takes every member that ends on the chord at the joint.
            gg.asal = this.SubFrame;
            gg.CreateGusset();
            // The brace position interval is 3/4 inch.
            gg.BracePositionInterval = new ZENTEZO.UnitConversionLib.UnitConvertares.Interval(3/4f) { Unit =ZENTEZO.UnitConversionLib.LengthUnit.LengthUnit.Inch };

            // Both top distances are a quarter of the chord's first-section flange width; a 200
            // flange gives 50 on each side.
            gg.SecondSideTopDistance = new ZENTEZO.UnitConversionLib.UnitConvertares.Interval(this.Chord.GetSections()[0].GetFlangeWidth() / 4);
            gg.FirstSideTopDistance = new ZENTEZO.UnitConversionLib.UnitConvertares.Interval(this.Chord.GetSections()[0].GetFlangeWidth() / 4);

            gg.UpdateGussetSize();

            this.BracePlate = gg;

            // CreateCut reads BracePlate, so the gusset must be stored first.
            CreateCut();
            gg.WeldFillet(this.Chord.CreateWeldAuto(2), this.BracePlate.GetStructuralControllPlate().CreateWeldAuto(2));

            var ss = this.Brace;
            GeneralDirectionAndDepthFinder gdas = new GeneralDirectionAndDepthFinder(this.Brace, GeneralConnectionDirectionMode.ToNext);
            Vector3d vector3d = gdas.GetDropWeldDirection()*-1;
            // The first base plate is placed off the brace's position, opposite its drop weld
            // direction, by the section height plus 50. A section height of 300 puts it 350 away.
            Vector3d posi = vector3d * (gdas.GetSectionInfo().H + 50) + this.Brace.GetPosition();
            BracePlate.GetBasePlates()[0].SetPosition(posi);
            BracePlate.GetBasePlates()[0].SetDirection(ss.GetDirection());
            // The position and direction are set before Update, so the update uses both.
            BracePlate.GetBasePlates()[0].Update();

            SetInclinition(this.Brace, this.BracePlate.GetStructuralControllPlate().CreateDropWeldAutoWithMethod2());



            // m_Structures is rebuilt from each base plate's sections and its container, and
            // m_StructureElements then holds only the gusset.
            this.m_Structures.Clear();
            this.m_StructureElements.Clear();

            foreach (var item in gg.GetBasePlates())
            {
                this.m_Structures.AddRange(item.GetSections());
                this.m_Structures.Add(item.Container);
            }
            this.m_StructureElements.Add(gg);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void CreateCut()
        {
            bool has = false;
            // The square-hole size starts at 2.2 × 0.7 = 1.54 with no cut. When twice the chord
            // flange thickness exceeds the web thickness, it becomes 2.2 × 0.55 = 1.21 and a cut
            // is made.
            float cutcpff = 2.2f * 0.7f;
            if (this.Chord.GetSections()[0].GetThicknessFlange() * 2 > this.Chord.GetSections()[0].GetThicknessWeb())
            {
                cutcpff = 2.2f * 0.55f;
                has = true;
            }
            foreach (var item in this.SrtructuralControl.GetContainer().GetElements())
            {
                if (item is Rectangle rectangle)
                {
                    // For each rectangle, its width is divided by the main frame's B plus 50. If
                    // that ratio is below the current size, half the ratio becomes the new size
                    // and a cut is made. For example, a 150 width with B 250 gives 0.5, so the
                    // size becomes 0.25.
                    float dd = rectangle.Width / (this.BracePlate.GussetMainFrame.GetSections()[0].B + 50);

                    if (dd < cutcpff)
                    {
                        cutcpff = (float)(dd * 0.5);
                        has = true;
                    }
                }
            }
            if (has)
            {
                // The same size is used for both sides of the square hole.
                this.BracePlate.GetStructuralControllPlate().Cut(new SquareHoleCutter(new ZENTEZO.UnitConversionLib.UnitConvertares.Interval(cutcpff), new ZENTEZO.UnitConversionLib.UnitConvertares.Interval(cutcpff)));
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateSampleConnection()
        {
            base.CreateSampleConnection();
     
        }

        public override string ConnectionType => "Truss Connection";

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override DetailFeBound[] GetFeBound()
        {
            // The gusset's main frame is linked to the first base plate's side frame, and the
            // chord's subframe inside that base plate is coupled along a line.
            return new DetailFeBound[]
            {
                new DetailFeBound("Link2D2",this.BracePlate.GussetMainFrame,this.BracePlate.GetBasePlates()[0].GetSideFrame()),
                new DetailFeBound("LineCouple",this.Chord.CreateSubFrameInBasePlate(this.BracePlate.GetBasePlates()[0],1))
          
            };
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            this.ConstraintChanged(feedback.IsConstraintStrongEqual(ConctraintFeedBack.Strong));
            // The gusset's own constraint is always turned off, whatever the feedback.
            this.BracePlate.ConstraintChanged(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void WriteConnection(StringDataWriter writer)
        {
            // Only the gusset is saved, and only one data entry, at startindex, is read back into
            // it.
            writer.Write(this.BracePlate);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ReadConnectionConnection(StringDataReader reader, string[] data, int startindex)
        {
            this.BracePlate = (BraceGusset)reader.Read(data[startindex++]);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsNewSaveConnection()
        {
            return true;
        }

      
    }
}
