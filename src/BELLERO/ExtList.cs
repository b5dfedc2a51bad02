using System;
using System.Collections.Generic;

namespace BELLERO
{
	/// <summary>書庫の拡張子リスト（ドット付き, 例 ".zip"）</summary>
	public class ExtList : List<string>
	{
		/// <summary>名前の拡張子が含まれるか（大文字小文字は区別しない）</summary>
		public bool Contains(Filename name)
		{
			return Exists(ext => String.Equals(ext, name.Ext, StringComparison.OrdinalIgnoreCase));
		}
	}
}
