using System.Windows.Forms;

namespace ArbMain
{
    /// <summary>
    /// 入力値チェック用の文字列イベントデリゲート
    /// </summary>
    /// <param name="ctrl"></param>
    public delegate void TextEnterHdr(System.Windows.Forms.TextBox ctrl);
    /// <summary>
    /// 操作ボタン付UserConrtol用ボタンイベント
    /// </summary>
    public delegate void UCtrlButtonHdr(System.Windows.Forms.UserControl uctrl, System.Windows.Forms.Button btn);
    /// <summary>
    /// 操作ボタン付UserControl のボタン生成設定用デリゲート
    /// </summary>
    public delegate void UCtrlCreateButtonHdr(SubWaveControl.UCtrlSubWave ctrl);
    /// <summary>
    /// Undo/Redo フラグ変更イベント
    /// </summary>
    public delegate void UndoFlagChangeEventHdr(MainWaveControl.Undo undoFlag);
    /// <summary>
    /// Codes from MemoryAllocFailer to WaveSize number upward from 0 by declaration order, so
    /// inserting a member shifts every later value.
    /// </summary>
    public enum ErrorCode
    {
        /// <summary>
        /// Zero is a real failure here, not success, so a default or zeroed ErrorCode reads as a
        /// memory allocation failure.
        /// </summary>
        MemoryAllocFailer = 0,      // メモリ確保失敗
        FileReadFailer,             // テーブル読込み失敗
        FileWriteFailer,            // テーブル書込み失敗
        CplipBoardErr,              // クリップボードに格納されていない
        NoPluginDll,
        WrongFileFormat,            // ファイルフォーマット異常
        NoSplinePoint,
        SplineSameLR,
        SplinePointOver,
        WrongConst,                 // INS値範囲外
        NoEnableData,
        WaveType,
        WaveSize,
        /// <summary>
        /// Evaluator errors start at 100 so they never collide with the general codes above; adding
        /// a general code after WaveSize stays below 100 only while fewer than 88 entries precede
        /// it.
        /// </summary>
        EvalNumErr = 100,           // 数値文字異常
        EvalFuncParenthErr,         // 関数（括弧)エラー
        EvalParenthErr,             // 括弧エラー
        EvalFuncArgErr,             // 関数パラメータエラー
        EvalDivByZero,              // ０除算エラー
        EvalNotEnoughBuf,           // バッファ不足エラー
        EvalNotECode,               // コード終了エラー
        EvalStackOver,              // スタックオーバー
        EvalUnknownECode,           // 計算式のコードエラー
    }
}
