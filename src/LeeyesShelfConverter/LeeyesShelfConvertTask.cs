/*
 * Converts a binary shelf list into folders of Windows shortcuts under SaveFolder. ExecImpl checks
 * the file's id and shelf count, then ProcessShelf reads each shelf's length-prefixed name, two
 * uint fields, a description and an item count. ProcessShelfItem reads one size-prefixed item
 * buffer and rebuilds a target path from the header's root plus a chain of UTF-16 name records.
 * CreateLink then writes a shortcut named after the last record into the shelf's folder, numbering
 * names that are already taken. Every link path is checked to stay inside SaveFolder.
 */
using System;
using System.IO;
using System.Text;
using BELLERO;

namespace LeeyesShelfConverter
{
    class LeeyesShelfConvertTask : Task
    {
        public string ShelfPath = "";
        public string SaveFolder = "";

        public override bool ExecImpl()
        {
            ShellUtil.PrepareDirectory(SaveFolder);

            using (var reader = new StractReader(ShelfPath, FileMode.Open, FileAccess.Read))
            {
                leeyes_shelf_header header;
                reader.Read(out header);
                // The id bytes are decoded with code page 932 and must match the fixed id text
                // exactly.
                var s = Encoding.GetEncoding(932).GetString(header.id);
                if (s != "Leeyes ShelfList")
                {
                    throw new Exception(Properties.Resources.StringErrShelfId);
                }
                if (header.shelf_count == 0)
                {
                    throw new Exception(Properties.Resources.StringErrShelfEmpty);
                }

                for (var i = 0; i < header.shelf_count; i++)
                {
                    ProcessShelf(reader);
                }
            }
            return true;
        }

        protected void ProcessShelf(StractReader reader)
        {
            // Fields are read in file order so the reader stays positioned at the next field;
            // strings are length-prefixed and decoded with code page 932.
            var str_len = reader.ReadUInt32();
            var name = reader.ReadBytesString(str_len, 932);

            var clo = reader.ReadUInt32();
            var isf = reader.ReadUInt32();

            str_len = reader.ReadUInt32();
            var desc = reader.ReadBytesString(str_len, 932);

            var item_count = reader.ReadUInt32();

            for (var i = 0; i < item_count; i++)
            {
                ProcessShelfItem(reader, name);
            }
        }

        protected void ProcessShelfItem(StractReader reader, string shelf_name)
        {
            var size = CastUtil.ToInt(reader.ReadUInt32());         // バッファ全体のサイズ
            // The stream position is kept only to make error messages locate the failing item.
            var fpos = reader.Position;

            var buffer = reader.ReadBytes(size);
            int index = 0;
            leeyes_link_header lheader;
            var len = StractUtil.BytesToStructure(buffer, index, out lheader);
            index += len;

            var sb = new StringBuilder();

            // ヘッダ＋ルート
            sb.Append(StractUtil.BytesToStringAnsi(lheader.root));
            // Code page 1200 is UTF-16 little-endian, which is why the terminator scan below moves
            // two bytes at a time.
            var c = Encoding.GetEncoding(1200);
            var filelink = "";
            for (;;)
            {
                int rspos;
                ushort rlen;
                try
                {
                    // Each record starts with its own length, and rspos is where the next record
                    // begins; a length of 0 ends the chain. Example: a 40-byte record at index 100
                    // puts the next one at 140, and the ushort read from bytes 138–139 is the
                    // offset used to reach the record's sub-header.
                    var mylen = BitConverter.ToUInt16(buffer, index);
                    rspos = index + mylen;
                    if (mylen == 0)
                    {
                        index += 2;
                        break;
                    }
                    rlen = BitConverter.ToUInt16(buffer, index + mylen - 2);
                    index += rlen;
                    leeyes_link_item_header_u uheader;
                    StractUtil.BytesToStructure(buffer, index, out uheader);
                    // offset_u, counted from the sub-header, gives the start of the UTF-16 name.
                    index += CastUtil.ToInt(uheader.offset_u);
                }
                catch (Exception err)
                {
                    Throw(Properties.Resources.StringErrSkipFname1st, fpos, size, index, err);
                    break;
                }
                var tail = index;
                try
                {
                    // The name runs up to a 00 00 pair; reading past the buffer throws, and the
                    // catch rethrows with the item's position and size.
                    while (buffer[tail] != 0x00 || buffer[tail + 1] != 0x00)
                    {
                        tail += 2;
                    }
                }
                catch (Exception err)
                {
                    Throw(Properties.Resources.StringErrFname2nd, fpos, size, index, err);
                    break;
                }
                filelink = c.GetString(buffer, index, tail - index);
                // Names are joined onto the root in record order; the last name also becomes the
                // shortcut's file name. Example: root "C:\pics" with names "trip" and "a.zip"
                // gives target "C:\pics\trip\a.zip" and link name "a.zip.lnk".
                PathUtil.Append(sb, filelink);

                index = rspos;
            }

            CreateLink(shelf_name, filelink, sb.ToString());
        }

