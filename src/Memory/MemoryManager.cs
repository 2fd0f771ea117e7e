using System;
using Declare;

namespace Memory
{
	/// <summary>
	/// メモリ管理クラス
	/// </summary>
    public class MemoryManager:IDisposable
    {
		/// <summary>
		/// This is the native handle from W_AllocMemory. 0 means nothing is allocated, and every
		/// wrapper below passes it straight to the native library.
		/// </summary>
		private int m_MemHndl;
		private IntPtr m_ptr = IntPtr.Zero;

		/// <summary>
		/// デフォルトコンストラクタ
		/// メモリハンドルを0とします。
		/// </summary>
        public MemoryManager()
        {
			m_MemHndl = 0;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="nSize">メモリサイズ</param>
		public MemoryManager( int nSize )
		{
			// The result of AllocMemory is not checked here. On failure the handle stays 0.
			AllocMemory( nSize );
		}

		/// <summary>
		/// インターフェース
		/// </summary>
        public void Dispose()
        {
			// Dispose does not suppress finalization, so the finalizer calls FreeMemory again.
			// That second call sees handle 0 and returns -1 without reaching the library.
			this.FreeMemory();
		}

		/// <summary>
		/// デストラクタ
		/// </summary>
		~MemoryManager()
        {
			this.FreeMemory();
		}

		/// <summary>
		/// メモリの確保をします。
		/// </summary>
		/// <param name="nSize">メモリサイズ</param>
		/// <returns>True:正常 False:エラー</returns>
        public bool AllocMemory( int nSize )
        {
			try
			{
				m_MemHndl = DllFunc.W_AllocMemory( nSize );
				// A handle of 0 is how the library reports that it could not allocate.
				if( m_MemHndl == 0 )
				{
					return( false );
				}
			}
			catch
			{
				return( false );
			}
			return( true );
		}

		/// <summary>
		/// メモリの解放をします。
		/// </summary>
		/// <returns>0:正常 -1:エラー</returns>
		public int FreeMemory()
		{
			int nResult = -1;

			try
			{
				// Without a handle there is nothing to free. Repeated calls return -1 and never
				// call W_FreeMemory.
				if( m_MemHndl == 0 )
				{
					return( -1 );
				}

				nResult = DllFunc.W_FreeMemory( m_MemHndl );
				// The handle is cleared after freeing so a later call cannot pass a freed handle
				// to the library.
				m_MemHndl = 0;
			}
			catch
			{
			}

			return( nResult );
		}

		/// <summary>
		/// メモリ再確保
		/// </summary>
		/// <param name="nSize">メモリサイズ</param>
		/// <returns>True:正常 False:エラー</returns>
        public bool ReAlloc( int nSize )
        {
			if( m_MemHndl != 0 && FreeMemory() != 0 )
			{
				return( false );
			}

			if( !AllocMemory( nSize ) )
			{
				return( false );
			}
			return(true);
		}

		/// <summary>
		/// メモリコピー
		/// </summary>
		/// <param name="nSrcMemHndl">コピー元メモリハンドル</param>
		/// <param name="dSrcStartX">コピー元スタート位置</param>
		/// <param name="dDestStartX">コピー先スタート位置(自クラス側)</param>
		/// <param name="dLength">長さ</param>
		/// <returns>0:正常 -1:エラー</returns>
		public int CopyMemory( int nSrcMemHndl , double dSrcStartX , double dDestStartX , double dLength)
		{
			try
			{
				// This instance is always the destination. The source is any other handle, for
				// example one taken from GetMemHndl.
				return(DllFunc.W_CopyMemory( nSrcMemHndl , m_MemHndl , dSrcStartX , dDestStartX , dLength));
			}
			catch
			{
			}
			return(-1);
		}

		/// <summary>
		/// メモリの値を0クリア
		/// </summary>
		/// <param name="StartX">スタート位置</param>
		/// <param name="dLength">長さ</param>
		/// <returns>0:正常 -1:エラー</returns>
		public int ClearMemory( double StartX, double dLength)
		{
			try
			{
				return(DllFunc.W_ClearMemory( m_MemHndl, StartX, dLength));
			}
			catch
			{
			}
			return(-1);
		}

		/// <summary>
		/// ビット削除
		/// </summary>
		/// <param name="StartX">スタート位置</param>
		/// <param name="dLength">長さ</param>
		/// <param name="nWaveWidth">ロジック幅</param>
		/// <returns>0:正常 -1:エラー</returns>
		public int DeleteWave( double StartX, double dLength, int nWaveWidth)
		{
			try
			{
				return(DllFunc.W_DeleteWave( m_MemHndl, StartX, dLength, nWaveWidth));
			}
			catch
			{
			}
			return(-1);
		}

		/// <summary>
		/// 指定したアドレスの値を取得する
		/// </summary>
		/// <param name="dAddrX">アドレス位置</param>
		/// <param name="dWaveWidth">ロジック幅</param>
		/// <returns>0:正常 -1:エラー</returns>
		public int GetWaveData( double dAddrX, double dWaveWidth)
		{
			try
			{
				return(DllFunc.W_GetWaveData( m_MemHndl, dAddrX, dWaveWidth));
			}
			catch
			{
			}
			return(-1);
		}

		/// <summary>
		/// 指定した範囲（X軸方向）の最大値もしくは最少値取得
		/// </summary>
		/// <param name="dStartX">スタート位置</param>
		/// <param name="dLength">長さ</param>
		/// <param name="nMaxMin">0:最大値 1:最少値</param>
		public double GetMaxMin( double dStartX, double dLength, int nMaxMin)
		{
			try
			{
				return(DllFunc.W_GetMaxMin( m_MemHndl, dStartX, dLength, nMaxMin));
			}
			catch
			{
			}
			return(-1);
		}

		/// <summary>
		/// 波形圧縮(X軸方向)
		/// </summary>
		/// <param name="dMarkPosA">スタート位置</param>
		/// <param name="dMarkWidth">長さ</param>
		/// <param name="nWaveWidth">表示残しのビット数</param>
		/// <param name="dStartX">表示残すスタート位置</param>
		/// <param name="dLength">表示残す長さ</param>
		/// <returns>0:正常 -1:エラー</returns>
		public int CompWaveX( double dMarkPosA, double dMarkWidth, int nWaveWidth, double dStartX, double dLength)
		{
			try
			{
				return(DllFunc.W_CompWaveX( m_MemHndl, dMarkPosA, dMarkWidth, nWaveWidth, dStartX, dLength));
			}
			catch
			{
			}
			return(-1);
		}

		/// <summary>
		/// 波形圧縮(Y軸方向 MAX/MIN)
		/// </summary>
		/// <param name="dMarkPosA">スタート位置</param>
		/// <param name="dMarkWidth">長さ</param>
		/// <param name="dMax">データMAX値</param>
		/// <param name="dMin">データMIN値</param>
		/// <returns>0:正常 -1:エラー</returns>
		public int CompMaxMinY( double dMarkPosA, double dMarkWidth, double dMax, double dMin)
		{
			try
			{
				return(DllFunc.W_CompYMaxMin( m_MemHndl, dMarkPosA, dMarkWidth, dMax, dMin));
			}
			catch
			{
			}
			return(-1);
		}

		/// <summary>
		/// 波形圧縮(Y軸方向 振幅・オフセット)
		/// </summary>
		/// <param name="dMarkPosA">スタート位置</param>
		/// <param name="dMarkWidth">長さ</param>
		/// <param name="dAmp">振幅</param>
		/// <param name="dOffs">オフセット</param>
		/// <returns>0:正常 -1:エラー</returns>
		public int CompAmpOffsY( double dMarkPosA, double dMarkWidth, double dAmp, double dOffs)
		{
			try
			{
				return(DllFunc.W_CompYAmpOff( m_MemHndl, dMarkPosA, dMarkWidth, dAmp, dOffs));
			}
			catch
			{
			}
			return(-1);
		}

		/// <summary>
		/// クリップボードへデータを格納する
		/// </summary>
		/// <param name="nWindowHndl">ウィンドウハンドル</param>
		/// <param name="nStartX">スタート位置</param>
		/// <param name="nLength">長さ</param>
		/// <returns>0:正常 -1:エラー</returns>
		public int SetClipBoard( int nWindowHndl, int nStartX, int nLength)
		{
			try
			{
				// Start and length are int here, while the waveform calls above take double
				// positions.
				return(DllFunc.SetClipBoard( nWindowHndl, m_MemHndl, nStartX, nLength));
			}
			catch
			{
			}
			return(-1);
		}

		/// <summary>
		/// クリップボードからデータを取得
		/// </summary>
		/// <param name="nWindowHndl">ウィンドウハンドル</param>
		/// <param name="nStartX">スタート位置</param>
		/// <param name="nLength">長さ</param>
		/// <param name="nWaveSize">クリップボード・フォーマット(0:波形, 1:パターン)</param>
		/// <param name="nClipLength">クリップボード内容の長さ</param>
		/// <returns>0:正常 -1:エラー</returns>
		public int GetClipBoard( int nWindowHndl, int nStartX, int nLength, int nWaveSize, ref int nClipLength)
		{
			try
			{
				// nClipLength is written by the native side with the length of the data held on
				// the clipboard.
				return(DllFunc.GetClipBoard( nWindowHndl, m_MemHndl, nStartX, nLength, nWaveSize, ref nClipLength));
			}
			catch
			{
			}
			return(-1);
		}

		/// <summary>
		/// メモリハンドル取得
		/// </summary>
		/// <returns>メモリハンドル</returns>
		public int GetMemHndl()
		{
			// Other DllFunc calls need this raw handle, for example as the source handle of
			// CopyMemory.
			return( m_MemHndl );
		}
	}
}
