/*
 * Maps ErrorCode values to localized message strings from the resource class, and can show a
 * message in the shared message dialog. CreateHashtable fills one static Hashtable, which
 * GetErrorMsg and ShowErrMessageBox only read. Until CreateHashtable has run, both methods treat
 * every code as unknown: GetErrorMsg returns an empty string and ShowErrMessageBox shows nothing.
 * Calling CreateHashtable again rewrites the same keys.
 */
using System;
using System.Collections;
using System.Resources;

namespace ArbMain
{
	/// <summary>
	/// エラーメッセージの統括クラス
	/// </summary>
	public class ErrorMsgManager 
	{
		/// <summary>
		/// Keys are boxed ErrorCode values and values are strings. The table is static, so every
		/// caller shares it.
		/// </summary>
		static Hashtable ht = new Hashtable();

		///<summary>
		///ハッシュテーブルの作成 
		///</summary>
		/// <returns>なし</returns>
		public static void CreateHashtable()
		{
			// Indexer assignment adds or replaces an entry, so calling this method again
			// overwrites keys instead of throwing as Hashtable.Add would on a duplicate.
			ht[ErrorCode.MemoryAllocFailer] =
				CS_WF198x.src._31.Dlg_ArbEdit.DlgArbMain.DlgArbMain_Res.ArbErrMsg_MemoryAllocFailer;
			ht[ErrorCode.FileReadFailer] =
				CS_WF198x.src._31.Dlg_ArbEdit.DlgArbMain.DlgArbMain_Res.ArbErrMsg_FileReadFailer;
			ht[ErrorCode.FileWriteFailer] =
				CS_WF198x.src._31.Dlg_ArbEdit.DlgArbMain.DlgArbMain_Res.ArbErrMsg_FileWriteFailer;
			ht[ErrorCode.CplipBoardErr] =
				CS_WF198x.src._31.Dlg_ArbEdit.DlgArbMain.DlgArbMain_Res.ArbErrMsg_CplipBoardErr;
			ht[ErrorCode.NoPluginDll] =
				CS_WF198x.src._31.Dlg_ArbEdit.DlgArbMain.DlgArbMain_Res.ArbErrMsg_NoPluginDll;
			ht[ErrorCode.WrongFileFormat] =
				CS_WF198x.src._31.Dlg_ArbEdit.DlgArbMain.DlgArbMain_Res.ArbErrMsg_WrongFileFormat;
			ht[ErrorCode.WaveType] =
				CS_WF198x.src._31.Dlg_ArbEdit.DlgArbMain.DlgArbMain_Res.ArbErrMsg_WaveType;
			ht[ErrorCode.WaveSize] =
				CS_WF198x.src._31.Dlg_ArbEdit.DlgArbMain.DlgArbMain_Res.ArbErrMsg_WaveSize;

			// From here on, the texts come from the resource entries prefixed SplErrMsg_ and
			// CrtErrMsg_ rather than ArbErrMsg_.
			ht[ErrorCode.NoSplinePoint] =
				CS_WF198x.src._31.Dlg_ArbEdit.DlgArbMain.DlgArbMain_Res.SplErrMsg_NoSplinePoint;
			ht[ErrorCode.SplineSameLR] =
				CS_WF198x.src._31.Dlg_ArbEdit.DlgArbMain.DlgArbMain_Res.SplErrMsg_SplineSameLR;
			ht[ErrorCode.SplinePointOver] =
				CS_WF198x.src._31.Dlg_ArbEdit.DlgArbMain.DlgArbMain_Res.SplErrMsg_SplinePointOver;
			ht[ErrorCode.WrongConst] =
				CS_WF198x.src._31.Dlg_ArbEdit.DlgArbMain.DlgArbMain_Res.CrtErrMsg_WrongConst;
			ht[ErrorCode.EvalNumErr] =
				CS_WF198x.src._31.Dlg_ArbEdit.DlgArbMain.DlgArbMain_Res.CrtErrMsg_EvalNumErr;
			ht[ErrorCode.EvalFuncParenthErr] =
				CS_WF198x.src._31.Dlg_ArbEdit.DlgArbMain.DlgArbMain_Res.CrtErrMsg_EvalFuncParenthErr;
			ht[ErrorCode.EvalParenthErr] =
				CS_WF198x.src._31.Dlg_ArbEdit.DlgArbMain.DlgArbMain_Res.CrtErrMsg_EvalParenthErr;
			ht[ErrorCode.EvalFuncArgErr] =
				CS_WF198x.src._31.Dlg_ArbEdit.DlgArbMain.DlgArbMain_Res.CrtErrMsg_EvalFuncArgErr;
			ht[ErrorCode.EvalDivByZero] =
				CS_WF198x.src._31.Dlg_ArbEdit.DlgArbMain.DlgArbMain_Res.CrtErrMsg_EvalDivByZero;
			ht[ErrorCode.EvalNotEnoughBuf] =
				CS_WF198x.src._31.Dlg_ArbEdit.DlgArbMain.DlgArbMain_Res.CrtErrMsg_EvalNotEnoughBuf;
			ht[ErrorCode.EvalNotECode] =
				CS_WF198x.src._31.Dlg_ArbEdit.DlgArbMain.DlgArbMain_Res.CrtErrMsg_EvalNotECode;
			ht[ErrorCode.EvalStackOver] =
				CS_WF198x.src._31.Dlg_ArbEdit.DlgArbMain.DlgArbMain_Res.CrtErrMsg_EvalStackOver;
			// EvalUnknownECode is given the CrtErrMsg_EvalNumErr text, so the user sees the same
			// message for both codes.
			ht[ErrorCode.EvalUnknownECode] =
				CS_WF198x.src._31.Dlg_ArbEdit.DlgArbMain.DlgArbMain_Res.CrtErrMsg_EvalNumErr;
			ht[ErrorCode.NoEnableData] =
				CS_WF198x.src._31.Dlg_ArbEdit.DlgArbMain.DlgArbMain_Res.CrtErrMsg_NoEnableData;
		}

		/// <summary>
		/// エラーメッセージの取得
		/// </summary>
		/// <param name="Code">ErrorCode</param>
		/// <returns>エラーメッセージテキスト</returns>
		public static string GetErrorMsg(ErrorCode Code)
		{
			// Contains tests the keys. An unregistered code yields an empty string rather than
			// null, so callers can use the result without a null check.
			if(!ht.Contains(Code)) 
			{
				return "";
			}

			return (string) ht[Code];
		}


		/// <summary>
		/// エラーメッセージの表示
		/// </summary>
		/// <param name="Code">ErrorCode</param>
		/// <returns>なし</returns>
		public static void ShowErrMessageBox(ErrorCode Code)
		{
			// An unknown code shows nothing, and the method has no return value, so the caller
			// cannot tell whether a message appeared.
			if(!ht.Contains(Code)) 
			{
				return;
			}
			// Passes a null owner and OK only. The UserMessage overload supplies its default title
			// "Guidance" and the warning icon.
			Utility.UserMessage.UserMessageBox(null, (string) ht[Code], Utility.EnumBtnType.BTN_OKONLY);
		}
	}
}
