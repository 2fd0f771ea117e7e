using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.IO;
using System.Windows.Forms;

namespace Logging
{
	/// <summary>
	/// ログ管理データクラス
	/// </summary>
	public class LogData
	{
		// ログ内容 (システム内部用)
		public EnumLogType logType;

		// ログメッセージ内容 (ユーザー視点)
		public string strLogMsg;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="type">ログの種類</param>
		/// <param name="msg">「!」を含まない文字列内容</param>
		public LogData(EnumLogType type, string msg)
		{
			logType = type;
			strLogMsg = msg;
		}
	}

	/// <summary>
	/// ログファイルスプール用データクラス
	/// 保存先、メッセージ内容、最大蓄積数量を保持する
	/// </summary>
	public class LogSpoolData
	{
		public string filename;
		public int max_num;

		/// <summary>
		/// The spool holds the whole content of one log file. Every write rewrites the file from
		/// this list.
		/// </summary>
		private List<string> spool = new List<string>();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="strFileName">保存先ファイルパス</param>
		/// <param name="nMaxNum">蓄積最大数</param>
		public LogSpoolData(string strFileName, int nMaxNum)
		{
			filename = strFileName;
			max_num = nMaxNum;
		}

		/// <summary>
		/// スプール格納メッセージ数量参照
		/// </summary>
		public int DataCount
		{
			get { return spool.Count; }
		}

		/// <summary>
		/// メッセージリストの添字アクセサ
		/// </summary>
		/// <param name="index">添字</param>
		/// <returns>メッセージ文字列</returns>
		public string this[int index]
		{
			get
			{
				if (index < 0 || index >= spool.Count)
				{ return ""; }

				return spool[index];
			}
		}

		/// <summary>
		/// スプールにメッセージ追加
		/// </summary>
		/// <param name="add">メッセージ文字列</param>
		public void Add(string add)
		{
			spool.Add(add);
		}

		/// <summary>
		/// スプール格納数をチェックし、最大数を超えた場合は超過分排出
		/// </summary>
		public void CheckMaxNum()
		{
			// A max_num of zero or less means the spool is never trimmed.
			if (max_num <= 0)
			{ return; }

			while (spool.Count > max_num)
			{
				// The oldest entries go first. With a limit of 100 and 103 entries, the first 3
				// are removed.
				spool.RemoveAt(0);
			}
		}
	}

	/// <summary>
	/// ログ管理クラス
	/// </summary>
	public class LogMgr
	{
		// ログスレッド
		protected Thread m_ThreadLog;

		// スレッド終了要求イベント
		protected AutoResetEvent m_evThreadEnd = new AutoResetEvent(false);

		// ログ記録要求イベント
		protected ManualResetEvent m_evAddLog = new ManualResetEvent(false);

		// ログデータ登録用リスト
		protected List<LogData> m_LogList = new List<LogData>();

		/// <summary>
		/// ログファイルスプール配列
		/// </summary>
		LogSpoolData[] m_Spools = new LogSpoolData[]{
												new LogSpoolData("Operation.log", 100),
												new LogSpoolData("RemoteComm.log", 300),
												new LogSpoolData("Application.log", 100)
										};

		/// <summary>
		/// ログファイル格納パス
		/// </summary>
		string m_strLogDir = "\\Log\\";

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public LogMgr()
		{
			m_ThreadLog = null;
		}

		/// <summary>
		/// デストラクタ
		/// </summary>
		~LogMgr()
		{
			this.ExitMgr();
		}

