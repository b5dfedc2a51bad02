/*
 * Wraps a shell link COM object to load and save .lnk files and to read where a link points.
 * Loading and saving go through the object's IPersistFile interface, and reading and writing
 * targets go through IShellLink. Methods that call CheckDisposed throw once Dispose has released
 * the object. Reading a target can also split it into an archive file plus a slash-joined entry
 * path inside it. It does this by climbing the link's ID list and then the path itself. The static
 * TargetFromPath overloads create, load and read in one call and release the object afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ComTypes = System.Runtime.InteropServices.ComTypes;

namespace BELLERO
{
    public class ShellLink : IShortcutFile, IDisposable
    {
        /// <summary>
        /// The wrapped COM object; CheckDisposed treats a null value as disposed.
        /// </summary>
        protected IShellLink p;
        protected string path;
        /// <summary>
        /// When true, SetTargetPath stores a ".lnk" target ending as full-width "ＬＮＫ", and both
        /// target getters turn that ending back into "lnk".
        /// </summary>
        protected bool wrapLnk;  // ＬＮＫが .lnk に見えてしまうの対策 on Windwos7.

        public ShellLink(IShellLink p)
        {
            this.p = p;
        }

        public void Dispose()
        {
            ComUtil.Release(ref p);
        }

        public void Load(string path)
        {
            CheckDisposed();
            if (path == null)
                throw new ArgumentNullException("path");
            // path is stored before the load, so it stays set even when loading fails. Every
            // failure is rethrown as FileLoadException naming the path, with the original
            // exception as inner.
            this.path = path;
            try {
                PersistFile.Load(path, 0 /*STGM.READ*/);
            } catch (Exception ex) {
                throw new FileLoadException(
                    String.Format(Properties.Resources.StringErrShellLinkLoad, path),
                    ex);
            }
        }

        public void Save(string path)
        {
            CheckDisposed();
            if (path == null)
                throw new ArgumentNullException("path");
            try {
                // true is passed as fRemember, making path the object's current file; failures
                // become IOException naming the path. The path field is not updated here.
                PersistFile.Save(path, true);
            } catch (Exception ex) {
                throw new IOException(
                    String.Format(Properties.Resources.StringErrShellLinkSave, path),
                    ex);
            }
        }

        public void Resolve(IntPtr hWnd, SLR flags, int timeoutMilliseconds)
        {
            CheckDisposed();
            if ((flags & SLR.NO_UI) != 0) {
                // With NO_UI the timeout is placed in the high 16 bits of the flags, e.g. 3000 ms
                // gives 3000 << 16 = 0x0BB80000 OR'd into flags. Bits of the timeout above 16 are
                // shifted out. Without NO_UI the timeout is ignored.
                flags = (SLR)((uint)flags | ((uint)timeoutMilliseconds << 16));
            }
            p.Resolve(hWnd, flags);
        }

        public string GetTargetPath(SLGP flags)
        {
            CheckDisposed();
            StringBuilder sb = CreatePathStringBuffer();
            WIN32_FIND_DATAW dummy = new WIN32_FIND_DATAW();
            dummy = default(WIN32_FIND_DATAW);
            // The 260-character buffer caps the path length. GetPath fills the find data, but it
            // is not read afterwards.
            p.GetPath(sb, sb.Capacity, ref dummy, flags);
            string path = sb.ToString();
            // For example, "C:\a\b.ＬＮＫ" loses its three full-width letters and gains "lnk", giving
            // "C:\a\b.lnk".
            if (wrapLnk && path.EndsWith(".ＬＮＫ")) {
                path = path.Substring(0, path.Length - "ＬＮＫ".Length) + "lnk";
            }
            return path;
        }

        public string TargetPath
        {
            get { return this.GetTargetPath(SLGP.UNCPRIORITY); }
            set { SetTargetPath(value); }
        }

        public ItemIDList IDList
        {
            get { return GetIDList(); }
            set
            {
                CheckDisposed();
                // value stays pinned for the whole SetIDList call and is unpinned in finally even
                // if that call throws. Null clears the ID list with IntPtr.Zero.
                if (value != null) value.Pin();
                try
                {
                    if (value != null)
                    {
                        p.SetIDList(value.Ptr);
                    }
                    else
                    {
                        p.SetIDList(IntPtr.Zero);
                    }
                }
                finally
                {
                    if (value != null) value.Unpin();
                }
            }
        }

        public string GetTargetPath(out string entryPath)
        {
            return GetTargetPath(out entryPath, null);
        }

        public string GetTargetPath(out string entryPath, ExtList archiveExts)
        {
            // Climbs the ID list while the item has no file-system path, prepending each display
            // name to entries. It stops at the first item with a path, or at one IsRootOrChild
            // reports, whose display name is then used. Without an ID list it falls back to
            // TargetPath. When entries end up empty, entryPath stays null and target is returned;
            // otherwise entries are joined with '/' and the archive path is returned.
            entryPath = null;
            string target = "";
            List<string> entries = new List<string>();
            ItemIDList idList = GetIDList();
            if (idList != null) {
                for (; ; ) {
                    target = idList.Path();
                    if (!String.IsNullOrEmpty(target)) break;
                    if (idList.IsRootOrChild) {
                        target = idList.GetDisplayName(SHGDN.INFOLDER);
                        break;
                    }
                    entries.Insert(0, idList.GetDisplayName(SHGDN.INFOLDER));
                    idList = idList.Parent;
                }
            } else {
                target = TargetPath;
            }

            if (wrapLnk && target.EndsWith(".ＬＮＫ")) {
                target = target.Substring(0, target.Length - "ＬＮＫ".Length) + "lnk";
            }

            string archive;
            if (archiveExts != null) {
                // E.g. "y.jpg" in folder "x" under an item whose path is "C:\books\a.zip" leaves
                // entries [x, y.jpg]. If ExtractEntry reports that path as the archive, the result
                // is "C:\books\a.zip" with entryPath "x/y.jpg".
                archive = ExtractEntry(target, entries, archiveExts);
            } else {
                archive = ExtractEntry(target, entries);
            }

            if (entries.Count == 0)
                return target;

            entryPath = StrUtil.Cat(entries, "/", false);
            return archive;
        }

        protected static string ExtractEntry(
            string target, List<string> entries, ExtList archiveExts)
        {
            // Climbs from target one name at a time via FolderPath, testing each name against
            // archiveExts. Names passed on the way are inserted at index 0, so they keep path
            // order. On a match they are placed in front of entries and that ancestor is returned.
            // If the path runs out, entries are untouched and target is returned.
            string upper = target;
            PathUtil.CutLastSlash(ref upper);
            List<string> upperEntries = new List<string>();

            for (; ; ) {
                if (String.IsNullOrEmpty(upper))
                    break;
                Filename name;
                string next = PathUtil.FolderPath(upper, out name);
                if (archiveExts.Contains(name)) {
                    entries.InsertRange(0, upperEntries);
                    return upper;  // found.
                }
                upperEntries.Insert(0, name.ToString());
                upper = next;
            }
            return target;  // failed.
        }

        // fallback
        protected static string ExtractEntry(
            string target, List<string> entries)
        {
            string upper = target;
            PathUtil.CutLastSlash(ref upper);
            List<string> upperEntries = new List<string>();

            for (; ; ) {
                // This variant checks the disk instead: an existing file along the path counts as
                // the archive. Reaching an existing folder or an empty path ends the search,
                // returning target with entries unchanged. A target that is itself an existing
                // file is returned at once with nothing added.
                if (String.IsNullOrEmpty(upper) || Directory.Exists(upper))
                    break;
                if (File.Exists(upper)) {
                    entries.InsertRange(0, upperEntries);
                    return upper;  // found.
                }
                Filename name;
                string next = PathUtil.FolderPath(upper, out name);
                upperEntries.Insert(0, name.ToString());
                upper = next;
            }
            return target;
        }

        public void SetTargetPath(string target)
        {
            CheckDisposed();
            // The reverse of the getters' swap: "b.lnk" is stored as "b.ＬＮＫ". A null target passes
            // through unchanged to SetPath.
            if (wrapLnk && target != null && target.EndsWith(".lnk")) {
                target = target.Substring(0, target.Length - "lnk".Length) + "ＬＮＫ";
            }
            p.SetPath(target);
        }

        public string GetDescription()
        {
            int nMaxSize = 260;
            // Any failure, including a call after Dispose, is logged and yields an empty string
            // instead of an exception.
            try
            {
                StringBuilder sb = new StringBuilder(nMaxSize, nMaxSize);
                p.GetDescription(sb, nMaxSize);
                return sb.ToString();
            }
            catch (Exception ex)
            {
                Log.Puts(ex.ToString());
                return "";
            }
        }

        public ItemIDList GetIDList()
        {
            IntPtr idList;
            p.GetIDList(out idList);
            return ItemIDList.FromPtr(idList);
        }

        public static ShellLink CreateInstance()
        {
            IShellLink ret = null;
            // Any failure to create the object or cast it to IShellLink is swallowed and reported
            // as one COMException with a resource message.
            try {
                object obj = new ShellLinkObj();
                ret = (IShellLink)obj;
            } catch { }
            if (ret == null)
                throw new COMException(Properties.Resources.StringErrCreateShellLinkObj);
            return new ShellLink(ret);
        }

        public static string TargetFromPath(
            IntPtr hWnd, string path, out string entryPath, ExtList archiveExts)
        {
            // The using block releases the link object even when Load or reading the target
            // throws.
            using (ShellLink shlink = ShellLink.CreateInstance()) {
                shlink.Load(path);
                string target = shlink.GetTargetPath(out entryPath, archiveExts);
                return target;
            }
        }

        public static string TargetFromPath(
            IntPtr hWnd, string path, out string entryPath)
        {
            return TargetFromPath(hWnd, path, out entryPath, null);
        }

        public static string TargetFromPath(string path, out string entryPath)
        {
            return TargetFromPath(IntPtr.Zero, path, out entryPath);
        }

        public static string TargetFromPath(string path)
        {
            string entryPath;
            return TargetFromPath(path, out entryPath);
        }

        protected void CheckDisposed()
        {
            // ThrowExceptionForHR maps E_INVALIDARG to an ArgumentException, so use after Dispose
            // throws that.
            if (p == null)
                Marshal.ThrowExceptionForHR(HResult.E_INVALIDARG);
        }

        protected static StringBuilder CreatePathStringBuffer()
        {
            return new StringBuilder(260, 260);
        }

        protected ComTypes.IPersistFile PersistFile
        {
            get
            {
                // The 'as' cast queries the COM object for IPersistFile; if that fails, the
                // failure surfaces as a COMException.
                ComTypes.IPersistFile file = p as ComTypes.IPersistFile;
                if (file == null)
                    throw new COMException(Properties.Resources.StringErrShellLinkToPersistFile);
                return file;
            }
        }

        public static bool IsLinkPath(string path)
        {
            // The extension comparison ignores case, so "A.LNK" counts; null or empty paths return
            // false.
            if (String.IsNullOrEmpty(path)) return false;
            Filename name;
            PathUtil.FolderPath(path, out name);
            return String.Compare(name.Ext, ".lnk", true) == 0;
        }
    }

}
