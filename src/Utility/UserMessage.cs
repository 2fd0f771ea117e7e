/*
 * Provides static entry points that show a DlgMessageBox modally and return the DialogResult of
 * the button pressed. The eight overloads differ only in which of title, icon and button set the
 * caller supplies. Anything omitted comes from the static defaults: title "Guidance", the warning
 * icon, and the OK-only button. Each call creates a new dialog, hands it the parameters through
 * SetDispParam before ShowDialog, and disposes it afterwards, so nothing carries over between
 * calls.
 */
using System.Windows.Forms;

namespace Utility
{
	public static class UserMessage
	{
		/// <summary>
		/// These are the defaults filled in by the overloads that leave out the title, icon or
		/// button type.
		/// </summary>
		private static string s_strDefTitle = "Guidance";
		private static EnumIconType s_DefIcon = EnumIconType.ICON_WARNING;
		private static EnumBtnType  s_DefBtn  = EnumBtnType.BTN_OKONLY; 

		/// <summary>
		/// 自由メッセージ表示メソッド
		/// </summary>
		/// <param name="owner">ダイアログのオーナー（呼び出し元）</param>
		/// <param name="strMessage">表示メッセージ</param>
		/// <param name="strTitle">キャプションに表示するメッセージ</param>
		/// <param name="icon">使用アイコンタイプ</param>
		/// <param name="Btn">使用ボタンタイプ</param>
		/// <returns>押下されたボタンのリザルトコード</returns>
		public static DialogResult UserMessageBox(Control owner, string strMessage, string strTitle, EnumIconType icon, EnumBtnType Btn)
		{
			// A new dialog per call means Load runs with fresh fields and a fresh icon bitmap each
			// time.
			DlgMessageBox infodlg = new DlgMessageBox();

			infodlg.SetDispParam(strMessage, strTitle, icon, Btn);

			// Blocks until the dialog closes. Because DlgMessageBox refuses every close except a
			// button click, the result is one of the results Load assigned to the visible buttons.
			DialogResult Result = infodlg.ShowDialog(owner);

			// Result is a value copied before Dispose, so it stays valid after the form is
			// released.
			infodlg.Dispose();
			return Result;
		}

		/// <summary>
		/// 自由メッセージ表示メソッド(Titleデフォルト)
		/// </summary>
		/// <param name="owner">ダイアログのオーナー（呼び出し元）</param>
		/// <param name="strMessage">表示メッセージ</param>
		/// <param name="icon">使用アイコンタイプ</param>
		/// <param name="Btn">使用ボタンタイプ</param>
		/// <returns>押下されたボタンのリザルトコード</returns>
		public static DialogResult UserMessageBox(Control owner, string strMessage, EnumIconType icon, EnumBtnType Btn)
		{
			DlgMessageBox infodlg = new DlgMessageBox();

			// Example: a call with BTN_YESNO_CAN and the error icon shows the caption "Guidance"
			// and returns Yes, No or Cancel.
			infodlg.SetDispParam(strMessage, s_strDefTitle, icon, Btn);

			DialogResult Result = infodlg.ShowDialog(owner);

			infodlg.Dispose();
			return Result;
		}

		/// <summary>
		/// 自由メッセージ表示メソッド(使用アイコンデフォルト)
		/// </summary>
		/// <param name="owner">ダイアログのオーナー（呼び出し元）</param>
		/// <param name="strMessage">表示メッセージ</param>
		/// <param name="strTitle">キャプションに表示するメッセージ</param>
		/// <param name="Btn">使用ボタンタイプ</param>
		/// <returns>押下されたボタンのリザルトコード</returns>
		public static DialogResult UserMessageBox(Control owner, string strMessage, string strTitle, EnumBtnType Btn)
		{
			DlgMessageBox infodlg = new DlgMessageBox();

			// Only the icon falls back to the default here, so every message from this overload
			// shows the warning icon.
			infodlg.SetDispParam(strMessage, strTitle, s_DefIcon, Btn);

			DialogResult Result = infodlg.ShowDialog(owner);

			infodlg.Dispose();
			return Result;
		}