		/// <summary>
		/// ログマネージャーの起動
		/// </summary>
		public void InitMgr()
		{
			// Restarting stops any running thread and drops queued messages before a new thread
			// starts.
			this.ExitMgr();

			// A spool starts from its log file as an earlier run left it, so that run's lines
			// stay when the file is written again.
			foreach( LogSpoolData spool in m_Spools )
			{
				string strFile = string.Format("{0}\\{1}", System.Windows.Forms.Application.StartupPath + m_strLogDir, spool.filename);
				if( spool.DataCount == 0 && File.Exists( strFile ) )
				{
					foreach( string strLine in File.ReadAllLines( strFile, Encoding.Default ) )
					{
						spool.Add( strLine );
					}
				}
			}

			try
			{
				if( m_ThreadLog == null )
				{
					m_ThreadLog = new Thread( new ThreadStart( this.ThreadProc ) );
					m_ThreadLog.Start();
				}
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// ログマネージャーの終了 (メンバ内リソースクリーンアップ含む)
		/// </summary>
		public void ExitMgr()
		{
			if( m_ThreadLog != null )
			{
				// 終了指示
				m_evThreadEnd.Set();

				// 終了待ち
				m_ThreadLog.Join();
				m_ThreadLog = null;
			}

			// The same SyncRoot guards the list in AddLogMsg and WriteLogFileProc.
			lock( ((ICollection)m_LogList).SyncRoot )
			{
				// ログ群のクリーンアップ
				while( m_LogList.Count > 0 )
				{
					m_LogList.RemoveAt( 0 );
				}

				// 通知リセット
				m_evAddLog.Reset();
			}
		}

		/// <summary>
		/// ログ情報の追加
		/// 各種モジュールからのログメッセージ記録に使用
		/// </summary>
		/// <param name="logType">ロギングの種類</param>
		/// <param name="strMsg">ロギングメッセージ文字列 (文末「!」は不要)</param>
		public void AddLogMsg( EnumLogType logType, string strMsg )
		{
			// The list add and the event Set happen under one lock, so the writer cannot reset the
			// event between them and miss a message.
			lock( ((ICollection)m_LogList).SyncRoot )
			{
				// 時間付き文字列をログスプールに格納
				m_LogList.Add(
					new LogData(logType, 
							string.Format("{0}\t{1}", 
											System.DateTime.Now.ToString("yy/MM/dd HH:mm:ss"), 
											strMsg)
					));

				// 追加イベント通知
				m_evAddLog.Set();
			}
		}

		/// <summary>
		/// ログ管理スレッド
		/// </summary>
		protected void ThreadProc()
		{
			WaitHandle[] evs = {	m_evThreadEnd,
									m_evAddLog };


			while( true )
			{
				// イベント待機
				int nResultEv = WaitHandle.WaitAny( evs, 5000, false );
            
				// WaitAny returns 0 for end, 1 for a new log, or WaitTimeout after 5 s. Both of
				// the latter fall to default, so the writer also runs every 5 s and then finds an
				// empty list.
				switch( nResultEv )
				{
					// The end event is auto-reset, so the Set from ExitMgr is consumed by this one
					// wait.
					case 0:
						// スレッド終了通知
						WriteLogFileProc();
						return;

					default:
						// ログファイルへの書き込み処理
						WriteLogFileProc();
						break;
				}
			}
		}

		/// <summary>
		/// ログファイル書き込み処理
		/// </summary>
		private void WriteLogFileProc()
		{
			// 書き込み発生フラグ
			uint ulMask = 0;

			lock( ((ICollection)m_LogList).SyncRoot )
			{
				if( m_LogList.Count <= 0 )
				{
					// 通知リセット
					m_evAddLog.Reset();
					// The manual-reset event stays signaled after a batch is written. The loop
					// therefore runs once more and resets it here, when the list is found empty.
					return;
				}

				foreach( LogData ldata in m_LogList )
				{
					// The log type value is the index into m_Spools: 0 Operation.log, 1
					// RemoteComm.log, 2 Application.log. Other values are dropped silently.
					if( ldata.logType >= 0 && (int)ldata.logType < m_Spools.Length )
					{
						// 書き込みフラグON
						ulMask |= ( ((uint)0x1) << (int)ldata.logType );

						// 文字列をログスプールリストに格納
						m_Spools[(int)ldata.logType].Add( ldata.strLogMsg );
					}
				}

				// ログ格納用データリストをクリア
				m_LogList.Clear();
			}

			// The count 3 equals m_Spools.Length. Bit i marks spool i; for example, types 0 and 2
			// give a mask of 5.
			for( int i = 0; i < 3; ++i )
			{
				if( (ulMask & ( ((uint)0x1) << i )) != 0 )
				{
					// 保持数量より多い分を超過剪除
					m_Spools[i].CheckMaxNum();

					// 書き込み
					WriteLogFile( m_Spools[i] );
				}
			}
		}

		/// <summary>
		/// ログファイルの書き込み
		/// </summary>
		/// <param name="data">スプールデータ</param>
		private void WriteLogFile( LogSpoolData data )
		{
			StreamWriter sw = null;
			string strPath = System.Windows.Forms.Application.StartupPath + m_strLogDir;

			try
			{
				// ログフォルダ作成確認、必要なら作成
				if( m_strLogDir != "" )
				{
					if( !Directory.Exists( strPath ) )
					{
						Directory.CreateDirectory( strPath );
					}
				}

				// ファイルパス確定
				strPath = string.Format("{0}\\{1}", strPath, data.filename);

				// ログファイルを開く
				sw = new StreamWriter( strPath, false, Encoding.Default );
				if( sw == null )
				{
					return;
				}

				// 書き込み 上書き
				for( int i = 0; i < data.DataCount; ++i )
				{
					// The file is opened without append, so after trimming it holds at most
					// max_num lines, each ending in CRLF.
					sw.Write( data[i] + "\r\n" );
				}
			}
			catch(Exception e)
			{
				// This runs on the log thread, so the error box appears from a thread other than
				// the UI thread.
				MessageBox.Show( string.Format( "WriteLogFile(...) Error!\n{0}", e.Message ) );
			}
			finally
			{
				if( sw != null )
				{
					// ログファイルを閉じる
					sw.Close();
				}
			}
		}
	}
}
