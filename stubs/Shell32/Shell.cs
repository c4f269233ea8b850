// Stand-in for the Windows Shell32 COM library (Shell.NameSpace / Folder.CopyHere), which does
// not exist off Windows: a folder is a directory or a .zip file, and CopyHere copies files or
// extracts zip entries into the directory.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace Shell32
{
    public class Shell
    {
        /// <summary>
        /// Gives the folder for a directory or a zip file; null when the path is neither.
        /// </summary>
        public Folder NameSpace(object vDir)
        {
            string path = vDir as string;
            if (path == null) return null;
            if (Directory.Exists(path)) return new Folder(path, false);
            if (File.Exists(path) && path.ToLowerInvariant().EndsWith(".zip")) return new Folder(path, true);
            return null;
        }
    }

    public class Folder
    {
        readonly string path;
        readonly bool zip;

        internal Folder(string path, bool zip)
        {
            this.path = path;
            this.zip = zip;
        }

        public FolderItems Items()
        {
            var list = new List<FolderItem2>();
            if (zip)
            {
                using (var arc = ZipFile.OpenRead(path))
                    foreach (var e in arc.Entries)
                        if (e.FullName.IndexOf('/') < 0 || e.FullName.IndexOf('/') == e.FullName.Length - 1)
                            list.Add(new FolderItem2(path, e.FullName.TrimEnd('/'), true));
            }
            else
            {
                foreach (var f in Directory.GetFileSystemEntries(path))
                    list.Add(new FolderItem2(f, Path.GetFileName(f), false));
            }
            return new FolderItems(list);
        }

        /// <summary>
        /// Copies one item or all items of a FolderItems into this folder, overwriting; the
        /// option flags are not used.
        /// </summary>
        public void CopyHere(object vItem, object vOptions)
        {
            if (vItem is FolderItems items)
            {
                foreach (FolderItem2 it in items) CopyHere(it, vOptions);
                return;
            }
            if (vItem is FolderItem2 item) item.CopyTo(path);
        }
    }

    public class FolderItems : IEnumerable
    {
        readonly List<FolderItem2> items;

        internal FolderItems(List<FolderItem2> items)
        {
            this.items = items;
        }

        public int Count => items.Count;

        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    public class FolderItem2
    {
        readonly string source;
        readonly bool inZip;

        public string Name { get; }

        internal FolderItem2(string source, string name, bool inZip)
        {
            this.source = source;
            Name = name;
            this.inZip = inZip;
        }

        internal void CopyTo(string dir)
        {
            if (inZip)
            {
                using (var arc = ZipFile.OpenRead(source))
                    foreach (var e in arc.Entries)
                    {
                        if (e.FullName != Name && !e.FullName.StartsWith(Name + "/")) continue;
                        var target = Path.Combine(dir, e.FullName);
                        if (e.FullName.EndsWith("/")) { Directory.CreateDirectory(target); continue; }
                        Directory.CreateDirectory(Path.GetDirectoryName(target));
                        e.ExtractToFile(target, true);
                    }
            }
            else if (Directory.Exists(source))
            {
                var target = Path.Combine(dir, Name);
                Directory.CreateDirectory(target);
                foreach (var f in Directory.GetFileSystemEntries(source))
                    new FolderItem2(f, Path.GetFileName(f), false).CopyTo(target);
            }
            else
                File.Copy(source, Path.Combine(dir, Name), true);
        }
    }
}
