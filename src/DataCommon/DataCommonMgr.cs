/*
 * Holds the program's shared settings, its command table and the instrument's status, and builds
 * the byte stream that sends an arbitrary waveform to the instrument. Initialize must run first:
 * it stores the parent form and loads the per-user XML settings from AppDataDir. Exit writes those
 * settings back. The command table is loaded separately through LoadTableFile. Nearly every
 * accessor locks the instance, and setters that change a status value post one EnumDataCmnNoticeID
 * to the form through BeginInvoke. The helper classes at the end turn enum members into display
 * text, using either a CustomDisplayNameAttribute or a '|'-separated resource string found by the
 * enum's type name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Runtime.CompilerServices;

namespace DataCommon
{
	/// <summary>
	/// データ共通管理クラス
	/// システムで使われるデータメンバを管理する
	/// </summary>
	public class DataCommonMgr
	{
		//--------------------------------------------------------------//
		// 外部定数宣言
		//--------------------------------------------------------------//
		private const string CMN_SETTING_FILE = "\\DataCmnSetting.xml";

		//--------------------------------------------------------------//
		// 外部メンバ変数の宣言
		//--------------------------------------------------------------//
		// ログ管理
		protected Logging.LogMgr m_Logging = new Logging.LogMgr();
		// テーブルファイル設定
		protected tagDataSetting m_Setting = new tagDataSetting();
		// テーブル
		protected tagDataTable m_Table = new tagDataTable();

		// 任波用
		// アドレス
		protected int m_nArbAdrr = 1;
		// 送信形式
		protected EnumArbTransferType m_ArbTransferType;
		// 送信コマンド
		protected string m_ArbSendCommand = "";
		// サイズ
		protected int m_nArbSize = 32767;
		// 名前
		protected string m_strArbName = "                    ";
		// 生成データ
		protected List<byte> m_ArbSendData = new List<byte>();


		//--------------------------------------------------------------//
		// 制御系情報管理
		// 制御型（通常／任意波／シーケンス）
		protected EnumControlType m_ControlType;

		// シーケンス実行形態（EDIT／RUN）
		protected EnumRunStatus m_enumRunState = EnumRunStatus.Edit;
		// ステータス情報
		protected uint m_dwWarnStatus;
		// プロテクト情報
		protected uint m_dwOvldStatus;
		// 動作情報
		protected uint m_dwOpeStatus;
		// 熱異常
		protected uint m_dwOverHeat;
		// 出力情報
		protected bool m_bOutpState;
		/// <summary>
		/// Output flags for channels 2 to 4; each setter posts its own notice ID, and all of them
		/// are reset to false when ComState goes Offline.
		/// </summary>
		protected bool m_bOutpStateCH2;
		protected bool m_bOutpStateCH3;
		protected bool m_bOutpStateCH4;
		// 電流レンジ
		protected string m_dwRangeCH1 = "";
		protected string m_dwRangeCH2 = "";
		protected string m_dwRangeCH3 = "";
		protected string m_dwRangeCH4 = "";
		protected uint m_dwRangeAutoCH1;
		protected uint m_dwRangeAutoCH2;
		protected uint m_dwRangeAutoCH3;
		protected uint m_dwRangeAutoCH4;
		// 通信状態
		protected EnumComState m_ComState;

		// 通信文字コードの管理
		private System.Text.Encoding m_Enc = System.Text.Encoding.ASCII;
		// オンラインシリアル番号
		protected string m_OnlineSerialNo = "";

		/// <summary>
		/// Stays null until Initialize runs; the notifying setters use it as the BeginInvoke target
		/// and ApplicatinEnd closes it.
		/// </summary>
		private Form m_frmParent;
		/// <summary>
		/// Called on the form's thread with one EnumDataCmnNoticeID argument whenever a notifying
		/// setter or SetCommInfo changes a value.
		/// </summary>
		public ChangeCmnDataHdr m_ChangeDataHdr;
		/// <summary>
		/// Called on the form's thread with the length and format passed to UpdateWaveform.
		/// </summary>
		public RecieveWaveformHdr m_RecieveWaveformHdr;

		//---------------------------------------------------------------------------------//
		// コンストラクタ
		//---------------------------------------------------------------------------------//
		public DataCommonMgr()
		{
		}

		//---------------------------------------------------------------------------------//
		// 初期化
		//---------------------------------------------------------------------------------//
		public void Initialize(Form frm)
		{
			// The form is stored before anything else, because every later BeginInvoke posts to
			// it.
			this.m_frmParent = frm;
			// Logging管理初期化	
			m_Logging.InitMgr();
			// 設定情報読み込み
			LoadSettingFile(string.Format("{0}{1}", this.AppDataDir, CMN_SETTING_FILE));
		}

		//---------------------------------------------------------------------------------//
		// 終了処理
		//---------------------------------------------------------------------------------//
		public void Exit()
		{
			// ファイル保存
			SaveSettingFile(string.Format("{0}{1}", this.AppDataDir, CMN_SETTING_FILE));
			m_Logging.ExitMgr();
		}

		//---------------------------------------------------------------------------------//
		// アプリケーション強制終了
		//---------------------------------------------------------------------------------//
		public void ApplicatinEnd()
		{
			// Before Initialize has run there is no form, so this does nothing.
			if (m_frmParent != null)
			{
				m_frmParent.Close();
			}
		}

		//---------------------------------------------------------------------------------//
		// メインフレーム取得
		//---------------------------------------------------------------------------------//
		public Form MainFrame
		{
			get
			{
				return m_frmParent;
			}
		}

		//---------------------------------------------------------------------------------//
		// ログ情報追加
		//---------------------------------------------------------------------------------//
		public void AddLogOpeEvent(string format, params object[] args)
		{
			// AddLogOpeEvent, AddLogCommEvent and AddLogAplEvent differ only in the log type they
			// pass to AddLogMsg.
			AddLogMsg(Logging.EnumLogType.Ope, format, args);
		}

		public void AddLogCommEvent(string format, params object[] args)
		{
			AddLogMsg(Logging.EnumLogType.Comm, format, args);
		}

		public void AddLogAplEvent(string format, params object[] args)
		{
			AddLogMsg(Logging.EnumLogType.Application, format, args);
		}

		//---------------------------------------------------------------------------------//
		// ログ情報設定
		//---------------------------------------------------------------------------------//
		private void AddLogMsg(Logging.EnumLogType logtype, string format, params object[] args)
		{
			// The lock is on the logger object, not on this instance, so logging does not wait on
			// the status and setting locks.
			lock (m_Logging)
			{
				try
				{
					m_Logging.AddLogMsg(logtype, string.Format(format, args));
				}
				catch (Exception err)
				{
					// A bad format such as "{1}" with one argument throws FormatException, and the
					// fallback logs the raw format string and the error text to the Application
					// log.
					m_Logging.AddLogMsg(Logging.EnumLogType.Application, string.Format("AddLogMsg(...) Error! format={0}(Err={1})", format, err.Message));
				}
			}
		}

		//---------------------------------------------------------------------------------//
		// 設定情報読み込み
		//---------------------------------------------------------------------------------//
		public bool LoadSettingFile(string strFilePath)
		{
			tagDataSetting objSetting;
			// If the loader returns null or CheckValidate fails, m_Setting keeps its current value
			// (the defaults on a first run) and the method returns false.
			objSetting = (tagDataSetting)Utility.Tool.LoadXmlEx(strFilePath, typeof(tagDataSetting));
			if (objSetting == null)
			{
				return false;
			}

			if (!(objSetting.CheckValidate()))
			{
				return false;
			}

			m_Setting = objSetting;
			return true;
		}

		//---------------------------------------------------------------------------------//
		// 設定情報保存
		//---------------------------------------------------------------------------------//
		public bool SaveSettingFile(string strFilePath)
		{
			// 機種に対応するテーブル情報を取得
			switch (m_Setting.model)
			{
				// The pid is always rewritten from the model before a save, so the file only ever
				// holds one of two fixed strings; unknown models get the WF1983 string.
				case EnumModel.WF1983:
					m_Setting.pid = "0x0074";
					break;
				case EnumModel.WF1984:
					m_Setting.pid = "0x0075";
					break;
				default:
					m_Setting.pid = "0x0074";
					break;
			}

			// ファイル保存
			if (!(Utility.Tool.SaveXmlEx(strFilePath, m_Setting, 4)))
			{
				return false;
			}

			return true;
		}

		//---------------------------------------------------------------------------------//
		// 設定情報削除
		//---------------------------------------------------------------------------------//
		public bool DeleteSettingFile(string strFilePath)
		{
			try
			{
				// File.Delete does not throw for a missing file, so a missing file still returns
				// true; only errors such as access denial return false.
				System.IO.File.Delete(strFilePath);
			}
			catch
			{
				// 無視
				return false;
			}
			return true;
		}
		//---------------------------------------------------------------------------------//
		// 工場出荷時情報読み込み
		//---------------------------------------------------------------------------------//
		public bool LoadTableFile(string strFilePath)
		{
			tagDataTable objTable;
			// Works like LoadSettingFile: on a null or invalid result m_Table keeps its previous
			// contents.
			objTable = (tagDataTable)Utility.Tool.LoadXmlEx(strFilePath, typeof(tagDataTable));
			if (objTable == null)
			{
				return false;
			}

			if (!(objTable.CheckValidate()))
			{
				return false;
			}

			m_Table = objTable;
			return true;
		}

		//---------------------------------------------------------------------------------//
		// 工場出荷時情報保存
		//---------------------------------------------------------------------------------//
		public bool SaveTableFile(string strFilePath)
		{
			// ファイル保存
			if (!(Utility.Tool.SaveXmlEx(strFilePath, m_Table, 4)))
			{
				return false;
			}

			return true;
		}

		//---------------------------------------------------------------------------------//
		// 工場出荷時情報削除
		//---------------------------------------------------------------------------------//
		public bool DeleteTableFile(string strFilePath)
		{
			try
			{
				// Works like DeleteSettingFile: only an exception makes it return false.
				System.IO.File.Delete(strFilePath);
			}
			catch
			{
				// 無視
				return false;
			}
			return true;
		}

		//---------------------------------------------------------------------------------//
		// モデル取得
		//---------------------------------------------------------------------------------//
		public EnumModel Model
		{
			get
			{
				// The getters take the same lock as SetCommInfo, so a read never lands in the
				// middle of that method's group of assignments.
				lock (this)
				{
					return m_Setting.model;
				}
			}
		}

		//---------------------------------------------------------------------------------//
		// 変更前に使用していたモデル取得
		//---------------------------------------------------------------------------------//
		public EnumModel BeforeModel
		{
			get
			{
				lock (this)
				{
					return m_Setting.beforemodel;
				}
			}
		}

		//---------------------------------------------------------------------------------//
		// リモート通信ＩＦ取得
		//---------------------------------------------------------------------------------//
		public EnumRemoteCtrlIF RemoteCtrlIF
		{
			get
			{
				lock (this)
				{
					return m_Setting.remoteif;
				}
			}
		}

		//---------------------------------------------------------------------------------//
		// シリアル番号取得
		//---------------------------------------------------------------------------------//
		public string SerialNo
		{
			get
			{
				lock (this)
				{
					return m_Setting.serialno;
				}
			}
		}

		//---------------------------------------------------------------------------------//
		// ベンダー情報取得
		//---------------------------------------------------------------------------------//
		public string VenderID
		{
			get
			{
				lock (this)
				{
					return m_Setting.vid;
				}
			}
		}

		//---------------------------------------------------------------------------------//
		// 機種情報取得
		//---------------------------------------------------------------------------------//
		public string ProductID
		{
			get
			{
				lock (this)
				{
					return m_Setting.pid;
				}
			}
		}

		//---------------------------------------------------------------------------------//
		// ユーザ設定ディレクトリ名
		//---------------------------------------------------------------------------------//
		public string AppDataDir
		{
			get
			{
				// アプリケーションディレクトリ作成
				string strPath = "{0}\\QualaRa\\WF\\WF198x\\Control Software for WF198x Series";
				// The base is the per-user ApplicationData folder plus a fixed subpath, with no
				// trailing separator; that is why CMN_SETTING_FILE starts with a backslash.
				string strPath2 = string.Format(strPath, System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
				// The folder is created on demand, so the load and save calls can use the path
				// right away.
				if (!System.IO.Directory.Exists(strPath2))
				{
					Directory.CreateDirectory(strPath2);
				}
				return string.Format(strPath, System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
			}
		}
		//---------------------------------------------------------------------------------//
		// 通信情報設定
		//---------------------------------------------------------------------------------//
		public void SetCommInfo(EnumModel model, string vid,  string pid , EnumRemoteCtrlIF rmtif, string ipaddress, string serialno)
		{
			lock (this)
			{
				// 変更がなければ飛ばす
				if (model == m_Setting.model && rmtif == m_Setting.remoteif && ipaddress == m_Setting.ipaddress && serialno == m_Setting.serialno)
				{
					return;
				}

				// 変更
				m_Setting.beforemodel = m_Setting.model;
				m_Setting.model = model;
				m_Setting.remoteif = rmtif;
				m_Setting.ipaddress = ipaddress;
				m_Setting.serialno = serialno;
				m_Setting.vid = vid;
				m_Setting.pid = pid;

				// デリゲート呼び出し
				if (m_ChangeDataHdr != null)
				{
					// A handler must not be attached before Initialize, because m_frmParent is the
					// BeginInvoke target.
					m_frmParent.BeginInvoke(m_ChangeDataHdr, new object[] { EnumDataCmnNoticeID.SysSetting });
				}
			}
		}

		//---------------------------------------------------------------------------------//
		// 通信情報取得
		//---------------------------------------------------------------------------------//
		public void GetComInfo(ref CommInfo ci)
		{
			lock (this)
			{
				// テーブルにデータがなければ飛ばす
				if (!m_Table.ModelList.ContainsKey(m_Setting.model))
				{
					return;
				}

				// シリアル番号が16桁より長い場合はリターン
				if (m_Setting.serialno.Length > 16)
				{
					return;
				}

				// The result is the table entry for the current model, with the interface, IP
				// address and serial number from the settings laid over it.
				ci = m_Table.ModelList[m_Setting.model];
				ci.rmtif = m_Setting.remoteif;
				ci.ipaddress = m_Setting.ipaddress;
				ci.serialno = m_Setting.serialno;
			}
		}

		//---------------------------------------------------------------------------------//
		// モデル情報取得
		// 指定したモデルのベンダー情報、プロダクト情報を取得する
		//---------------------------------------------------------------------------------//
		public void GetModelInfo(EnumModel model, ref EnumVenderID vid, ref EnumProductID pid)
		{
			// Unlike GetComInfo, this neither locks nor checks ContainsKey, so the model must
			// already be in the table.
			vid = m_Table.ModelList[model].vid;
			pid = m_Table.ModelList[model].pid;
		}

		//---------------------------------------------------------------------------------//
		// リモート通信タイプ情報取得
		//---------------------------------------------------------------------------------//
		public void GetComTypeList(EnumModel model_name, ref List<EnumRemoteCtrlIF> list)
		{
			lock (this)
			{
				list.Clear();
				// model_name is ignored: the list is cleared and always gets exactly the enum
				// values 0 and 1.
				for (int i = 0; i < 2; i++)
				{
					list.Add((EnumRemoteCtrlIF)i);
				}
			}
		}

		//---------------------------------------------------------------------------------//
		// 共通コマンド
		//---------------------------------------------------------------------------------//
		public string GetCommonCmd(EnumCmnCmdType type)
		{
			// An index outside CmnCmd gives an empty string instead of an exception.
			if ((int)type < 0 || (int)type >= m_Table.CmnCmd.Length)
			{
				return "";
			}

			return m_Table.CmnCmd[(int)type];
		}

		//---------------------------------------------------------------------------------//
		// 制御型
		//---------------------------------------------------------------------------------//

		// 共通要素のアクセスメソッド
		// 任波用
		// アドレス
		public int ArbAddress
		{
			get{lock(this){ return m_nArbAdrr; }}
			set{lock(this){ m_nArbAdrr = value; }}
		}
		// 送信方式
		public EnumArbTransferType ArbTransferType
		{
			get { lock (this) { return m_ArbTransferType; } }
			set { lock (this) { m_ArbTransferType = value; } }
		}
		// サイズ
		public int ArbSize
		{
			get{lock(this){ return m_nArbSize; }}
			set{lock(this){ m_nArbSize = value; }}
		}
		// 名前
		public string ArbName
		{
			get{lock(this){ return m_strArbName; }}
			set{lock(this){ m_strArbName = value; }}
		}

		// 送信用データ生成
		public void CreateArbSetCommand(byte[] byArbData)
		{
			lock (this)
			{
				// The ARRAY format sends 2 bytes per point; the other format sends 6 bytes per
				// point.
				if(EnumArbTransferType.ARRAY == m_ArbTransferType)
				{
					int i;
					// 送信サイズ
				    int nTransferSize = (m_nArbSize * 2 )+ 8;
					// 送信サイズの桁数と文字列
					string strTransferSize = nTransferSize.ToString();
					int nTransferSizeLen = strTransferSize.Length;
					// The length is prefixed with its own digit count. For example, the default
					// size 32767 gives 32767*2+8 = 65542, which is written as "565542".
					strTransferSize = strTransferSize.Insert(0,nTransferSizeLen.ToString());
					// 形式の設定
					string strCmd = string.Format(m_Table.CmnCmd[(int)EnumCmnCmdType.ArbSet],m_nArbAdrr, m_strArbName, strTransferSize);
					// The command text is ASCII-encoded (m_Enc) before it goes into the byte list.
					byte[] byCmd = m_Enc.GetBytes(strCmd);

					// Each call replaces any previously built stream.
					m_ArbSendData.Clear();
					// コマンド
					for (i = 0; i < byCmd.Length; i++)
					{
						m_ArbSendData.Add(byCmd[i]);
					}
					// Four zero bytes plus the four size bytes make the 8-byte header counted in
					// the "+ 8" above.
					for (i = 0; i < 4; i++)
					{ 
						m_ArbSendData.Add(0);
					}
					// データサイズ
					for (i = 3; i >= 0; i--)
					{
						// The point count is written most significant byte first: 32767 becomes 00
						// 00 7F FF.
						m_ArbSendData.Add((byte)((m_nArbSize >> (i*8)) & 0x00ff));
					}
					// データ
					for (i = 0; i < m_nArbSize; i++)
					{
						// byArbData must hold at least 2*m_nArbSize bytes, or the loop throws
						// IndexOutOfRangeException.
						m_ArbSendData.Add(byArbData[i * 2]);
						m_ArbSendData.Add(byArbData[i * 2 + 1]);
					}
				}
				else
				{
					int i;
					// 送信サイズ
				    int nTransferSize = (m_nArbSize * 6 )+ 8;
					// 送信サイズの桁数と文字列
					string strTransferSize = nTransferSize.ToString();
					int nTransferSizeLen = strTransferSize.Length;
					// Same length encoding as above: 32767*6+8 = 196610, written as "6196610".
					strTransferSize = strTransferSize.Insert(0,nTransferSizeLen.ToString());
					// 形式の設定
					string strCmd = string.Format(m_Table.CmnCmd[(int)EnumCmnCmdType.ArbSet],m_nArbAdrr, m_strArbName, strTransferSize);
					byte[] byCmd = m_Enc.GetBytes(strCmd);

					m_ArbSendData.Clear();
					// コマンド
					for (i = 0; i < byCmd.Length; i++)
					{
						m_ArbSendData.Add(byCmd[i]);
					}
					for (i = 0; i < 3; i++)
					{ 
						m_ArbSendData.Add(0);
					}
					// This header differs from the ARRAY one only in its fourth byte, which is 1
					// here instead of 0.
					m_ArbSendData.Add(1);
					// データサイズ
					for (i = 3; i >= 0; i--)
					{
						m_ArbSendData.Add((byte)((m_nArbSize >> (i*8)) & 0x00ff));
					}
					// データ
					for (i = 0; i < m_nArbSize; i++)
					{
						// byArbData must hold at least 6*m_nArbSize bytes.
						m_ArbSendData.Add(byArbData[i * 6 ]);
						m_ArbSendData.Add(byArbData[i * 6 +1]);
						m_ArbSendData.Add(byArbData[i * 6 +2]);
						m_ArbSendData.Add(byArbData[i * 6 +3]);
						m_ArbSendData.Add(byArbData[i * 6 +4]);
						m_ArbSendData.Add(byArbData[i * 6 +5]);
					}
				}
			}
		}
		// 送信用データ取得
		public bool GetArbSetCmdAndData(out byte[] byData)
		{
			lock (this)
			{
				// The list stays empty until CreateArbSetCommand has run, so callers get false and
				// null before that.
				if (m_ArbSendData.Count <= 0)
				{
					byData = null;
					return false;
				}

				// The caller gets a new array, so later changes to m_ArbSendData do not reach it.
				byData = new byte[m_ArbSendData.Count];
				for (int i = 0; i < m_ArbSendData.Count; i++)
				{
			        byData[i] = m_ArbSendData[i];
				}
				return true;
			}
		}


		// 受信用データ格納
		public void SetArbRecvData(byte[] byData , bool IsArray)
		{
			// Writes to work.txt in the current working directory in Shift-JIS, replacing any
			// earlier contents.
			StreamWriter sw = new StreamWriter( "work.txt", false, System.Text.Encoding.GetEncoding("shift-jis"));	//テキストファイル書き込み用
			try
			{
				// 通常タイプはintでそのまま書き込む
				if(IsArray)
				{
					// short型に変換
					byte[] l_byte = new byte[2];
					// Each byte pair is swapped before BitConverter, so on a little-endian machine
					// it reads as big-endian. For example, 01 02 becomes 258. The array length
					// must be even.
					for (int i = 0; i < byData.Length ; i+=2)
					{ 
						l_byte[0] = byData[i+1];
						l_byte[1] = byData[i+0];
						sw.WriteLine( BitConverter.ToInt16(l_byte, 0 ).ToString());
					}

				}
				else
				{
					// 任意タイプはintにして，時間と合わせて書き込む
					for (int i = 0; i < byData.Length; i += 6)
					{
						// uint型とshort型に変換
						byte[] l_byte = new byte[4];
						byte[] i_byte = new byte[2];
						// Each 6-byte record becomes an unsigned 32-bit value and a signed 16-bit
						// value, both big-endian, written as "value,value". The array length must
						// be a multiple of 6.
						l_byte[0] = byData[i + 3];
						l_byte[1] = byData[i + 2];
						l_byte[2] = byData[i + 1];
						l_byte[3] = byData[i + 0];
						i_byte[0] = byData[i + 5];
						i_byte[1] = byData[i + 4];
						sw.WriteLine(BitConverter.ToUInt32(l_byte, 0).ToString() + "," + BitConverter.ToInt16(i_byte, 0).ToString());
					}
				}
			}
			finally
			{
				if(sw != null)		sw.Dispose();
			}

		}


		
		// クリアコマンド取得
		public string GetArbClearCommand()
		{
			lock (this)
			{
				// The clear command is followed directly by the address, with no separator; with
				// the default address 1, the text ends in "1".
				return string.Format("{0}{1}", m_Table.CmnCmd[(int)EnumCmnCmdType.ArbClear], m_nArbAdrr);
			}
		}

		// 波形受信通知
		public void UpdateWaveform(int length, int format)
		{
			lock (this)
			{ 
				// This runs asynchronously on the UI thread, so the handler may run after the lock
				// has been released. With no editor open there is no handler.
				if (m_RecieveWaveformHdr != null)
					m_frmParent.BeginInvoke(m_RecieveWaveformHdr,length,format);
			}
		}

		//---------------------------------------------------------------------------------//
		// 制御系管理
		//---------------------------------------------------------------------------------//

		// 制御型
		public EnumControlType ControlType
		{
			get
			{
				lock (this) { return m_ControlType; }
			}
			set
			{
				lock (this)
				{
					// The handler is notified only when the value actually changes; setting the
					// same value again posts nothing.
					if (m_ControlType != value)
					{
						m_ControlType = value;

						// デリゲート呼び出し
						if (m_ChangeDataHdr != null)
						{
							m_frmParent.BeginInvoke(m_ChangeDataHdr, new object[] { EnumDataCmnNoticeID.CtrlType });
						}
					}
				}
			}
		}

		// ステータス情報
		public uint WarnStatus
		{
			get
			{
				lock (this) { return m_dwWarnStatus; }
			}
			set
			{
				lock (this)
				{
					if (m_dwWarnStatus != value)
					{
						m_dwWarnStatus = value;

						// デリゲート呼び出し
						if (m_ChangeDataHdr != null)
						{
							m_frmParent.BeginInvoke(m_ChangeDataHdr, new object[] { EnumDataCmnNoticeID.WarnState });
						}
					}
				}
			}
		}
		// ステータス情報
		public uint OvldStatus
		{
			get
			{
				lock (this) { return m_dwOvldStatus; }
			}
			set
			{
				lock (this)
				{
					if (m_dwOvldStatus != value)
					{
						m_dwOvldStatus = value;

						// デリゲート呼び出し
						if (m_ChangeDataHdr != null)
						{
							// OvldStatus posts the same WarnState ID as WarnStatus, so the handler
							// cannot tell from the ID which value changed.
							m_frmParent.BeginInvoke(m_ChangeDataHdr, new object[] { EnumDataCmnNoticeID.WarnState });
						}
					}
				}
			}
		}
		// 熱異常
		public uint OverHeat
		{
			get
			{
				lock (this) { return m_dwOverHeat; }
			}
			set
			{
				lock (this)
				{
					if (m_dwOverHeat != value)
					{
						m_dwOverHeat = value;

						// デリゲート呼び出し
						if (m_ChangeDataHdr != null)
						{
							// OverHeat also posts WarnState.
							m_frmParent.BeginInvoke(m_ChangeDataHdr, new object[] { EnumDataCmnNoticeID.WarnState });
						}
					}
				}
			}
		}
		// 動作情報
		public uint OpeStatus
		{
			get
			{
				lock (this) { return m_dwOpeStatus; }
			}
			set
			{
				lock (this)
				{
					if (m_dwOpeStatus != value)
					{
						m_dwOpeStatus = value;

						// デリゲート呼び出し
						if (m_ChangeDataHdr != null)
						{
							m_frmParent.BeginInvoke(m_ChangeDataHdr, new object[] { EnumDataCmnNoticeID.OpeState });
						}
					}
				}
			}
		}

		// シーケンス実行形態（EDIT／RUN）
		public EnumRunStatus RunStatus
		{
			get
			{
				lock (this) { return m_enumRunState; }
			}
			set
			{
				lock (this)
				{
					if (m_enumRunState != value)
					{
						m_enumRunState = value;

						// デリゲート呼び出し
						if (m_ChangeDataHdr != null)
						{
							m_frmParent.BeginInvoke(m_ChangeDataHdr, new object[] { EnumDataCmnNoticeID.RunState });
						}
					}
				}
			}
		}
		// 出力情報
		public bool OutpState
		{
			get
			{
				lock (this) { return m_bOutpState; }
			}
			set
			{
				lock (this)
				{
					if (m_bOutpState != value)
					{
						m_bOutpState = value;

						// デリゲート呼び出し
						if (m_ChangeDataHdr != null)
						{
							m_frmParent.BeginInvoke(m_ChangeDataHdr, new object[] { EnumDataCmnNoticeID.OutpState });
						}
					}
				}
			}
		}
		public bool OutpStateCH2
		{
			get
			{
				lock (this) { return m_bOutpStateCH2; }
			}
			set
			{
				lock (this)
				{
					if (m_bOutpStateCH2 != value)
					{
						m_bOutpStateCH2 = value;

						// デリゲート呼び出し
						if (m_ChangeDataHdr != null)
						{
							m_frmParent.BeginInvoke(m_ChangeDataHdr, new object[] { EnumDataCmnNoticeID.OutpStateCH2 });
						}
					}
				}
			}
		}
		public bool OutpStateCH3
		{
			get
			{
				lock (this) { return m_bOutpStateCH3; }
			}
			set
			{
				lock (this)
				{
					if (m_bOutpStateCH3 != value)
					{
						m_bOutpStateCH3 = value;

						// デリゲート呼び出し
						if (m_ChangeDataHdr != null)
						{
							m_frmParent.BeginInvoke(m_ChangeDataHdr, new object[] { EnumDataCmnNoticeID.OutpStateCH3 });
						}
					}
				}
			}
		}
		public bool OutpStateCH4
		{
			get
			{
				lock (this) { return m_bOutpStateCH4; }
			}
			set
			{
				lock (this)
				{
					if (m_bOutpStateCH4 != value)
					{
						m_bOutpStateCH4 = value;

						// デリゲート呼び出し
						if (m_ChangeDataHdr != null)
						{
							m_frmParent.BeginInvoke(m_ChangeDataHdr, new object[] { EnumDataCmnNoticeID.OutpStateCH4 });
						}
					}
				}
			}
		}

		// 通信状態
		public EnumComState ComState
		{
			get
			{
				lock (this) { return m_ComState; }
			}
			set
			{
				lock (this)
				{
					if (m_ComState != value)
					{
						m_ComState = value;
						// Going Offline clears the status words, the run state and all four output
						// flags through the fields. No notices are posted for them; only the
						// single ComState notice goes out.
						if (m_ComState == EnumComState.Offline)
						{
							m_dwWarnStatus = 0;
							m_dwOpeStatus = 0;
							m_dwOvldStatus = 0;
							m_dwOverHeat = 0;
							m_enumRunState = EnumRunStatus.Edit;
							m_bOutpState = false;
							m_bOutpStateCH2 = false;
							m_bOutpStateCH3 = false;
							m_bOutpStateCH4 = false;
						}
						// デリゲート呼び出し
						if (m_ChangeDataHdr != null)
						{
							m_frmParent.BeginInvoke(m_ChangeDataHdr, new object[] { EnumDataCmnNoticeID.ComState });
						}
					}
				}
			}
		}

		//---------------------------------------------------------------------------------//
		// テキスト情報取得
		//---------------------------------------------------------------------------------//
		public string GetCtrlStatusTxt(int no)
		{
			lock (this)
			{
				// Only the upper bound is checked, so no must be non-negative.
				if (no >= m_Table.StatusText.Length)
				{
					return "";
				}

				return m_Table.StatusText[no];
			}
		}

		//---------------------------------------------------------------------------------//
		// 状態判定(ステータス)
		//---------------------------------------------------------------------------------//
		public bool IsWarnStatus(byte bit)
		{
			lock (this)
			{
				// bit確認
				if (bit > 15)
				{
					return false;
				}

				// Only bit 0 is mapped here; every other bit number gives false whatever the
				// status word holds.
				if (bit == 0 && (m_dwWarnStatus & 0x00000001) != 0)
				{
					return true;
				}

				return false;
			}
		}

		//---------------------------------------------------------------------------------//
		// 状態判定(ステータス)
		//---------------------------------------------------------------------------------//
		public bool IsOvldStatus(byte bit)
		{
			lock (this)
			{
				// bit確認
				if (bit > 15)
				{
					return false;
				}

				// Only bits 0, 1, 10, 11 and 12 are mapped. For example, with 0x0402, bits 1 and
				// 10 give true and bit 2 gives false.
				if (bit == 0 && (m_dwOvldStatus & 0x00000001) != 0)
				{
					return true;
				}
				if (bit == 1 && (m_dwOvldStatus & 0x00000002) != 0)
				{
					return true;
				}

				if (bit == 10 && (m_dwOvldStatus & 0x00000400) != 0)
				{
					return true;
				}

				if (bit == 11 && (m_dwOvldStatus & 0x00000800) != 0)
				{
					return true;
				}

				if (bit == 12 && (m_dwOvldStatus & 0x00001000) != 0)
				{
					return true;
				}

				return false;
			}
		}

		//---------------------------------------------------------------------------------//
		// 状態判定(動作情報)
		//---------------------------------------------------------------------------------//
		public bool IsOpeStatus(EnumOpeStatusBit status)
		{
			lock (this)
			{
				// True if any bit of the mask is set; a combined mask such as Seq_Hold|Seq_Run
				// passes if either flag is on.
				if (((uint)m_dwOpeStatus & (uint)status) == 0)
				{
					return false;
				}

				return true;
			}
		}

		//---------------------------------------------------------------------------------//
		// 状態判定（過熱）
		//---------------------------------------------------------------------------------//
		public bool IsOverHeat(Int16 bit)
		{
			lock (this)
			{
				// bit確認
				if (bit > 15)
				{
					return false;
				}

				// Only bit 4 (0x10) is mapped; negative values and other bits give false.
				if (bit == 4 && (m_dwOverHeat & 0x00000010) != 0)
				{
					return true;
				}

				return false;
			}
		}
		//---------------------------------------------------------------------------------//
		// 操作可能判定
		//---------------------------------------------------------------------------------//
		public bool GetOperationEnable(EnumControlType ctrlType, EnumOperationType OpeType)
		{
			// 通常制御
			if (ctrlType == EnumControlType.Remote)
			{
				// Under remote control, Output is the only operation that returns true; branch and
				// anything else fall through to false.
				if (OpeType == EnumOperationType.Mode)
				{ // オンラインモード
					return false;
				}
				else if (OpeType == EnumOperationType.Output)
				{ // 出力
					return true;
				}
				else if (OpeType == EnumOperationType.Start)
				{ // 開始
					return false;
				}
				else if (OpeType == EnumOperationType.Stop)
				{ // 停止
					return false;
				}
				else if (OpeType == EnumOperationType.Hold)
				{ // ホールド
					return false;
				}
			}
			// シーケンス制御
			else if (ctrlType == EnumControlType.Sequence)
			{
				if (OpeType == EnumOperationType.Mode)
				{ // オンラインモード
					// ホールド中／実行中には出来ない
					if (IsOpeStatus(EnumOpeStatusBit.Seq_Hold | EnumOpeStatusBit.Seq_Run))
					{
						return false;
					}
					return true;
				}
				else if (OpeType == EnumOperationType.Output)
				{ // 出力
					return true;
				}
				else if (OpeType == EnumOperationType.Start)
				{ // 開始
					// EDIT中／実行中には出来ない
					if (RunStatus == EnumRunStatus.Edit || IsOpeStatus(EnumOpeStatusBit.Seq_Run))
					{
						return false;
					}
					return true;
				}
				else if (OpeType == EnumOperationType.Stop)
				{ // 停止
					// ホールド中／実行中だったら、動作停止させる
					return IsOpeStatus(EnumOpeStatusBit.Seq_Hold | EnumOpeStatusBit.Seq_Run);
				}
				else if (OpeType == EnumOperationType.Hold)
				{ // ホールド
					// 実行中だったらホールド出来る
					return IsOpeStatus(EnumOpeStatusBit.Seq_Run);
				}
				else if (OpeType == EnumOperationType.branch)
				{ // ブランチ
					// 実行中だったら実行出来る
					return IsOpeStatus(EnumOpeStatusBit.Seq_Run);
				}

			}
			// Control types other than Remote and Sequence, and unlisted operations, are not
			// allowed.
			return false;
		}

		// オンラインシリアル番号
		public string OnlineSerialNo
		{
			get
			{
				lock (this) { return m_OnlineSerialNo; }
			}
			set
			{
				lock (this)
				{
					// The serial number is only stored; unlike the status setters, no notice is
					// posted.
					if (m_OnlineSerialNo != value)
					{
						m_OnlineSerialNo = value;
					}
				}
			}
		}
		// リモート通信ＩＦ
		public EnumRemoteCtrlIF ComType
		{
			get
			{
				lock (this) { return m_Setting.remoteif; }
			}
			set
			{
				// These three setters write m_Setting directly. They post no notice and do not
				// update beforemodel, unlike SetCommInfo, but Exit still saves their values.
				lock (this) { m_Setting.remoteif = value; }
			}
		}
		// IPアドレス
		public string IPAddress
		{
			get
			{
				lock (this) { return m_Setting.ipaddress; }
			}
			set
			{
				lock (this) { m_Setting.ipaddress = value; }
			}
		}

		// シリアル番号
		public string ComSerialNo
		{
			get
			{
				lock (this) { return m_Setting.serialno; }
			}
			set
			{
				lock (this) { m_Setting.serialno = value; }
			}
		}

	}

	//----------------------------------------------------------//
	// その他
	//----------------------------------------------------------//
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
	class CustomDisplayNameAttribute : DisplayNameAttribute
	{
		// 列挙体要素変換属性
		public CustomDisplayNameAttribute(string DispplayName)
		{
			// Setting the base class's DisplayNameValue makes DisplayName return this text, which
			// EnumDisplayConverter and EnumTextMgr read.
			this.DisplayNameValue = DispplayName;
		} 
	}

	public class EnumDisplayConverter : EnumConverter
	{
		// 列挙体用変換クラス
        public EnumDisplayConverter(Type type)
			: base(type)
		{
		}

        //--------------------------------------------------//
		// 列挙子
        //--------------------------------------------------//
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // For string output the member's display name is used when it has one; otherwise the
            // base converter produces the member name.
            if (destinationType == typeof(string))
            {
                string name = Enum.GetName(EnumType, value);
                if (name != null)
                {
                    string surr = GetDisplayName(EnumType.GetField(name));
	                if (surr != null)
	                {
						return surr;
	                }
				}
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
		
        //--------------------------------------------------//
		// 列挙体
        //--------------------------------------------------//
		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			string text = value as string;
			if (text != null)
			{
				// Each field's display name is compared with the text, and the first match wins.
				// If nothing matches, the base converter parses the text as a member name.
				foreach (System.Reflection.FieldInfo item in EnumType.GetFields())
				{
					string surr = GetDisplayName(item);
					if (text == surr)
					{
						return item.GetValue(null);
					}
				}
			}
			return base.ConvertFrom(context, culture, value);
		}
		
        //--------------------------------------------------//
		// サロゲート取得
        //--------------------------------------------------//
		private string GetDisplayName(System.Reflection.FieldInfo fi)
 		{
			// Returns null for a missing field or a field without the attribute, and the callers
			// then fall back to the base converter.
			if (fi == null)
			{
				return null;
			}
			CustomDisplayNameAttribute Attribute = System.Attribute.GetCustomAttribute(fi, typeof(CustomDisplayNameAttribute)) as CustomDisplayNameAttribute;
			if (Attribute != null)
			{
				return Attribute.DisplayName;
			}
			return null;
		}
	}

	public class EnumTextMgr
	{
        //--------------------------------------------------//
        public static string GetDispText(object objEnum)
        {
            try
            {
                // The value's position in Enum.GetValues is used as an index into a '|'-separated
                // resource string named after the enum type. For example, the third value with the
                // resource "A|B|C" gives "C".
                Type type = objEnum.GetType();

                int index = 0;
                foreach (object val in Enum.GetValues(type))
                {
                    if (val.Equals(objEnum))
                    {
                        break;
                    }
                    index++;
                }

                // When the value matches no defined member (for example an int cast to the enum),
                // the loop runs to the end and the result is "*err1".
                if (index >= Enum.GetValues(type).Length)
                {
                    // 要素がおかしい
                    return "*err1";
                }
                
                string txt = CS_WF198x.Properties.Resources.ResourceManager.GetString(type.Name);
                if (txt == null || txt == "")
                {
                    // テキスト情報がおかしい
                    return "*err2";
                }

                string[] txtAry = txt.Split('|');
                if (txtAry == null || txtAry.Length <= index)
                {
                    // テキスト情報がおかしい
                    return "*err3";
                }

                return txtAry[index];
            }
            catch (Exception)
            {
                // Any exception, such as a null objEnum, gives "*err4" instead of propagating.
                return "*err4";
            }
        }

        //--------------------------------------------------//
        public static string GetZoomXText(object objEnum)
        {
            // Uses the same lookup as GetDispText, with the same error markers.
            try
            {
                Type type = objEnum.GetType();

                int index = 0;
                foreach (object val in Enum.GetValues(type))
                {
                    if (val.Equals(objEnum))
                    {
                        break;
                    }
                    index++;
                }

                if (index >= Enum.GetValues(type).Length)
                {
                    // 要素がおかしい
                    return "*err1";
                }

                string txt = CS_WF198x.Properties.Resources.ResourceManager.GetString(type.Name);
                if (txt == null || txt == "")
                {
                    // テキスト情報がおかしい
                    return "*err2";
                }

                string[] txtAry = txt.Split('|');
                if (txtAry == null || txtAry.Length <= index)
                {
                    // テキスト情報がおかしい
                    return "*err3";
                }

                return txtAry[index];
            }
            catch (Exception)
            {
                return "*err4";
            }
        }

		//--------------------------------------------------//
		public static string GetCmdPrmText(object objEnum)
		{
			try
			{
				// A value that is not a named member has no matching field, so GetField returns
				// null. For example, (SomeEnum)99 becomes "99", which throws and gives "*err2".
				object[] args = objEnum.GetType().GetField(objEnum.ToString()).GetCustomAttributes(typeof(CustomDisplayNameAttribute), false);
				if (args != null && args.Length > 0)
				{
					CustomDisplayNameAttribute attr = args[0] as CustomDisplayNameAttribute;
					if (attr != null)
					{
						return attr.DisplayName;
					}
				}				
				return objEnum.ToString();
			}
			catch (Exception)
			{
				return "*err2";
			}
		}

		//--------------------------------------------------//
		public static int GetCmdPrmValue(string strObjName, Type type)
		{
			try
			{
				// Each member's display text is the attribute text or the member name, compared
				// exactly with strObjName.
				foreach (object Val in Enum.GetValues(type))
				{
					string strDispName = "";					
					object[] args = type.GetField(Val.ToString()).GetCustomAttributes(typeof(CustomDisplayNameAttribute), false);
					if (args != null && args.Length > 0)
					{
						CustomDisplayNameAttribute attr = args[0] as CustomDisplayNameAttribute;
						if (attr != null)
						{
							strDispName = attr.DisplayName;
						}
					}
					else
					{
						strDispName = Val.ToString();
					}
	
	                if (strObjName == strDispName)
	                {
						// For an enum type, Type.GetTypeCode returns the underlying integer type.
						// Only Byte, Int16, Int32 and UInt16 are converted; any other type gives
						// -1.
						switch (Type.GetTypeCode(type))
						{
							case TypeCode.Byte:
								return Convert.ToByte(Val);
							case TypeCode.Int16:
								return Convert.ToInt16(Val);
							case TypeCode.Int32:
								return Convert.ToInt32(Val);
							case TypeCode.UInt16:
								return Convert.ToUInt16(Val);
							default:
								return -1;
						}
	                }
				}
			}
			catch (Exception)
			{
				// -1 is also returned when no member matches or an exception occurs.
				return -1;
			}
			return -1;
		}
	}
}
