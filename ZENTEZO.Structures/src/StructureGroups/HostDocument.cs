// Stand-in for the host program's document services (project, design manager, open views,
// current model container), which no part of the product holds: the groups call them when they
// are deleted, re-lumped or given an entity. The program's window sets CurrentContainer.Structure.
using System;
using System.Collections.Generic;
using System.Linq;
using Drawing.Entities;
using ZENTEZO.Structures.StructureGroups;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Document
{
    public class ProjectBase
    {
        public static ProjectBase Instance { get; } = new ProjectBase();

        public DesignManager DesignManager { get; } = new DesignManager();

        /// <summary>
        /// Runs the method; the host's automatic saving is not running here.
        /// </summary>
        public void RunMethodWithoutAutomisedSave(object sender, Action method, bool updateviews)
        {
            method();
        }
    }

    public class DesignManager
    {
        public ProjectSettings ProjectSettings { get; } = new ProjectSettings();

        public bool IsProjectDesigned { get; set; }

        /// <summary>
        /// Groups (by analysis group name) whose analysis data changed since the last analysis.
        /// </summary>
        public Dictionary<string, bool> ProjectFlags { get; } = new Dictionary<string, bool>();

        public void UpdateProjectFlag(string name, bool value)
        {
            ProjectFlags[name] = value;
        }
    }

    public class ProjectSettings
    {
        public bool IsAutomaticAnalyse { get; set; }

        /// <summary>
        /// The project's rectangular hollow sections that new members take first: a 100 x 100 x 4
        /// tube with the corner radii of a cold-formed one (outer 2t, inner t).
        /// </summary>
        public List<SectionDesigner.GeometricSection> DefaultRectangularShapes { get; } = new List<SectionDesigner.GeometricSection>
        {
            new FrameSections.SingleSections.RectanglePipeSection(100, 100, 4, 8, 4)
        };
    }

    public static class Database
    {
        static int lastid;

        public static int GetNewId()
        {
            return System.Threading.Interlocked.Increment(ref lastid);
        }
    }

    public static class ProcessPool
    {
        /// <summary>
        /// The host's analysis processes are told a group's mass lumping changed; none run here.
        /// </summary>
        public static void MassLumpChange(StructureGroup group)
        {
        }
    }

    public static class Matrices
    {
        public static ScreenRectangle DikdortgenEkranMatrisi { get; } = new ScreenRectangle();
    }

    public class ScreenRectangle
    {
        public System.Drawing.Color Color { get; set; } = System.Drawing.Color.Gray;
    }

    /// <summary>
    /// The host's main window: its open views (none here).
    /// </summary>
    public class TitleWindow
    {
        public ViewList GetCurrentEntities()
        {
            return new ViewList();
        }
    }

    public class ViewList : List<ViewEntities>
    {
        public void AssignAttention(Action<ViewEntities> action)
        {
            foreach (var view in ToArray())
                action(view);
        }
    }

    public class ViewEntities
    {
        public List<EntityGroup> Entities { get; } = new List<EntityGroup>();

        public void RemoveEntity(EntityGroup entity, bool update)
        {
            Entities.Remove(entity);
        }
    }

    public class ModelContainerCenter
    {
        public GroupContainer CurrentContainer { get; } = new GroupContainer();
    }

    /// <summary>
    /// The model being edited and its group lists.
    /// </summary>
    public class GroupContainer
    {
        public Structure Structure { get; set; }

        public GroupList GetGroupListBase(Type grouptype)
        {
            return new GroupList(this);
        }

        public GroupList RBeamGroupList => GetGroupListBase(typeof(StructureGroups.RBeams.RBeam));

        public PropertyParameters GetPropertyParameters()
        {
            return new PropertyParameters();
        }
    }

    /// <summary>
    /// The project's property parameters (none are kept here).
    /// </summary>
    public class PropertyParameters
    {
        public void SetDependedElements()
        {
        }
    }

    public class GroupList
    {
        readonly GroupContainer container;

        public GroupList(GroupContainer container)
        {
            this.container = container;
        }

        public void AddInner(StructureGroup group)
        {
            container.Structure?.AddStructureGroupinternal(group);
        }

        public void RemoveInner(StructureGroup group)
        {
            container.Structure?.RemoveStructureGroupsinner(group);
        }
    }
}

namespace ZENTEZO.Structures.StructureGroups
{
    /// <summary>
    /// The host's analysis calculator: the project container the groups belong to.
    /// </summary>
    /// <summary>
    /// The groups of the model being edited.
    /// </summary>
    public class StructureGroupCollection
    {
        readonly Structure structure;

        public StructureGroupCollection(Structure structure)
        {
            this.structure = structure;
        }

        public static StructureGroupCollection Current => new StructureGroupCollection(Global.DegiskenlikMerkezi.CurrentContainer.Structure);

        public ColumnGroup.ColumnGroup[] GetColumnGroups()
        {
            return structure?.StructureGroups.OfType<ColumnGroup.ColumnGroup>().ToArray() ?? new ColumnGroup.ColumnGroup[0];
        }
    }

    public static class Calculator
    {
        public static Document.GroupContainer GetCurrentProjectContainer()
        {
            return Global.DegiskenlikMerkezi.CurrentContainer;
        }

        /// <summary>
        /// The analysis member from the first frame's start to the second's.
        /// </summary>
        public static Frame CreateFrameForAnalyze(CopyOperations.IMoveObject layer, Frame first, Frame second) => Frame.CreateRod(first.DrawStart, second.DrawStart);

        /// <summary>
        /// The frame carried back at its start to the ray's origin.
        /// </summary>
        public static Frame CreateFrameForAnalyze(CopyOperations.IMoveObject layer, Frame frame, RayD start) => Frame.CreateRod(start.Origin, frame.DrawEnd);

        /// <summary>
        /// The frame carried on at its end to the ray's origin.
        /// </summary>
        public static Frame CreateFrameForAnalyze(CopyOperations.IMoveObject layer, RayD end, Frame frame) => Frame.CreateRod(frame.DrawStart, end.Origin);

        /// <summary>
        /// The analysis member from the first frame's end (or the end of bfrom when given) to the
        /// second's.
        /// </summary>
        public static Frame CreateFrameForAnalyze2(CopyOperations.IMoveObject layer, Frame first, Frame second, Frame bfrom = null) => Frame.CreateRod((bfrom ?? first).DrawEnd, second.DrawEnd);

        /// <summary>
        /// The analysis member along the piece, its local X the one given.
        /// </summary>
        public static Frame CreateFrameForAnalyzeFromLocalargsx(CopyOperations.IMoveObject layer, BeamGroup.Interval3d interval, Vector3d localx)
        {
            var frame = Frame.CreateRod(interval.PointA, interval.PointB);
            frame.LocalCoordinateSystem = new FrameLocalAxes(localx, frame.DirectionY, frame.DirectionZ);
            return frame;
        }

        /// <summary>
        /// The values a report tables for a rain line (how far it falls from its first point to
        /// its last) and its first point.
        /// </summary>
        public static BeamGroup.TabloDataItems GetDefaultTabloDataItems(ZENTEZO.FiniteElements.Collections.PointStorage line) => new BeamGroup.TabloDataItems
        {
            Items = new[] { BeamGroup.TabloDataItem.Create("Fall", line[0].z - line[line.Count - 1].z) },
            Point = new BeamGroup.Point3d(line[0]),
        };
    }
}
