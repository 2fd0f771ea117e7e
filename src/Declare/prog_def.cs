using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Declare
{
	/// <summary>
	/// セッション構造体(WF19xx用)
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public class Session
	{
		/// <summary>
		/// プラグイン名(PluginSp.Dllで参照しているので)
		/// </summary>
		public const string PLG_APP_NAME = "0105";

		/// <summary>
		/// プラグインのサブディレクトリ名
		/// </summary>
		public const string PLG_SUBDIR = @"\PlugIn\";

		/// <summary>
		/// プラグインのファイル名(ワイルドカード可)
		/// </summary>
		public const string PLG_FILESPEC = "*.dll";

		/// <summary>
		/// プラグインで扱うプラグインバージョンの上限(ビジネスロジックで扱う値)
		/// </summary>
		public const int PLG_SP_VER = 256;

		/// <summary>
		/// Path of the data file that a plug-in reads.
		/// </summary>
		public string strFileName;						//ファイルパス
		public int nDataCount;							//データ数（レコード数）
		/// <summary>
		/// Bit length of one record. shData in ExecutePlugin holds 2 bytes per pattern, so records
		/// wider than 16 bits do not fit one short.
		/// </summary>
		public short shBitSize;							//1ステップ（レコード）のデータサイズ（ビット長）
		/// <summary>
		/// Holds a character code: 'B' is 66 for big endian, 'L' is 76 for little endian. 0 means
		/// not set.
		/// </summary>
		public short shEndian;							//エンディアン（ビッグエンディアン'B'、リトルエンディアン'L'）
		public int nDefaultSp;							//８Ｋプラグイン
		/// <summary>
		/// Holds one of two values: 0 for Undo, 1 for Redo.
		/// </summary>
		public int nWork;								//どっちかの値を格納（0:Undo, 1:Redo)

		/// <summary>
		/// All fields start empty or zero, so shEndian starts at neither 'B' nor 'L'.
		/// </summary>
		public Session()
		{
			strFileName = "";
			nDataCount = 0;
			shBitSize = 0;
			shEndian = 0;
			nDefaultSp = 0;
			nWork = 0;		//0:Undo, 1:Redo
		}
	}

	/// <summary>
	/// 呼び出す予定のdllを定義するクラス
	/// </summary>
	public static class DllFunc
	{
		//***********************************************************
		// Wavelb32.dll
		//***********************************************************

		/// <summary>
		/// sin波の生成
		/// </summary>
		/// <param name="b">波形メモリハンドル</param>
		/// <param name="s">0スタート</param>
		/// <param name="size">波形長</param>
		/// <param name="o">オフセット(PP値)</param>
		/// <param name="a">振幅(PP値)</param>
		/// <param name="c">周期</param>
		/// <param name="p">位相</param>
		[DllImport("Wavelb32.dll")]
		public static extern int W_MakeSin( int b, double s, double size, double o, double a, double c, double p);

		/// <summary>
		/// 方形波の生成
		/// </summary>
		/// <param name="b">波形メモリハンドル</param>
		/// <param name="s">0スタート</param>
		/// <param name="size">波形長</param>
		/// <param name="o">オフセット(PP値)</param>
		/// <param name="a">振幅(PP値)</param>
		/// <param name="c">周期</param>
		/// <param name="p">位相</param>
		/// <param name="d">デューティ(Duty)</param>
		/// <param name="t">トランジション</param>
		[DllImport("Wavelb32.dll")]
		public static extern int W_MakeSquare( int b, double s, double size, double o, double a, double c, double p, double d, double t);

		/// <summary>
		/// 三角波の生成
		/// </summary>
		/// <param name="b">波形メモリハンドル</param>
		/// <param name="s">0スタート</param>
		/// <param name="size">波形長</param>
		/// <param name="o">オフセット(PP値)</param>
		/// <param name="a">振幅(PP値)</param>
		/// <param name="c">周期</param>
		/// <param name="p">位相</param>
		/// <param name="ss">シンメトリ(0-1)</param>
		[DllImport("Wavelb32.dll")]
		public static extern int W_MakeTriangle( int b, double s, double size, double o, double a, double c, double p, double ss);

		/// <summary>
		/// ノイズ波形の生成
		/// </summary>
		/// <param name="b">波形メモリハンドル</param>
		/// <param name="s">0スタート</param>
		/// <param name="size">波形長</param>
		/// <param name="o">オフセット(PP値)</param>
		/// <param name="a">振幅(PP値)</param>
		[DllImport("Wavelb32.dll")]
		public static extern int W_MakeNoise( int b, double s, double size, double o, double a);

		/// <summary>
		/// 直流波形の生成
		/// </summary>
		/// <param name="b">波形メモリハンドル</param>
		/// <param name="s">0スタート</param>
		/// <param name="size">波形長</param>
		/// <param name="o">オフセット(DC値)</param>
		[DllImport("Wavelb32.dll")]
		public static extern int W_MakeDC( int b, double s, double size, double o);
			
		/// <summary>
		/// 波形演算
		/// </summary>
		/// <param name="SrcMemHndl">演算元メモリハンドル</param>
		/// <param name="DestMemHndl">演算先メモリハンドル</param>
		/// <param name="RsltMemHndl">演算結果メモリハンドル</param>
		/// <param name="SrcStartX">アドレス</param>
		/// <param name="BufWidth">結果を格納する幅</param>
		/// <param name="MinY">Min値</param>
		/// <param name="MaxY">Max値</param>
		/// <param name="exp">演算子(　0:加算 1:減算 2:乗算 3:除算  ）</param>
		[DllImport("Wavelb32.dll")]
		public static extern int W_CalcWave( int SrcMemHndl, int DestMemHndl, int RsltMemHndl, double SrcStartX, double BufWidth, double MinY, double MaxY, int exp);

		/// <summary>
		/// ノイズ初期化
		/// </summary>
		/// <param name="number">ノイズ値</param>
		[DllImport("Wavelb32.dll")]
		public static extern void W_InitRand( int number);

		/// <summary>
		/// メモリ確保
		/// </summary>
		/// <param name="size">確保するメモリサイズ</param>
		[DllImport("Wavelb32.dll")]
		public static extern int W_AllocMemory( int size);

		/// <summary>
		/// メモリ開放
		/// </summary>
		/// <param name="MemHndl">開放するメモリハンドル</param>
		[DllImport("Wavelb32.dll")]
		public static extern int W_FreeMemory( int MemHndl);

		/// <summary>
		/// 波形コピー
		/// </summary>
		/// <param name="SrcMemHndl">コピー元メモリハンドル</param>
		/// <param name="DestMemHndl">コピー先メモリハンドル</param>
		/// <param name="SrcStartX">コピー元スタート位置</param>
		/// <param name="DestStartX">コピー先スタート位置</param>
		/// <param name="length">データ長</param>
		[DllImport("Wavelb32.dll")]
		public static extern int W_CopyMemory( int SrcMemHndl, int DestMemHndl, double SrcStartX, double DestStartX, double length);

		/// <summary>
		/// メモリクリア
		/// </summary>
		/// <param name="MemHndl">メモリハンドル</param>
		/// <param name="StartX">クリア開始位置</param>
		/// <param name="length">クリアサイズ</param>
		[DllImport("Wavelb32.dll")]
		public static extern int W_ClearMemory( int MemHndl, double StartX, double length);

		/// <summary>
		/// 波形削除
		/// </summary>
		/// <param name="WaveWidth">波形取得の1ページ長</param>
		[DllImport("Wavelb32.dll")]
		public static extern int W_DeleteWave( int MemHndl, double StartX, double length, int WaveWidth);

		/// <summary>
		/// 波形値を取得(波形の場合)
		/// </summary>
		/// <param name="MemHndl">メモリハンドル</param>
		/// <param name="AddrX">アドレス</param>
		/// <param name="WaveWidth">取得データ長</param>
		[DllImport("Wavelb32.dll")]
		public static extern int W_GetWaveData( int MemHndl, double AddrX, double WaveWidth);

		/// <summary>
		/// メモリ確保(32メガまでに制限)
		/// </summary>
		/// <param name="size">確保するメモリ</param>
		[DllImport("Wavelb32.dll")]
		public static extern int W_AllocMemory32( int size);

		/// <summary>
		/// メモリ開放(32メガまでに制限)
		/// </summary>
		/// <param name="MemHndl">開放するメモリハンドル</param>
		[DllImport("Wavelb32.dll")]
		public static extern int W_FreeMemory32( int MemHndl);

		/// <summary>
		/// 波形値を取得(32メガまでに制限)
		/// </summary>
		/// <param name="MemHndl">メモリハンドル</param>
		/// <param name="AddrX">アドレス</param>
		/// <param name="WaveWidth">取得データ長</param>
		[DllImport("Wavelb32.dll")]
		public static extern int W_GetWaveData32( int MemHndl, double AddrX, double WaveWidth);

		/// <summary>
		/// 波形Y軸MIN/MAX値表示
		/// </summary>
		/// <param name="hDC">描画先デバイスコンテキストハンドル</param>
		/// <param name="MemHndl">メモリハンドル</param>
		/// <param name="StartX">位置</param>
		/// <param name="BufWidth">長さ</param>
		/// <param name="WindowWidth">ウィンドウ横幅(ピクセル)</param>
		/// <param name="WindowHeight">ウィンドウ高さ(ピクセル)</param>
		[DllImport("Wavelb32.dll")]
		public static extern int W_DrawWave(	IntPtr hDC, int MemHndl, 
												double StartX, double BufWidth,
												int WindowWidth, int WindowHeight);

		/// <summary>
		/// 波形Y軸任意スケール表示
		/// </summary>
		/// <param name="hDC">描画先デバイスコンテキストハンドル</param>
		/// <param name="MemHndl">メモリハンドル</param>
		/// <param name="StartX">位置</param>
		/// <param name="BufWidth">長さ</param>
		/// <param name="WindowWidth">ウィンドウ横幅(ピクセル)</param>
		/// <param name="WindowHeight">ウィンドウ高さ(ピクセル)</param>
		[DllImport("Wavelb32.dll")]
		public static extern int W_DrawWave2(	IntPtr hDC, int MemHndl, 
												double StartX, double StartY,
												double BufWidth, double BufHeight,
												int WindowWidth, int WindowHeight);

		/// <summary>
		/// 最大最小Y軸(プラスマイナス0)グリッド表示
		/// </summary>
		/// <param name="hDC">描画先デバイスコンテキストハンドル</param>
		/// <param name="WindowWidth">ウィンドウ横幅(ピクセル)</param>
		/// <param name="WindowHeight">ウィンドウ高さ(ピクセル)</param>
		[DllImport("Wavelb32.dll")]
		public static extern int W_DrawGrid( IntPtr hDC, int WindowWidth, int WindowHeight);

		/// <summary>
		/// Y軸任意長グリッド表示
		/// </summary>
		/// <param name="hDC">描画先デバイスコンテキストハンドル</param>
		/// <param name="StartY">Y軸スタート位置</param>
		/// <param name="BufHeight">Y軸スタートからの長さ</param>
		/// <param name="WindowWidth">ウィンドウ横幅(ピクセル)</param>
		/// <param name="WindowHeight">ウィンドウ高さ(ピクセル)</param>
		[DllImport("Wavelb32.dll")]
		public static extern int W_DrawGrid2( IntPtr hDC, double StartY, double BufHeight, int WindowWidth, int WindowHeight);

		/// <summary>
		/// ロジック表示
		/// </summary>
		/// <param name="hDC">描画先デバイスコンテキストハンドル</param>
		/// <param name="MemHndl">メモリハンドル</param>
		/// <param name="StartX">位置</param>
		/// <param name="BufWidth">長さ</param>
		/// <param name="BufHeight">ビット長</param>
		/// <param name="WindowWidth">ウィンドウ横幅(ピクセル)</param>
		/// <param name="WindowHeight">ウィンドウ高さ(ピクセル)</param>
		[DllImport("Wavelb32.dll")]
		public static extern int W_DrawDigital(	IntPtr hDC, int MemHndl, 
													double StartX, double BufWidth,
													int BufHeight, int WindowWidth, int WindowHeight);

		/// <summary>
		/// ロジックのビット表示
		/// </summary>
		/// <param name="hDC">描画先デバイスコンテキストハンドル</param>
		/// <param name="MemHndl">メモリハンドル</param>
		/// <param name="StartX">位置</param>
		/// <param name="BufWidth">長さ</param>
		/// <param name="OnBit">ビット指定</param>
		/// <param name="SelBit">ビットを指定するもの</param>
		/// <param name="SelStartX">ビット指定位置</param>
		/// <param name="SelEndX">ビット指定長さ</param>
		/// <param name="WindowWidth">ウィンドウ横幅(ピクセル)</param>
		/// <param name="WindowHeight">ウィンドウ高さ(ピクセル)</param>
		/// <param name="foreColor">High側の色</param>
		/// <param name="noColor">Low側の色</param>
		/// <param name="SelColor">指定したビットのHigh側の色</param>
		/// <param name="SelnColor">指定したビットのLow側の色</param>
		[DllImport("Wavelb32.dll")]
		public static extern int W_DrawDigitalPattern(	IntPtr hDC, int MemHndl,
															double StartX, double BufWidth, int OnBit,
															int SelBit, double SelStartX, double SelEndX,
															int WindowWidth, int WindowHeight, int foreColor, int noColor,
															int SelColor, int SelnColor);

		/// <summary>
		/// ロジックをビットコピー
		/// </summary>
		/// <param name="MemHndl">メモリハンドル</param>
		/// <param name="StartX">位置</param>
		/// <param name="length">長さ</param>
		/// <param name="SrcBit">コピー元</param>
		/// <param name="DestBit">コピー先</param>
		[DllImport("Wavelb32.dll")]
		public static extern int W_CopyBitDigitalib( int MemHndl, double StartX, double length, int SrcBit, int DestBit);

		/// <summary>
		/// ビットを反転
		/// </summary>
		/// <param name="org">反転する値</param>
		/// <returns>反転後の値</returns>
		[DllImport("Wavelb32.dll")]
		public static extern int reverse_bit( int org);

		/// <summary>
		/// 波形圧縮(X軸方向)
		/// </summary>
		/// <param name="MemHndl">メモリハンドル</param>
		/// <param name="StartX">圧縮する位置</param>
		/// <param name="length">圧縮する長さ</param>
		/// <param name="WaveSize">残すサイズ</param>
		/// <param name="e_StartX">残すスタート位置</param>
		/// <param name="e_length">残す長さ</param>
		[DllImport("Wavelb32.dll")]
		public static extern int W_CompWaveX( int MemHndl, double StartX, double length, int WaveSize, double e_StartX, double e_length);

		/// <summary>
		/// 波形圧縮(Y軸方向 MAX/MIN)
		/// </summary>
		/// <param name="MemHndl">メモリハンドル</param>
		/// <param name="StartX">圧縮する位置</param>
		/// <param name="length">圧縮する長さ</param>
		/// <param name="max">残すデータの最大値</param>
		/// <param name="min">残すデータの最小値</param>
		[DllImport("Wavelb32.dll")]
		public static extern int W_CompYMaxMin( int MemHndl, double StartX, double length, double max, double min);

		/// <summary>
		/// 波形の最大最小値
		/// </summary>
		/// <param name="MemHndl">メモリのハンドル</param>
		/// <param name="StartX">指定位置</param>
		/// <param name="length">指定長さ</param>
		/// <param name="witch">取得するデータ大小</param>
		[DllImport("Wavelb32.dll")]
		public static extern int W_GetMaxMin( int MemHndl, double StartX, double length, int witch);

		/// <summary>
		/// 波形圧縮(Y軸方向 振幅・オフセット)
		/// </summary>
		/// <param name="MemHndl">メモリハンドル</param>
		/// <param name="StartX">圧縮する位置</param>
		/// <param name="length">圧縮する長さ</param>
		/// <param name="amplitude">指定振幅</param>
		/// <param name="offset">指定オフセット</param>
		[DllImport("Wavelb32.dll")]
		public static extern int W_CompYAmpOff( int MemHndl, double StartX, double length, double amplitude, double offset);
		
		//***********************************************************
		// spline32.dll
		//***********************************************************
		/// <summary>
		/// 波形補間(スプライン)
		/// </summary>
		/// <param name="MemHndl">メモリハンドル</param>
		/// <param name="A_Start">描画の開始位置</param>
		/// <param name="A_End">描画の終了位置</param>
		/// <param name="H_PointX">ポイントのX値</param>
		/// <param name="H_PointY">ポイントのY値</param>
		/// <param name="H_Count">ポイント数</param>
		/// <param name="WaveWidth">ビット幅</param>
		/// <param name="WaveHeight">振幅</param>
		[DllImport("spline32.dll")]
		public static extern int Spline_Hokan_Line (	int MemHndl,
														double A_Start, double A_End,
														ref double H_PointX, ref double H_PointY,
														int H_Count,
														int WaveWidth, int WaveHeight);

		/// <summary>
		/// 波形補間(スプライン)
		/// </summary>
		/// <param name="MemHndl">メモリハンドル</param>
		/// <param name="A_Start">描画の開始位置</param>
		/// <param name="A_End">描画の終了位置</param>
		/// <param name="H_PointX">ポイントのX値</param>
		/// <param name="H_PointY">ポイントのY値</param>
		/// <param name="H_Count">ポイント数</param>
		/// <param name="WaveWidth">ビット幅</param>
		/// <param name="WaveHeight">振幅</param>
		[DllImport("spline32.dll")]
		public static extern int Spline_Hokan_Spline (	int mode,
														int MemHndl,
														double A_Start, double A_End,
														ref double H_PointX, ref double H_PointY,
														int H_Count,
														int WaveWidth, int WaveHeight);

		/// <summary>
		/// x軸の数列の並び替え（再帰的アルゴリズム）
		/// </summary>
		[DllImport("spline32.dll")]
		public static extern void Q_Sort (	ref double H_PointX,
											ref double H_PointY,
											int first, int last );
		//***********************************************************
		// Wavelb32.dll
		//***********************************************************
		/// <summary>
		/// 描画したスプライン曲線からスプラインデータを生成
		/// </summary>
		/// <param name="MemHndl">描画メモリハンドル</param>
		/// <param name="MemHndl_X">スプラインデータ、X軸データ格納用メモリハンドル</param>
		/// <param name="MemHndl_Y">スプラインデータ、Y軸データ格納用メモリハンドル</param>
		/// <param name="Length">描画観察幅(描画方法によっては曲線が軸上をはみ出すことがあるので)</param>
		[DllImport("Wavelb32.dll")]
		public static extern int ConvCPdata( int MemHndl, int MemHndl_X, int MemHndl_Y, ref int Length);

		//***********************************************************
		// file32.dll
		//***********************************************************
		/// <summary>
		/// 波形リストをファイルセーブ
		/// </summary>
		/// <param name="filename">ファイル名</param>
		[DllImport("file32.dll")]
		public static extern void SaveWaveList( TypeWaveData[] WaveData, string filename);

		/// <summary>
		/// 波形リストからデータを１つ取得する
		/// </summary>
		/// <param name="fh">ファイルハンドル</param>
		/// <param name="page">ページ</param>
		/// <param name="type">タイプ</param>
		/// <param name="StartX">開始位置</param>
		/// <param name="EndX">終了位置</param>
		/// <param name="param">パラメータ配列</param>
		/// <param name="cnst">定数</param>
		/// <param name="expr">式</param>
		[DllImport("file32.dll")]
		public static extern int ReadOneWaveList( IntPtr fh,
												   ref int page,
												   ref int type,
												   ref double StartX,
												   ref double EndX,
												   ref double param,
												   StringBuilder cnst,
												   StringBuilder expr);
		
		/// <summary>
		/// 波形リストヘッダーを読み出す
		/// </summary>
		/// <param name="fh">ファイルハンドル</param>
		/// <param name="StartX">開始位置</param>
		/// <param name="EndX">終了位置</param>
		/// <param name="MinY">最小値</param>
		/// <param name="MaxY">最大値</param>
		[DllImport("file32.dll")]
		public static extern int ReadWaveListHeader(
													IntPtr fh,
													ref double StartX,
													ref double EndX,
													ref double MinY,
													ref double MaxY);

		/// <summary>
		/// ファイル名の文字数制限
		/// </summary>
		/// <param name="filename">ファイルパス</param>
		[DllImport("file32.dll")]
		public static extern int CheckFileName( string filename);

		/// <summary>
		/// 波形データをファイルセーブ
		/// </summary>
		/// <param name="filename">ファイル名</param>
		/// <param name="SystemUtil">CSystemUtilクラスのポインタ</param>
		/// <param name="MemHndl">メモリハンドル</param>
		[DllImport("file32.dll")]
		public static extern int Save0105File( string filename, IntPtr SystemUtil, int MemHndl);

		/// <summary>
		/// 波形データファイル読込み
		/// </summary>
		/// <param name="filename">ファイル名</param>
		/// <param name="SystemUtil">CSystemUtilクラスのポインタ</param>
		/// <param name="MemHndl">メモリハンドル</param>
		[DllImport("file32.dll")]
		public static extern int Read0105File( string filename, IntPtr SystemUtil, int MemHndl);

		/// <summary>
		/// メモリ範囲の波形をファイルセーブ
		/// </summary>
		/// <param name="filename">ファイル名</param>
		/// <param name="MemHndl">メモリハンドル</param>
		/// <param name="StartX">開始位置</param>
		/// <param name="size">saveするサイズ</param>
		[DllImport("file32.dll")]
		public static extern int SaveWaveData( string filename, int MemHndl, int StartX, int size);

		/// <summary>
		/// ファイルから波形を読込み
		/// </summary>
		/// <param name="filename">ファイル名</param>
		/// <param name="MemHndl">メモリハンドル</param>
		/// <param name="StartX">開始位置</param>
		/// <param name="size">最大読込みサイズ</param>
		/// <param name="nResultLines">実際に読んだサイズ</param>
		[DllImport("file32.dll")]
		public static extern int LoadWaveData( string filename, int MemHndl, int StartX, int size, ref int nResultLines);

		/// <summary>
		/// システム情報をファイル保存
		/// </summary>
		/// <param name="filename">ファイル名</param>
		/// <param name="SystemUtil">CSystemUtilクラスのポインタ</param>
		[DllImport("file32.dll")]
		public static extern int SaveSystemFile( string filename, int SystemUtil);

		/// <summary>
		/// システム情報をファイル読込み
		/// </summary>
		[DllImport("file32.dll")]
		public static extern int ReadSystemFile( string filename, int SystemUtil);

		/// <summary>
		/// クリップボードへデータを格納する
		/// </summary>
		/// <param name="WindowHndl">ウィンドウハンドル</param>
		/// <param name="MemHndl">メモリハンドル</param>
		/// <param name="StartX">スタート位置</param>
		/// <param name="size">長さ</param>
		[DllImport("file32.dll")]
		public static extern int SetClipBoard( int WindowHndl, int MemHndl, int StartX, int size);

		/// <summary>
		/// クリップボードからデータを取得
		/// </summary>
		/// <param name="WindowHndl">ウィンドウハンドル</param>
		/// <param name="MemHndl">メモリハンドル</param>
		/// <param name="StartX">スタート位置</param>
		/// <param name="length">長さ</param>
		/// <param name="WaveSize">クリップボードフォーマット(0:波形 1:パターン)</param>
		/// <param name="ClipLength">クリップボードの格納データ長</param>
		[DllImport("file32.dll")]
		public static extern int GetClipBoard( int WindowHndl, int MemHndl, int StartX, int length, int WaveSize, ref int ClipLength);

		//***********************************************************
		// shfolder.dll
		//***********************************************************
		/// <summary>
		/// 共有フォルダのパス取得
		/// </summary>
		/// <param name="hWndOwner">ウィンドウハンドル</param>
		/// <param name="nFolder">取得するフォルダID</param>
		/// <param name="hToken">ユーザーを識別するトークン値</param>
		/// <param name="dwFlags">フォルダタイプ</param>
		/// <param name="pszPath">取得したパスを格納</param>
		[DllImport("shfolder.dll")]
		public static extern int SHGetFolderPath(int hWndOwner, int nFolder, int hToken, int dwFlags, StringBuilder pszPath);

		//***********************************************************
		// eval32.dll
		//***********************************************************
		/// <summary>
		/// 数学定数の演算（単独）
		/// </summary>
		/// <param name="CnstExpr">演算式</param>
		[DllImport("eval32.dll")]
		public static extern int EvalOne(	string CnstExpr,
											ref int v,
											ref int l);

		/// <summary>
		/// X方向の表示長を考慮しない数式演算（単独）
		/// </summary>
		/// <param name="CnstExpr">演算式</param>
		[DllImport("eval32.dll")]
		public static extern int EvalOneL(	string CnstExpr,
											ref int v,
											ref int l);

		/// <summary>
		/// 数式演算
		/// </summary>
		/// <param name="stt">スタートアドレス</param>
		/// <param name="n">長さ</param>
		/// <param name="MemHndl">メモリハンドル</param>
		/// <param name="l">数式演算の長さ</param>
		/// <param name="expr">演算式</param>
		[DllImport("eval32.dll")]
		public static extern int EvalArray(	int stt,
											int n,
											int MemHndl,
											ref int l,
											string expr);

		/// <summary>
		/// Same role as EvalArray, but start and length are double. This reaches positions beyond
		/// the int range used by EvalArray.
		/// </summary>
		[DllImport("eval32.dll")]
		public static extern int EvalArray1(	double stt,
												double n,
												int MemHndl,
												ref int l,
												string expr);

		/// <summary>
		/// 登録されているユーザー定数をクリア
		/// </summary>
		[DllImport("eval32.dll")]
		public static extern int ClearConstant();

		/// <summary>
		/// パターン演算
		/// </summary>
		/// <param name="expr">演算する式</param>
		/// <param name="stt">演算スタートアドレス</param>
		/// <param name="MemHndl">メモリハンドル</param>
		/// <param name="n">長さ</param>
		[DllImport("eval32.dll")]
		public static extern int DigitalPattern(	string expr,
													int stt,
													int MemHndl,
													int n,
													ref int l);

		/// <summary>
		/// ノイズ初期化
		/// </summary>
		[DllImport("eval32.dll")]
		public static extern void EvalInitRandom( int num);

		//***********************************************************
		// PlugInSp.dll
		//***********************************************************
		/// <summary>
		/// プラグイン用ＤＬＬのバージョン取得
		/// </summary>
		[DllImport("PluginSp.dll")]
		public static extern short GetDllVersion( );
		
		/// <summary>
		/// 対象プラグイン取得
		/// </summary>
		/// <param name="strName">APP名</param>
		/// <param name="i">引数の文字列バッファ長(バーチャル)</param>
		[DllImport("PluginSp.dll", EntryPoint = "GetSprtAppName")]
		static extern short GetSprtAppNameDll( StringBuilder strName,  ref short i);

		/// <summary>
		/// プラグイン名取得
		/// </summary>
		/// <param name="nIndex">プラグインを登録した順番(0スタート)</param>
		/// <param name="strname">プラグイン名</param>
		/// <param name="l">実際の長さ</param>
		[DllImport("PluginSp.dll", EntryPoint = "GetPluginName")]
		static extern short GetPluginNameDll(
			int nIndex,
			 StringBuilder strname,
			  ref short l );

		/// <summary>
		/// プラグインタイプ取得
		/// </summary>
		/// <param name="nIndex">プラグインを登録した順番(0スタート)</param>
		/// <param name="nType">プラグインのタイプ</param>
		/// <param name="strExt">拡張子名</param>
		[DllImport("PluginSp.dll", EntryPoint = "GetPluginType")]
		static extern short GetPluginTypeDll(
			int nIndex,
			ref int nType,
			StringBuilder strExt);

		/// <summary>
		/// プラグイン使用開始
		/// </summary>
		/// <param name="strPath">プラグイン格納パス</param>
		/// <param name="strFileSpec">プラグインファイル指定（ワイルドカード）</param>
		/// <param name="strAppName">起動しているアプリ名</param>
		/// <param name="nPlgVer">プラグインバージョン上限</param>
		[DllImport("PluginSp.dll")]
		public static extern short OpenPlugin(
				string strPath,
				string strFileSpec,
				string strAppName,
				int	nPlgVer,
				ref int n);

		/// <summary>
		/// プラグイン使用終了
		/// </summary>
		[DllImport("PluginSp.dll")]
		public static extern short ClosePlugin();

		/// <summary>
		/// プラグイン実施(データファイル指定開始)
		/// </summary>
		/// <param name="nIndex">プラグインを登録した順番(0スタート)</param>
		/// <param name="nFileHndl">ファイルハンドル</param>
		/// <param name="Se">Session</param>
		/// <param name="nRecordNum">最大読込みレコード数</param>
		[DllImport("PluginSp.dll")]
		public static extern short BeginPlugin(
				int nIndex,
				ref int nFileHndl,
				[In, Out] Session	Se,
				ref int	nRecordNum);
			
		/// <summary>
		/// プラグイン施行
		/// </summary>
		/// <param name="nIndex">プラグインを登録した順番(0スタート)</param>
		/// <param name="nFileHndl">Fileハンドル</param>
		/// <param name="shData">格納用(1パターン2バイトを想定)</param>
		/// <param name="n">仕様しない</param>
		/// <param name="shReq">要求(0:データ読み込み 1:次を頂戴)</param>
		[DllImport("PluginSp.dll")]
		public static extern short ExecutePlugin(
				int	nIndex,
				int	nFileHndl,
				ref short shData,
				ref int n,
				short shReq);

		/// <summary>
		/// プラグイン実施(終了)
		/// </summary>
		/// <param name="nIndex">プラグインを登録した順番(0スタート)</param>
		/// <param name="nFileHndl">ファイルハンドル</param>
		[DllImport("PluginSp.dll")]
		public static extern short EndPlugin(
					int nIndex,
					int	nFileHndl);

		/// <summary>
		/// Seek
		/// </summary>
		/// <param name="nIndex">プラグインを登録した順番(0スタート)</param>
		/// <param name="nFileHndl">ファイルハンドル</param>
		/// <param name="n">SEEK値(引数で指定された時終了するモードで)</param>
		[DllImport("PluginSp.dll")]
		public static extern short SeekPlugin(
					int	nIndex,
					int	nFileHndl,
					int n);

		//***********************************************************
		// gdi32.dll
		//***********************************************************
		/// <summary>
		/// オブジェクトの選択
		/// </summary>
		/// <param name="hdc">描画先デバイスコンテキスト</param>
		/// <param name="Obj">オブジェクトのハンドル</param>
		/// <returns>選択されているオブジェクトのハンドル</returns>
		[DllImport("gdi32.dll")]
		public static extern IntPtr SelectObject( IntPtr hdc, IntPtr Obj);

		/// <summary>
		/// 論理ペン作成
		/// </summary>
		/// <param name="PenStyle">ペンスタイル</param>
		/// <param name="nWidth">ペンの幅(ピクセル)</param>
		/// <param name="nColor">ペンの色</param>
		[DllImport("gdi32.dll")]
		public static extern IntPtr CreatePen(	int PenStyle, int nWidth, int nColor);

		/// <summary>
		/// 論理ペン解放
		/// </summary>
		/// <param name="Obj">論理ペンのハンドル</param>
		[DllImport("gdi32.dll")]
		public static extern int DeleteObject( IntPtr Obj);

		//***********************************************************
		// kernel32.dll
		//***********************************************************
		/// <summary>
		/// ファイルのオープン
		/// </summary>
		/// <param name="lpFileName">ファイルのパス</param>
		/// <param name="Access">アクセス</param>
		/// <param name="Share">共有</param>
		/// <param name="Create">作成オープン方法</param>
		/// <param name="Attributes">属性</param>
		/// <InPara name="lpFileName">ファイル名</InPara>
		/// <InPara name="Access">ファイルアクセス</InPara>
		/// <InPara name="Share">共有モード</InPara>
		/// <InPara name="Create">作成オープン方法</InPara>
		/// <InPara name="Attributes">ファイル属性</InPara>
		[DllImport("kernel32.dll", EntryPoint = "CreateFileA")]
		public static extern IntPtr CreateFile(
				string lpFileName,
				DesiredAccess Access,
				ShareMode Share,
				int nSecurytyAttributes,
				CreationDisposition Create,
				FlagsAndAttributes Attributes,
				IntPtr hTemplateFile);

		/// <summary>
		/// ファイルのクローズ
		/// </summary>
		/// <param name="hObject">オブジェクトハンドル</param>
		/// <InPara name="hObject">オブジェクトハンドル</InPara>
		[DllImport("kernel32.dll")]
		public static extern int CloseHandle( IntPtr hObject);

		/// <summary>
		/// These values are the Win32 CreateFile access bits and can be combined. For example,
		/// GENERIC_READ | GENERIC_WRITE is 0xC0000000.
		/// </summary>
		public enum DesiredAccess : uint
		{
			GENERIC_READ	= 0x80000000,
			GENERIC_WRITE	= 0x40000000,
			GENERIC_EXECUTE	= 0x20000000
		};

		/// <summary>
		/// ファイル共有モード
		/// </summary>
		public enum ShareMode : uint
		{
			/// <summary>
			/// Share bits combine as well. For example, FILE_SHARE_READ | FILE_SHARE_WRITE is 3.
			/// </summary>
			FILE_SHARE_READ		= 0x00000001,
			FILE_SHARE_WRITE	= 0x00000002,
			FILE_SHARE_DELETE	= 0x00000004
		};

		/// <summary>
		/// ファイル作成オープン方法
		/// </summary>
		public enum CreationDisposition : uint
		{
			/// <summary>
			/// These are sequential values, not bits. Pass exactly one of them.
			/// </summary>
			CREATE_NEW			= 1,
			CREATE_ALWAYS		= 2,
			OPEN_EXISTING		= 3,
			OPEN_ALWAYS			= 4,
			TRUNCATE_EXISTING	= 5
		};

		/// <summary>
		/// ファイル属性
		/// </summary>
		public enum FlagsAndAttributes : uint
		{
			/// <summary>
			/// Attribute bits can be combined, for example READONLY | HIDDEN gives 0x3.
			/// </summary>
			FILE_ATTRIBUTE_ARCHIVE				= 0x00000020,	//	通常の圧縮ファイル
			FILE_ATTRIBUTE_ENCRYPTED			= 0x00004000,	//	暗号化されたファイル
			FILE_ATTRIBUTE_HIDDEN				= 0x00000002,	//	非表示ファイル
			FILE_ATTRIBUTE_NORMAL				= 0x00000080,	//	標準属性ファイル
			FILE_ATTRIBUTE_NOT_CONTENT_INDEXED	= 0x00002000,	//	コンテキスト インデクシング サービスによってインデックスが作成されていないファイル
			FILE_ATTRIBUTE_OFFLINE				= 0x00001000,	//	データが物理ストレージから即座に利用できないファイル
			FILE_ATTRIBUTE_READONLY				= 0x00000001,	//	読み取りアクセスのみが可能なファイル
			FILE_ATTRIBUTE_SYSTEM				= 0x00000004,	//	システムファイル
			FILE_ATTRIBUTE_TEMPORARY			= 0x00000100	//	一時ファイル
		};

		//***********************************************************
		// *.CSファイルの関数
		//***********************************************************
		/// <summary>
		/// プラグイン名取得
		/// </summary>
		/// <param name="nIndex">プラグインを登録した順番(0スタート)</param>
		/// <param name="strName">取得格納用</param>
		public static short GetPluginName( int nIndex, StringBuilder strName )
		{
			short shResult;
			// l receives the real length of the name from the native side.
			short l = 0;
			try
			{
				shResult = GetPluginNameDll( nIndex, strName, ref l );
				if( shResult == 0 )
				{
					// On success the builder is cut to l characters, dropping whatever else the
					// native side left in the buffer. The caller must pass a builder with enough
					// capacity.
					strName.Length = l;
				}
			}
			catch(Exception e)
			{
				// Managed exceptions from the call, such as a missing DLL or entry point, become a
				// warning box and -1.
				MessageBox.Show( e.Message, "Caution!!", MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return( -1 );
			}
			return( shResult );
		}

		/// <summary>
		/// プラグインタイプ取得
		/// </summary>
		/// <param name="nIndex">プラグインを登録した順番(0スタート)</param>
		/// <param name="nType">プラグインのタイプ</param>
		/// <param name="strExt">拡張子名</param>
		public static short GetPluginType( int nIndex , ref int nType , StringBuilder strExt )
		{
			short shResult;
			try
			{
				shResult = GetPluginTypeDll( nIndex, ref nType, strExt );
				if( shResult == 0 )
				{
					// The extension is forced to 3 characters. Setting Length beyond the current
					// text pads with '\0', so "wv" becomes "wv\0".
					strExt.Length = 3;
				}
			}
			catch(Exception e)
			{
				MessageBox.Show( e.Message, "Caution!!", MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return( -1 );
			}
			return( shResult );
		}

		/// <summary>
		/// 対象プラグイン取得
		/// </summary>
		/// <param name="strName">プラグインのＡＰＰ名</param>
		public static short GetSprtAppName( StringBuilder strName )
		{
			short shResult;
			short l = 0;
			try
			{
				shResult = GetSprtAppNameDll( strName, ref l );
				if( shResult == 0 )
				{
					strName.Length = l;
				}
			}
			catch(Exception e)
			{
				MessageBox.Show( e.Message, "Caution!!", MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return( -1 );
			}
			return( shResult );
		}
	}
}
