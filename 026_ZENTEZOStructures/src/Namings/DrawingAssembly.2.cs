using CoreApi.AutoSaving;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.Structures.Namings
{
    public partial class DrawingAssembly : AutoSavable
    {
        /// <summary>
        /// Set by AssingInfos from the count passed in; nothing in this class increments it.
        /// </summary>
        public int Count;
        internal double OldArea = 0;

        internal double assemlynamepriorty = 0;

        private string name = null;

        /// <summary>
        /// The getter falls back to "TA0001" while no name is set, so it never returns null;
        /// IsNullName reports whether that fallback is in use.
        /// </summary>
        public string Name
        {
            get
            {
                if (name == null) name = "TA0001";
                return name;
            }
            // Setting the name pushes it to every part's AssemblyDefName, so the parts stay in
            // step with the assembly name.
            set
            {
                name = value;
                foreach (var item in partslist)
                {
                    item.AssemblyDefName = name;
                }
            }
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Returns the MainPart count, 
        /// Belongs to same frame also count so it is so different
        /// </summary>
        public int FindPartCount(IDrawingPart part)
        {
            if (part is null)
            {
                return 0;
            }

            int count = 0;
            for (int i = 0; i < partslist.Count; i++)
            {
                var currentpart = partslist[i];

                bool hasmainpart = currentpart.CheckMainPartCount(part);
                if (hasmainpart) count++;
            }
            return count;
        }

        /// <summary>
        /// Walks the list backwards so RemoveAt does not shift the indices still to be visited.
        /// </summary>
        public void RemoveElement(IDrawingPart part)
        {
            IDrawingPart newmainpart = null;

            for (int i = partslist.Count - 1; i > -1; i--)
            {
                var currentpart = partslist[i];

                // Only the value from the last part visited (index 0) is kept here, and nothing
                // below reads it.
                newmainpart = currentpart.RemoveMainpart(part);
                if (currentpart.IsDeleted)
                {
                    RemoveFromCongruentGroup(currentpart);
                    partslist.RemoveAt(i);
                }
            }
            // When the removed part was the main part, the first remaining part that is not
            // deleted takes its place, or null if none is left.
            if (part == mainpart)
            {
                mainpart = (from item in partslist
                            where !item.IsDeleted
                            select item).FirstOrDefault();
            }
            // An assembly with no parts left marks itself deleted.
            if (partslist.Count == 0)
            {
                Delete();
            }
        }

        /// <summary>
        /// Same backward sweep as RemoveElement, driven by each part's own deleted main parts
        /// instead of one given part.
        /// </summary>
        public void RemoveDeletedObject()
        {
            for (int i = partslist.Count - 1; i > -1; i--)
            {
                var currentpart = partslist[i];
                currentpart.RemoveDeletedMainPart();

                if (currentpart.IsDeleted)
                {
                    RemoveFromCongruentGroup(currentpart);
                    partslist.RemoveAt(i);
                }
            }
            if (partslist.Count == 0)
            {
                Delete();
            }
        }

        public void Delete()
        {
            IsDeleted = true;
        }

        public CongruentFinders.CongruentInfo CongruentInfoTag { get; set; }
        [CoreApi.History.Attributies.HideInHistory]
        internal List<IDrawingPart> partslist;
        /// <summary>
        /// Parçaalrın birisine ana tur baktırıyor
        /// </summary>
        private IDrawingPart mainpart = null;

        internal bool IsUpdated = false;
        internal bool used = false;

        internal DrawingAssembly()
        {
            partslist = new List<IDrawingPart>();
        }

        /// <summary>
        /// Deleted parts are skipped; every kept part gets this assembly as its
        /// StructurePartAssembly.
        /// </summary>
        public DrawingAssembly(IDrawingPart[] parts)
        {
            partslist = new List<IDrawingPart>();
            foreach (var part in parts)
            {
                if (part.IsDeleted)
                {
                    continue;
                }
                partslist.Add(part);
                part.StructurePartAssembly = this;
            }
        }

        /// <summary>
        /// The main part is stored as given, even when it is deleted or missing from parts.
        /// </summary>
        public DrawingAssembly(IDrawingPart mainpart, IDrawingPart[] parts)
        {
            partslist = new List<IDrawingPart>();
            foreach (var part in parts)
            {
                if (part.IsDeleted) continue;
                partslist.Add(part);
                part.StructurePartAssembly = this;
            }
            this.mainpart = mainpart;
        }

        private void RemoveDeletedParts()
        {
            for (int i = partslist.Count - 1; i > -1; i--)
            {
                var currentpart = partslist[i];
                if (currentpart.IsDeleted)
                {
                    partslist.RemoveAt(i);
                }
            }
        }

        private void AssignPartsToAssembly()
        {
            for (int i = 0; i < partslist.Count; i++)
            {
                var item = partslist[i];
                item.StructurePartAssembly = this;
            }
        }
        /// <summary>
        /// Copies OldArea from the matching assembly and flags this one as updated.
        /// </summary>
        public void AssingInfos(DrawingAssembly sameassbly, int count)
        {
            OldArea = sameassbly.OldArea;
            Count = count;
            IsUpdated = true;
        }

        /// <summary>
        /// Returns a fresh array, so changing it does not change the assembly.
        /// </summary>
        public IDrawingPart[] Parts
        {
            get
            {
                return partslist.ToArray();
            }
        }

        /// <summary>
        /// Starts from parts that do not ignore welds, then appends each one's welded partners that
        /// are not welds themselves. The loop stops at the starting count, so appended partners are
        /// not searched in turn. A partner welded to two parts is appended twice.
        /// </summary>
        public IDrawingPart[] GetPartsWithWelds()
        {
            var partsarray = (from item in partslist
                              where item.IgnoreWeld == false
                              select item).ToArray();
            int count = partsarray.Length;
            for (int i = 0; i < count; i++)
            {
                IDrawingPart [] parts = partsarray[i].GetWeldPartswith();
                for (int j = 0; j < parts.Length; j++)
                {
                    var item = parts[j];
                    if (item.PartType != IDrawingPart.PartTypes.Weld)
                    {
                        Array.Resize(ref partsarray, partsarray.Length + 1);
                        partsarray[partsarray.Length - 1] = item;
                    }
                }

            }

            return partsarray;
        }

        public IDrawingPart MainPart
        {
            get
            {
                return mainpart;
            }
            set
            {
                mainpart = value;
            }
        }

        /// <summary>
        /// Uses the bottom rectangle of the combined bounding box. When it is longer along b-c than
        /// a-b it is taken as vertical, and up runs from the a-b midpoint to the d-c midpoint.
        /// Otherwise the side rectangle from GetSideCorners gives up.
        /// </summary>
        public void CalculateViewDirections(out Graphics.Vector3d planereferencepoint, out Graphics.Vector3d front, out Graphics.Vector3d up, out Graphics.Vector3d right)
        {
            GetBottomCorners(out Graphics.Vector3d a, out Graphics.Vector3d b, out Graphics.Vector3d c, out Graphics.Vector3d d);

            double maslength = Math.Max(((b - a)).Length, ((c - d)).Length);
            double enlength = Math.Max(((b - c)).Length, ((a - d)).Length);

            // Example: a box 2 wide in x and 10 deep in y gives maslength 2 and enlength 10, so it
            // counts as vertical.
            bool isvectical = maslength < enlength;//diklik 

            if (isvectical)
            {
                var endpoint = (d + c) / 2;
                var startpoint = (b + a) / 2;
                up = ((endpoint) - (startpoint));
                var plane = new Graphics.PlaneD(((a + b + c + d) / 4), up);
                var normal = (plane.Normal);
                right = normal;
                front = (Graphics.Vector3d.Cross(normal, up));
                front.Normalize();
                right.Normalize();
                up.Normalize();

                planereferencepoint = (a);
                // If the plane normal fails isrefpointvectory, the candidate right vectors are
                // tried in a fixed order: the reversed normal, then ±(a-b), ±(b-c), ±(d-c). Each
                // candidate carries its own reference corner.
                if (!isrefpointvectory(front, up, right))
                {
                    var wz = normal * (-1);
                    if (isrefpointvectory(front, up, wz))
                    {
                        right = wz;
                        planereferencepoint = a;
                    }
                    else
                    {
                        wz = (a - b);
                        wz.Normalize();
                        if (isrefpointvectory(front, up, wz))
                        {
                            right = wz;
                            planereferencepoint = b;
                        }
                        else
                        {
                            wz = wz * (-1);
                            if (isrefpointvectory(front, up, wz))
                            {
                                right = wz;
                                planereferencepoint = b;
                            }
                            else
                            {
                                wz = (b - c);
                                wz.Normalize();
                                if (isrefpointvectory(front, up, wz))
                                {
                                    right = wz;
                                    planereferencepoint = c;
                                }
                                else
                                {
                                    wz = wz * (-1);
                                    if (isrefpointvectory(front, up, wz))
                                    {
                                        right = wz;
                                        planereferencepoint = c;
                                    }
                                    else
                                    {
                                        wz = (d - c);
                                        wz.Normalize();
                                        if (isrefpointvectory(front, up, wz))
                                        {
                                            right = wz;
                                            planereferencepoint = c;
                                        }
                                        else
                                        {
                                            // If every candidate fails, right stays the plane
                                            // normal and the reference point stays a.
                                            wz = wz * (-1);
                                            if (isrefpointvectory(front, up, wz))
                                            {
                                                right = wz;
                                                planereferencepoint = c;
                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
            }
            else
            {
                GetSideCorners(out Graphics.Vector3d e, out Graphics.Vector3d f, out Graphics.Vector3d g, out Graphics.Vector3d h);

                var endpoint = (d + h) / 2;
                var startpoint = (a + e) / 2;
                up = ((endpoint) - (startpoint));
                Graphics.Vector3d mas1 = (b + f + c + g) / 4;
                var plane = new Graphics.PlaneD(mas1, up);
                var normal = (plane.Normal);
                right = normal;
                front = (Graphics.Vector3d.Cross(right, up));
                front.Normalize();
                right.Normalize();
                up.Normalize();

                planereferencepoint = a;
                if (!isrefpointvectory(front, up, right))
                {
                    var wz = normal * (-1);
                    if (isrefpointvectory(front, up, wz))
                    {
                        right = wz;
                        planereferencepoint = a;
                    }
                    else
                    {
                        wz = (a - b);
                        wz.Normalize();
                        if (isrefpointvectory(front, up, wz))
                        {
                            right = wz;
                            planereferencepoint = a;
                        }
                        else
                        {
                            wz = wz * (-1);
                            if (isrefpointvectory(front, up, wz))
                            {
                                right = wz;
                                planereferencepoint = a;
                            }
                            else
                            {
                                wz = (b - c);
                                wz.Normalize();
                                if (isrefpointvectory(front, up, wz))
                                {
                                    right = wz;
                                    planereferencepoint = b;
                                }
                                else
                                {
                                    wz = wz * (-1);
                                    if (isrefpointvectory(front, up, wz))
                                    {
                                        right = wz;
                                        planereferencepoint = b;
                                    }
                                    else
                                    {
                                        wz = (d - c);
                                        wz.Normalize();
                                        if (isrefpointvectory(front, up, wz))
                                        {
                                            right = wz;
                                            planereferencepoint = b;
                                        }
                                        else
                                        {
                                            // As in the vertical branch, if nothing passes, right
                                            // stays the normal and the reference point stays a.
                                            wz = wz * (-1);
                                            if (isrefpointvectory(front, up, wz))
                                            {
                                                right = wz;
                                                planereferencepoint = b;
                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns the z-minimum face of the axis-aligned box around every part's MinMaxPoints, in
        /// order a(x1,y1), b(x2,y1), c(x2,y2), d(x1,y2). With no parts the extremes stay at
        /// ±MaxValue.
        /// </summary>
        private void GetBottomCorners(out Graphics.Vector3d a, out Graphics.Vector3d b, out Graphics.Vector3d c, out Graphics.Vector3d d)
        {
            a = new Graphics.Vector3d(double.MinValue, double.MinValue, double.MinValue);
            b = new Graphics.Vector3d(double.MaxValue, double.MinValue, double.MinValue);
            c = new Graphics.Vector3d(double.MaxValue, double.MaxValue, double.MinValue);
            d = new Graphics.Vector3d(double.MinValue, double.MaxValue, double.MinValue);

            double x1 = double.MaxValue;
            double x2 = double.MinValue;
            double y1 = double.MaxValue;
            double y2 = double.MinValue;
            double z1 = double.MaxValue;
            double z2 = double.MinValue;
            int count = partslist.Count;
            for (int i = 0; i < count; i++)
            {
                var item = partslist[i];
                var point = item.GetModel().GetShape().variables.realshape.ProfileData.MinMaxPoints;
                x1 = Math.Min(x1, point.Item1.x);
                y1 = Math.Min(y1, point.Item1.y);
                z1 = Math.Min(z1, point.Item1.z);

                x2 = Math.Max(x2, point.Item2.x);
                y2 = Math.Max(y2, point.Item2.y);
                z2 = Math.Max(z2, point.Item2.z);
            }
            a = new Graphics.Vector3d(x1, y1, z1);
            b = new Graphics.Vector3d(x2, y1, z1);
            c = new Graphics.Vector3d(x2, y2, z1);
            d = new Graphics.Vector3d(x1, y2, z1);
        }
        /// <summary>
        /// Swaps the y and z roles. z1/z2 end as the min/max over both y and z, and the four
        /// returned corners all lie at y1 (the minimum z): a and b at z2, c and d at z1.
        /// </summary>
        private void GetSideCorners(out Graphics.Vector3d a, out Graphics.Vector3d b, out Graphics.Vector3d c, out Graphics.Vector3d d)
        {
            Graphics.Vector3d wa = new Graphics.Vector3d(double.MinValue, double.MinValue, double.MinValue);
            Graphics.Vector3d wb = new Graphics.Vector3d(double.MaxValue, double.MinValue, double.MinValue);
            Graphics.Vector3d wc = new Graphics.Vector3d(double.MaxValue, double.MaxValue, double.MinValue);
            Graphics.Vector3d wd = new Graphics.Vector3d(double.MinValue, double.MaxValue, double.MinValue);

            double x1 = double.MaxValue;
            double x2 = double.MinValue;
            double y1 = double.MaxValue;
            double y2 = double.MinValue;
            double z1 = double.MaxValue;
            double z2 = double.MinValue;
            int count = partslist.Count;
            for (int i = 0; i < count; i++)
            {
                var item = partslist[i];
                var point = item.GetModel().GetShape().variables.realshape.ProfileData.MinMaxPoints;
                x1 = Math.Min(x1, point.Item1.x);
                y1 = Math.Min(y1, point.Item1.z);
                z1 = Math.Min(z1, point.Item1.y);

                x2 = Math.Max(x2, point.Item2.x);
                y2 = Math.Max(y2, point.Item2.z);
                z2 = Math.Max(z2, point.Item2.y);

                z1 = Math.Min(z1, point.Item1.z);
                z2 = Math.Max(z2, point.Item2.z);
            }
            wa = new Graphics.Vector3d(x1, y1, z2);
            wb = new Graphics.Vector3d(x2, y1, z2);

            wc = new Graphics.Vector3d(x2, y1, z1);
            wd = new Graphics.Vector3d(x1, y1, z1);

            a = wa;
            b = wb;
            c = wc;
            d = wd;
        }
        /// <summary>
        /// Frames that are IPartFrame are skipped. Using &gt;= means that on ties the last frame
        /// wins. Returns null when nothing qualifies.
        /// </summary>
        private Structures.StructureElements.Frames.Frame FindHeaviestFrame(StructureElements.Frames.Frame[] frames)
        {
            StructureElements.Frames.Frame wo = null;
            foreach (var item in frames)
            {
                if (item as Structures.Connections.ConnectionParts.IPartFrame != null) continue;
                if (wo == null)
                {
                    wo = item;
                    continue;
                }

                if (item.loadbearingcapacity.SAF >= wo.loadbearingcapacity.SAF) wo = item;
            }

            return wo;
        }

        /// <summary>
        /// Same rule as FindHeaviestFrame, using WeightKG.
        /// </summary>
        private Connections.ConnectionParts.BaseParts.PartPlate FindHeaviestPlate(Connections.ConnectionParts.BaseParts.PartPlate[] plates)
        {
            Connections.ConnectionParts.BaseParts.PartPlate wo = null;
            foreach (var item in plates)
            {
                if (item as Structures.Connections.ConnectionParts.IPartFrame != null) continue;
                if (wo == null)
                {
                    wo = item;
                    continue;
                }

                if (item.WeightKG >= wo.WeightKG) wo = item;
            }

            return wo;
        }

        /// <summary>
        /// Same rule again, using Weight.
        /// </summary>
        private Connections.ConnectionParts.IContainFrameElement FindHeaviestFrameElement(Connections.ConnectionParts.IContainFrameElement[] elements)
        {
            Connections.ConnectionParts.IContainFrameElement wo = null;
            foreach (var item in elements)
            {
                if (item as Structures.Connections.ConnectionParts.IPartFrame != null) continue;
                if (wo == null)
                {
                    wo = item;
                    continue;
                }

                if (item.Weight >= wo.Weight) wo = item;
            }

            return wo;
        }

        public bool IsNullName()
        {
            return name == null;
        }
    }
}
