using System.Windows.Forms;

namespace BELLERO
{
	/// <summary>シェルのドロップターゲット</summary>
	public class DropTarget
	{
		IDropTarget p;

		/// <summary>コンストラクタ</summary>
		public DropTarget(IDropTarget p)
		{ this.p = p; }
	}
}
