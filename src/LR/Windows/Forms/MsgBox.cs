using System.Windows.Forms;

namespace LR.Windows.Forms
{
	/// <summary>
	/// Message boxes under the application's title.
	/// </summary>
	public class MsgBox
	{
		/// <summary>
		/// Caption of every box; null until the application sets it.
		/// </summary>
		public static string MSGBOX_TITLE;

		public static void ShowError(string text)
		{
			MessageBox.Show(text, MSGBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
