/*
 * Holds a file name split at its last dot into a base name and an extension that keeps the dot,
 * and orders names with the Windows StrCmpLogicalW function, which compares runs of digits by
 * numeric value so "file2" sorts before "file10". Equality compares both parts exactly and
 * case-sensitively, and the hash uses the joined string, which agrees with that equality.
 */
using System;
using System.Runtime.InteropServices;

namespace BELLERO
{
    public class Filename : IComparable
    {
        /// <summary>
        /// StrCmpLogicalW returns a negative, zero or positive value like a normal comparer, but
        /// treats digit runs as numbers instead of character by character.
        /// </summary>
        [DllImport("shlwapi.dll", SetLastError = false, ExactSpelling = true, CharSet = CharSet.Unicode)]
        private static extern int StrCmpLogicalW(string x, string y);

        private string _name;
        private string _ext;

        /// <summary>
        /// Both parts start empty, so ToString returns "" rather than null.
        /// </summary>
        public Filename()
        {
            this._name = "";
            this._ext = "";
        }

        public Filename(string value)
        {
            SetString(value);
        }

        /// <summary>
        /// Splitting is delegated to PathUtil.FolderPath, and the folder part it returns is
        /// discarded.
        /// </summary>
        public static Filename FromPath(string path)
        {
            Filename filename;
            var folder = PathUtil.FolderPath(path, out filename);
            return filename;
        }

        public void SetString(string value)
        {
            // The last dot wins: "archive.tar.gz" gives Name "archive.tar" and Ext ".gz",
            // ".profile" gives an empty Name and Ext ".profile", and a name with no dot is stored
            // whole as Name.
            var idot = value.LastIndexOf('.');
            if (idot >= 0)
            {
                _name = value.Substring(0, idot);
                _ext = value.Substring(idot);
            }
            else
            {
                _name = value;
                _ext = string.Empty;
            }
        }

        /// <summary>
        /// ファイル名を比較する
        /// </summary>
        public int CompareTo(Filename other)
        {
            // Base names decide the order first, and extensions only break ties, so "a.txt" and
            // "a.doc" are ordered by ".txt" against ".doc".
            var result = StrCmpLogicalW(_name, other._name);
            if (result == 0)
            {
                result = StrCmpLogicalW(_ext, other._ext);
            }
            return result;
        }
        public virtual int CompareTo(object obj)
        {
            var x = obj as Filename;
            // Any object that is not a Filename, null included, compares as equal (0).
            if (x == null) return 0;
            return CompareTo(x);
        }

        /// <summary>
        /// 拡張子を除くファイル名
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// 拡張子
        /// </summary>
        public string Ext
        {
            get { return _ext; }
        }

        /// <summary>
        /// ドット無しの拡張子
        /// </summary>
        public string NoDotExt
        {
            get {
                if (string.IsNullOrEmpty(_ext)) return _ext;
                if (_ext[0] == '.') return _ext.Substring(1);
                return _ext;
            }
        }

        /// <summary>
        /// 不正なファイル名であれば例外発生
        /// </summary>
        public void CheckName()
        {
            // These are the characters Windows rejects in a file or folder name, path separators
            // included.
            char[] ng = { '\\', '/', ':', '*', '?', '"', '<', '>', '|' };
            // The whole name is checked, extension included.
            if (-1 != ToString().IndexOfAny(ng))
            {
                throw new ArgumentException(string.Format(Properties.Resources.StringErrInvalidCharFname, ToString()));
            }
        }

        public override string ToString()
        {
            return _name + _ext;
        }

        public bool Equals(Filename other)
        {
            return
                _name == other._name &&
                _ext == other._ext;
        }

        public override bool Equals(object obj)
        {
            var x = obj as Filename;
            if (x == null) return false;
            return Equals(x);
        }

        public override int GetHashCode()
        {
            // Hashing the joined string is consistent with Equals, because equal parts always join
            // to equal strings.
            return ToString().GetHashCode();
        }
    }
}