        protected void CreateLink(string shelf_name, string fname, string path)
        {
            var folder = PathUtil.Append(SaveFolder, shelf_name);
            // The shelf name comes from the file, so the resulting folder is checked before
            // anything is created.
            EnsureInsideSaveFolder(folder);
            ShellUtil.PrepareDirectory(folder);

            for (var count = 0; ; count++)
            {
                string lname;
                if (count > 0)
                {
                    // Candidate names run "x.lnk", "x (2).lnk", "x (3).lnk" and so on until an
                    // unused name or a matching existing link is found.
                    lname = fname + " (" + (count + 1) + ").lnk";
                }
                else
                {
                    lname = (fname + ".lnk");
                }
                var lnk_path = PathUtil.Append(folder, lname);
                EnsureInsideSaveFolder(lnk_path);

                if (File.Exists(lnk_path))
                {
                    string x_path;
                    var x = ShellLink.TargetFromPath(lnk_path, out x_path);
                    // An existing link whose target equals path, with an empty second output,
                    // counts as the same link and stops the loop; any other existing file moves on
                    // to the next number.
                    if (x == path)
                    {
                        if (string.IsNullOrEmpty(x_path))
                        {
                            // 既存のリンクが同じと判定できるので何もしない。
                            break;
                        }
                    }
                }
                else
                {
                    using (var shl = ShellLink.CreateInstance())
                    {
                        shl.TargetPath = path;
                        try
                        {
                            shl.Save(lnk_path);
                        }
                        catch (Exception err)
                        {
                            // A save failure is rethrown with the message and the link path filled
                            // into the resource format.
                            throw new Exception(
                                string.Format(Properties.Resources.StringErrSaveLink,
                                    err.Message, lnk_path));
                        }
                    }
                    break;
                }
            }
        }

        private void EnsureInsideSaveFolder(string path)
        {
            var root = Path.GetFullPath(string.IsNullOrEmpty(SaveFolder) ? "." : SaveFolder);
            // A separator is added to both sides so "C:\out" does not accept "C:\outside\x".
            // GetFullPath resolves ".." first, so names that climb out of the folder are rejected.
            // The comparison ignores case, and an empty SaveFolder means the current directory.
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString())) root += Path.DirectorySeparatorChar;
            var full = Path.GetFullPath(path);
            if (!full.EndsWith(Path.DirectorySeparatorChar.ToString())) full += Path.DirectorySeparatorChar;
            if (!full.StartsWith(root, StringComparison.OrdinalIgnoreCase))
            {
                throw new Exception(
                    string.Format(Properties.Resources.StringErrSaveLink,
                        "path is outside the save folder", path));
            }
        }

        protected void Throw(string format, long fpos, int buffer_len, int pos, Exception err)
        {
            // This method always throws; format placeholders receive, in order, the inner message,
            // the item's file position, its buffer length and the index reached.
            throw new Exception(
                string.Format(format,
                    err.Message, fpos, buffer_len, pos));
        }
    }
}
