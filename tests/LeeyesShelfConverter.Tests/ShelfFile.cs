using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace LeeyesShelfConverter.Tests
{
	/// <summary>Writes a Shelf.lst in the layout of leeyesc.cs and LeeyesShelfConvertTask, and small test aids.</summary>
	static class ShelfFile
	{
		static readonly Encoding sjis = Encoding.GetEncoding(932);

		/// <summary>Header (28 bytes: size, 16-byte id, unused, shelf count), then each shelf: name, two
		/// skipped values, description, item count and items. A shelf is "name=full path|full path".</summary>
		public static void Write(string path, string id, params string[] shelves)
		{
			using (var w = new BinaryWriter(File.Create(path)))
			{
				w.Write(28u);
				w.Write(sjis.GetBytes(id.PadRight(16)), 0, 16);
				w.Write(0u);
				w.Write((uint)shelves.Length);
				foreach (var shelf in shelves)
				{
					var parts = shelf.Split('=');
					var name = sjis.GetBytes(parts[0]);
					var items = parts[1].Split('|');
					w.Write((uint)name.Length);
					w.Write(name);
					w.Write(0u);
					w.Write(0u);
					w.Write(0u);	// empty description
					w.Write((uint)items.Length);
					foreach (var item in items) w.Write(Item(item));
				}
			}
		}

		/// <summary>Size, a 45-byte link header ending with the root, one segment per name, then a zero
		/// length. A segment: its length, padding to a 20-byte header at offset 14 whose offset_u (20)
		/// points at the UTF-16 name, and last the offset 14.</summary>
		static byte[] Item(string fullPath)
		{
			var names = fullPath.Split('\\');
			var body = new MemoryStream();
			var w = new BinaryWriter(body);
			var root = sjis.GetBytes(names[0] + "\\");
			w.Write(new byte[23]);
			w.Write(root);
			w.Write(new byte[22 - root.Length]);
			foreach (var name in names.Skip(1))
			{
				var text = Encoding.Unicode.GetBytes(name + "\0");
				w.Write((ushort)(14 + 20 + text.Length + 2));
				w.Write(new byte[12]);
				w.Write((ushort)20);
				w.Write(new byte[14]);
				w.Write(20u);
				w.Write(text);
				w.Write((ushort)14);
			}
			w.Write((ushort)0);
			return BitConverter.GetBytes((uint)body.Length).Concat(body.ToArray()).ToArray();
		}

		/// <summary>Calls a non-public method the way the program's own events do, throwing what it throws.</summary>
		public static void Call(object target, Type type, string method, params object[] args)
		{
			try
			{
				type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}
	}
}
