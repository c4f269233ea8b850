using System;
using System.Numerics;
using SectionDesigner.GroupSections;
using ZENTEZO.Graphics;

namespace SectionDesigner.StandartSections.Manuel
{
    /// <summary>
    /// A section laid in a group section: the group's plane is x-y (z runs along the member), the
    /// section's own origin goes to the position's x and y; as in a roll-pitch-yaw turn, the
    /// rotation's z angle turns it clockwise first, then a half turn about x or y mirrors it (y or
    /// x) about its origin.
    /// </summary>
    public class MekanikEleman : GroupSectionPart
    {
        public MekanikEleman(GeometricSection section, Vector3 position) : this(section, position, Vector3.Zero)
        {
        }

        public MekanikEleman(GeometricSection section, Vector3 position, Vector3 rotation) : base(section)
        {
            Position = position;
            Rotation = rotation;
            Translate = new Vector2d(position.X, position.Y);
            RotationAngle = (float)(-rotation.Z * 180 / Math.PI);
        }

        public Vector3 Position { get; }

        public Vector3 Rotation { get; }

        public override GroupSectionPart CreateCopy()
        {
            return new MekanikEleman(Section, Position, Rotation);
        }

        /// <summary>
        /// The section's outline turned and mirrored about its origin and moved to its position.
        /// </summary>
        public override ShapeSectionGraphicsData GetSectionGraphicsData(ModelingInfo.SectionPolygonPointsType type)
        {
            var data = Section.GetSectionShapeData(type).CreateCopy();
            data.Transform(MatrixDG.RotationZ(RotationAngle * Math.PI / 180));
            if (Math.Cos(Rotation.X) < -0.5) data.FlipCenterX(0);
            if (Math.Cos(Rotation.Y) < -0.5) data.FlipCenterY(0);
            data.Translate(Translate);
            return data;
        }
    }
}
