/*
 * Defines packed binary layouts of shelf and link records; Pack = 1 keeps each struct exactly the
 * sum of its field sizes.
 */
using System;
using BELLERO;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using BELLERO.Properties;

namespace LeeyesShelfConverter
{
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct leeyes_link_header
	{
		[MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 23)]
		public byte[] unk0;

		[MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 22)]
		public byte[] root;
	};

	[Flags]
	public enum leeyes_link_item_flags : uint
	{
		Folder = 1,
		File = 2,
		Unicode1st = 4
	}

	/// <summary>
	/// 14 bytes: size, a four-byte flag set and two four-byte unknown words.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct leeyes_link_item_header
	{
		public ushort size;
		public leeyes_link_item_flags flg;
		public uint unk1;
		public uint unk2;
	};

	/// <summary>
	/// 20 bytes; offset_u sits 16 bytes in, after size and the 14-byte block.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct leeyes_link_item_header_u
	{
		public ushort size;

		[MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 14)]
		public byte[] unk0;

		public uint offset_u;
	};

	/// <summary>
	/// 28 bytes: size, a 16-byte id and two four-byte words.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct leeyes_shelf_header
	{
		public uint size;

		[MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 16)]
		public byte[] id;

		public uint unk0;
		public uint shelf_count;
	}



}
