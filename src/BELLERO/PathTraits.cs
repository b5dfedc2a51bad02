/*
 * Performs path operations on plain strings using one configurable separator character and a
 * case-sensitivity flag. Most members only inspect and rebuild strings: trailing-separator helpers
 * underpin comparison, joining and splitting, and FolderPath is the step that removes the last
 * element. ExistFolderPath, ExistFileOrFolderPath and GetExistAncestor touch the file system,
 * trimming the last element repeatedly until Directory.Exists or File.Exists succeeds.
 * NormalizedPath then restores the separator after a bare drive such as "C:".
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace BELLERO
{
    /// <summary>
    /// パス操作ユーティリティ
    /// </summary>
    public class PathTraits
    {
        /// <summary>
        /// パスの区切り文字
        /// </summary>
        protected char slash = '\\';

        /// <summary>
        /// ファイル名の大文字と小文字を無視するか
        /// </summary>
        protected bool ignoreCase = true;

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="slash">パスの区切り文字</param>
        /// <param name="ignoreCase">ファイル名の大文字と小文字を無視するか</param>
        public PathTraits(char slash, bool ignoreCase)
        {
            // Every comparison, split and join below reads these two fields.
            this.slash = slash;
            this.ignoreCase = ignoreCase;
        }

        /// <summary>
        /// 文字列の比較モードを返す
        /// </summary>
        public StringComparison SC
        {
            get
            {
                // Both modes are culture-sensitive. This one setting drives StartsWith and
                // EndsWith, and through them EqualPath, IsAncestor and Relative.
                return ignoreCase
                    ? StringComparison.CurrentCultureIgnoreCase
                    : StringComparison.CurrentCulture;
            }
        }

        /// <summary>
        /// 文字列が指定した文字列で始まっているかの判定
        /// </summary>
        /// <param name="longer">判定される文字列</param>
        /// <param name="shorter">指定する文字列</param>
        public bool StartsWith(string longer, string shorter)
        {
            return longer.StartsWith(shorter, SC);
        }

        /// <summary>
        /// 文字列が指定した文字列で終わっているかの判定
        /// </summary>
        /// <param name="longer">判定される文字列</param>
        /// <param name="shorter">指定する文字列</param>
        public bool EndsWith(string longer, string shorter)
        {
            return longer.EndsWith(shorter, SC);
        }

        /// <summary>
        /// ファイル名の大文字と小文字を無視して文字列が一致するかを判定
        /// </summary>
        public bool Equals(string x, string y)
        {
            // string.Compare with a bool also uses the current culture, so it agrees with SC.
            return string.Compare(x, y, ignoreCase) == 0;
        }

        /// <summary>
        /// ２つのパスを比較する
        /// </summary>
        public bool EqualPath(string x, string y)
        {
            // Two paths are equal when they match apart from at most one trailing separator: with
            // a backslash separator, "C:\a" and "C:\a\" have lengths 4 and 5, longer[4] is '\',
            // and the prefix matches, so the result is true.
            var x_len = x.Length;
            var y_len = y.Length;

            if (x_len == y_len) return Equals(x, y);

            string longer, shorter;
            int len, shorter_len;
            if (y_len > x_len)
            {
                longer     = y;
                len        = y_len;
                shorter    = x;
                shorter_len= x_len;
            }
            else
            {
                longer     = x;
                len        = x_len;
                shorter    = y;
                shorter_len= y_len;
            }

            // Exactly one extra character is allowed, and it must be the separator, so "C:\a"
            // against "C:\a\\" is false.
            return len == shorter_len + 1 &&
                longer[shorter_len] == slash &&
                StartsWith(longer, shorter);
        }

        /// <summary>
        /// パスがルート かどうか
        /// Cannon\\ Cannon\\\\
        /// </summary>
        public bool IsRoot(string path)
        {
            var sublen = path.Length;
            // Strings of up to two characters, such as "", "C:" or "\\", always count as a root.
            if (sublen <= 2) return true;

            int index;
            // For a double-separator prefix, the search starts after the prefix. "\\srv" and
            // "\\srv\" are roots, but "\\srv\share" is not.
            if (path[0] == slash && path[1] == slash)
            {
                index = path.IndexOf(slash, 2);
                if (index == sublen - 1 || index < 0) return true;
            }
            else
            {
                // Otherwise the first separator must be missing or last: "C:\" is a root, "C:\a"
                // is not.
                index = path.IndexOf(slash);
                if (index == sublen - 1 || index < 0) return true;
            }
            return false;
        }

        /// <summary>
        /// パスがルート かどうか
        /// C:\ C:\\\
        /// </summary>
        public bool IsDriveRoot(string path)
        {
            var sublen = path.Length;
            // Only three-character strings like "C:\" qualify; the drive letter itself is not
            // checked.
            if (sublen != 3) return false;
            return path[1] == ':' && path[2] == slash;
        }

        public bool IsNetworkRoot(string path)
        {
            var sublen = path.Length;
            // "\\ab\share" and "\\ab\share\" are network roots, but "\\ab\share\x" is not, because
            // a second separator after the server must be missing or last.
            if (sublen < 5) return false;
            if (path[0] != slash || path[1] != slash) return false;
            var index1 = path.IndexOf(slash, 2);
            if (index1 <= 3) return false; // server or host length must be at least 2.
            var index2 = path.IndexOf(slash, index1 + 1);
            return index2 < 0 || index2 == sublen - 1;
        }

        public bool IsDriveRootNoSlash(string path)
        {
            if (path == null) return false;
            var len = path.Length;
            if (len == 0) return false;
            // Any non-empty string ending in ':' qualifies, for example "C:".
            return path[len - 1] == ':';
        }

        /// <summary>
        /// parent と child の親子関係かどうか
        /// </summary>
        public bool IsAncestor(string parent, string child)
        {
            if (string.IsNullOrEmpty(parent))
                return false;
            if (string.IsNullOrEmpty(child))
                return false;

            // Removing the parent's trailing separator makes "C:\a\" and "C:\a" behave the same; a
            // child equal to the parent counts as a descendant.
            CutLastSlash(ref parent);
            if (!StartsWith(child, parent))
                return false;
            if (child.Length == parent.Length)
                return true;
            // The next character must be a separator, so "C:\ab" is not under "C:\a" even though
            // it starts with it.
            return child[parent.Length] == slash;
        }

        /// <summary>
        /// パスの最後に区切り文字が付いているかどうか
        /// </summary>
        public bool IsLastSlash(string path)
        {
            if (path == null) return false;
            var len = path.Length;
            return len > 0 && path[len - 1] == slash;
        }


        /// <summary>
        /// パス最後の区切り文字をカットする
        /// </summary>
        public bool CutLastSlash(ref string path)
        {
            // Only one trailing separator is removed ("C:\a\\" becomes "C:\a\"), and the return
            // value tells whether anything was cut.
            return CutLastSlash(out path, path);
        }

        /// <summary>
        /// パス最後の区切り文字をカットした文字列を返す
        /// </summary>
        public string CutLastSlash(string path)
        {
            string dst;
            CutLastSlash(out dst, path);
            return dst;
        }

        public bool CutLastSlash(out string dst, string src)
        {
            // A null source yields null and false rather than throwing.
            if (src == null)
            {
                dst = null;
                return false;
            }
            var len = src.Length;
            if (len > 0 && src[len - 1] == slash)
            {
                dst = src.Substring(0, len - 1);
                return true;
            }
            dst = src;
            return false;
        }
        /// <summary>
        /// linkpath の最後に区切り文字をつける
        /// </summary>
        public void AddLastSlash(ref string path)
        {
            path = AddLastSlash(path);
        }

        /// <summary>
        /// linkpath の最後に区切り文字をつける
        /// </summary>
        public string AddLastSlash(string path)
        {
            // A null path becomes the separator alone, and a path that already ends in the
            // separator is returned unchanged.
            if (path == null) return slash.ToString();
            var len = path.Length;
            if (len > 0 && path[len - 1] == slash) return path;
            return path + slash;
        }

        public void AddLastSlash(StringBuilder sb)
        {
            var len = sb.Length;
            // An empty builder receives the separator; this differs from Append(StringBuilder,
            // string), which adds nothing before the first element.
            if (len == 0)
            {
                sb.Append(slash);
            }
            else if (sb[len - 1] != slash)
            {
                sb.Append(slash);
            }
        }

        /// <summary>
        /// 絶対パスからファイル名部分を返す
        /// </summary>
        public string Filename(string path)
        {
            if (path == null) return null;
            // Everything after the last separator is returned, so "C:\a\b.txt" gives "b.txt" and a
            // path ending in a separator gives "".
            var index = path.LastIndexOf(slash);
            if (index >= 0)
                return path.Substring(index + 1);
            return path;
        }

        /// <summary>
        /// path からフォルダパスだけを取り出す
        /// </summary>
        public string FolderPath(string path)
        {
            string sub;
            return FolderPath(path, out sub);
        }

        /// <summary>
        /// path からフォルダパスとファイル名を取り出す
        /// </summary>
        public string FolderPath(string path, out string filename)
        {
            if (path == null)
            {
                filename = null;
                return path;
            }
            // "C:\a\b.txt" splits into "C:\a" and "b.txt"; a path with no separator yields folder
            // "" and the whole path as the file name.
            var last = path.LastIndexOf(slash);
            if (last >= 0)
            {
                filename = path.Substring(last + 1);
                return path.Substring(0, last);
            }
            filename = path;
            return "";
        }

        /// <summary>
        /// path からフォルダパスとファイル名を取り出す
        /// </summary>
        public string FolderPath(string path, out Filename filename)
        {
            // A fresh Filename is filled through SetString, so the name is also split into base
            // and extension.
            filename = new Filename();
            return FolderPath(path, filename);
        }

        /// <summary>
        /// path からフォルダパスとファイル名を取り出す
        /// </summary>
        public string FolderPath(string path, Filename filename)
        {
            // パス中に「UNC」等があると対応できない
            var last = path.LastIndexOf(slash);
            if (last >= 0)
            {
                filename.SetString(path.Substring(last + 1));
                return path.Substring(0, last);
            }
            filename.SetString(path);
            return "";
        }

        /// <summary>
        /// パスの最後のフォルダが存在しない場合に削除していく
        /// </summary>
        public string ExistFolderPath(string path)
        {
            // Example: for "C:\a\b\" where only C:\a exists, the trailing separator is cut,
            // "C:\a\b" is missing, and "C:\a" is returned.
            path = CutLastSlash(path);
            while(!string.IsNullOrEmpty(path))
            {
                if (Directory.Exists(path)) break;
                path = FolderPath(path);
            }
            // When no ancestor exists, the loop ends on "" and "" is returned; a bare drive left
            // in the loop gets its separator back.
            return NormalizedPath(path);
        }

        /// <summary>
        /// パスの最後のフォルダまたはファイルが存在しない場合に削除していく
        /// </summary>
        /// <returns>フォルダが見つか状態を返す</returns>
        public string ExistFileOrFolderPath(string path, out bool isFolder)
        {
            isFolder = false;
            path = CutLastSlash(path);
            while (!string.IsNullOrEmpty(path))
            {
                // isFolder reports what stopped the walk: true for a folder, false for a file, and
                // false when nothing existed and "" is returned.
                isFolder = Directory.Exists(path);
                if (isFolder) break;
                if (File.Exists(path))
                {
                    isFolder = false;
                    break;
                }
                path = FolderPath(path);
            }
            return NormalizedPath(path);
        }

        /// <summary>
        /// なるべく path に近い存在するフォルダを返す
        /// </summary>
        public string GetExistAncestor(string path, List<string> entries)
        {
            bool lastSlash;
            return GetExistAncestor(path, entries, out lastSlash);
        }

        /// <summary>
        /// なるべく path に近い存在するフォルダを返す
        /// </summary>
        public string GetExistAncestor(string path, List<string> entries, out bool lastSlash)
        {
            var p0 = path;
            // lastSlash records whether the input ended in a separator so callers can rebuild the
            // missing part with the same form.
            lastSlash = CutLastSlash(ref p0);

            var count = 0;
            while (!string.IsNullOrEmpty(p0))
            {
                if (File.Exists(p0)) break;
                if (Directory.Exists(p0)) break;
                string entry;
                p0 = FolderPath(p0, out entry);
                // Each removed element is inserted at the front, ahead of anything the list
                // already held, so the elements end up in their original order.
                entries.Insert(0, entry);
                count++;
            }
            // When count is 0 the input itself exists, and it is returned untouched, trailing
            // separator included; otherwise the deepest existing ancestor, or "", is returned.
            return count > 0 ? p0 : path;
        }

        public string GetExistAncestor(string path, out string remain)
        {
            bool lastSlash;
            var entries = new List<string>();
            var p0 = GetExistAncestor(path, entries, out lastSlash);
            if (entries.Count <= 0)
            {
                remain = "";
                return path;
            }
            // Example: for "C:\a\b\c" with only C:\a existing, entries become ["b", "c"], remain
            // is built from them with the separator, and "C:\a" is returned.
            remain = StrUtil.Cat(entries, slash.ToString(), lastSlash);
            return p0;
        }

        /// <summary>
        /// パスを連結する
        /// </summary>
        public void Append(ref string x, string y)
        {
            x = Append(x, y);
        }

        /// <summary>
        /// パスを連結する
        /// </summary>
        public string Append(string x, string y)
        {
            // A null on either side returns the other side; an empty x returns y. "C:\a" plus "b"
            // gives "C:\a\b", and "C:\" plus "b" gives "C:\b".
            if (y == null) return x;
            if (x == null) return y;
            var len = x.Length;
            if (len == 0) return y;
            return (x[len - 1] == slash) ? (x + y) : (x + slash + y);
        }

        public void Append(StringBuilder sb, string str)
        {
            var len = sb.Length;
            // An empty builder takes the element with no leading separator.
            if (len == 0)
            {
                sb.Append(str);
                return;
            }
            if (sb[len - 1] != slash)
            {
                sb.Append(slash);
            }
            sb.Append(str);
        }

        public string Car(out string cdr, string path)
        {
            // The path is split at its first separator: "a\b\c" returns "a" with cdr "b\c", and a
            // path with no separator returns itself with an empty cdr.
            var last = path.IndexOf(slash);
            if (last < 0)
            {
                cdr = string.Empty;
                return path;
            }
            cdr = path.Substring(last + 1);
            return path.Substring(0, last);
        }

        public string Relative(string path, string root)
        {
            if (string.IsNullOrEmpty(path)) return path;
            if (string.IsNullOrEmpty(root)) return path;
            // Example: path "C:\a\b" with root "C:\a" checks against "C:\a\" and returns "b". A
            // path equal to the root is shorter than x and comes back unchanged, as does any path
            // outside the root.
            var x = AddLastSlash(root);
            if (path.Length < x.Length) return path;
            if (!StartsWith(path, x)) return path;
            return path.Substring(x.Length);
        }

        public string Resolve(string path, string root)
        {
            if (path == null) return null;
            // Rootedness follows System.IO.Path rules for the platform, not the configured
            // separator.
            return Path.IsPathRooted(path) ? path : Append(root, path);
        }

        public string NormalizedFolderPath(string path)
        {
            // "C:\x" splits to "C:", which gets its separator back as "C:\", so the folder stays a
            // valid drive root.
            var result = FolderPath(path);
            if (IsDriveRootNoSlash(result))
            {
                result += slash;
            }
            return result;
        }
        public string NormalizedPath(string path)
        {
            if (IsDriveRootNoSlash(path))
            {
                path += slash;
            }
            return path;
        }
    }
}