		/// <summary>
		/// 自由メッセージ表示メソッド(使用ボタンデフォルト)
		/// </summary>
		/// <param name="owner">ダイアログのオーナー（呼び出し元）</param>
		/// <param name="strMessage">表示メッセージ</param>
		/// <param name="strTitle">キャプションに表示するメッセージ</param>
		/// <param name="icon">使用アイコンタイプ</param>
		/// <returns>押下されたボタンのリザルトコード</returns>
		public static DialogResult UserMessageBox(Control owner, string strMessage, string strTitle, EnumIconType icon)
		{
			DlgMessageBox infodlg = new DlgMessageBox();

			// With the default OK-only button, a normal close can return only OK.
			infodlg.SetDispParam(strMessage, strTitle, icon, s_DefBtn);

			DialogResult Result = infodlg.ShowDialog(owner);

			infodlg.Dispose();
			return Result;
		}

		/// <summary>
		/// 自由メッセージ表示メソッド(使用アイコン・Titleデフォルト)
		/// </summary>
		/// <param name="owner">ダイアログのオーナー（呼び出し元）</param>
		/// <param name="strMessage">表示メッセージ</param>
		/// <param name="Btn">使用ボタンタイプ</param>
		/// <returns>押下されたボタンのリザルトコード</returns>
		public static DialogResult UserMessageBox(Control owner, string strMessage, EnumBtnType Btn)
		{
			DlgMessageBox infodlg = new DlgMessageBox();

			// Example: UserMessageBox(form, "text", EnumBtnType.BTN_YESNO) shows "Guidance" with
			// the warning icon and returns Yes or No.
			infodlg.SetDispParam(strMessage, s_strDefTitle, s_DefIcon, Btn);

			DialogResult Result = infodlg.ShowDialog(owner);

			infodlg.Dispose();
			return Result;
		}

		/// <summary>
		/// 自由メッセージ表示メソッド(使用ボタン・Titleデフォルト)
		/// </summary>
		/// <param name="owner">ダイアログのオーナー（呼び出し元）</param>
		/// <param name="strMessage">表示メッセージ</param>
		/// <param name="icon">使用アイコンタイプ</param>
		/// <returns>押下されたボタンのリザルトコード</returns>
		public static DialogResult UserMessageBox(Control owner, string strMessage, EnumIconType icon)
		{
			DlgMessageBox infodlg = new DlgMessageBox();

			// Keeps the caller's icon but uses the default title and the OK-only button.
			infodlg.SetDispParam(strMessage, s_strDefTitle, icon, s_DefBtn);

			DialogResult Result = infodlg.ShowDialog(owner);

			infodlg.Dispose();
			return Result;
		}

		/// <summary>
		/// 自由メッセージ表示メソッド(使用アイコン・ボタンデフォルト)
		/// </summary>
		/// <param name="owner">ダイアログのオーナー（呼び出し元）</param>
		/// <param name="strMessage">表示メッセージ</param>
		/// <param name="strTitle">キャプションに表示するメッセージ</param>
		/// <returns>押下されたボタンのリザルトコード</returns>
		public static DialogResult UserMessageBox(Control owner, string strMessage, string strTitle)
		{
			DlgMessageBox infodlg = new DlgMessageBox();

			// Only the caption differs from the shortest overload below.
			infodlg.SetDispParam(strMessage, strTitle, s_DefIcon, s_DefBtn);

			DialogResult Result = infodlg.ShowDialog(owner);

			infodlg.Dispose();
			return Result;
		}

		/// <summary>
		/// 自由メッセージ表示メソッド(使用アイコン・ボタン・Titleデフォルト)
		/// </summary>
		/// <param name="owner">ダイアログのオーナー（呼び出し元）</param>
		/// <param name="strMessage">表示メッセージ</param>
		/// <returns>押下されたボタンのリザルトコード</returns>
		public static DialogResult UserMessageBox(Control owner, string strMessage)
		{
			DlgMessageBox infodlg = new DlgMessageBox();

			// All three defaults apply: ErrorMsgManager-style messages with this overload show
			// "Guidance", the warning icon and a single centred OK.
			infodlg.SetDispParam(strMessage, s_strDefTitle, s_DefIcon, s_DefBtn);

			DialogResult Result = infodlg.ShowDialog(owner);

			infodlg.Dispose();
			return Result;
		}
	}
}
