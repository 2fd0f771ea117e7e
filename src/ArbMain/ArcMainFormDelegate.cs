/*
 * Wraps delegates so that callers can fire them without checking for null, either directly or
 * posted through a control's message queue. The undo-flag wrapper calls its delegate
 * synchronously. The text wrapper always posts a fixed select-all handler to the text box it is
 * given. The two button wrappers post their stored delegate to the form they were built with. Each
 * Invoke does nothing when a needed target or delegate is missing, and returns null where it
 * returns a value.
 */
using System;
using System.Windows.Forms;

using MainWaveControl;
using SubWaveControl;

namespace ArbMain
{
    /// <summary>
    /// UndoFlag変更幇助クラス
    /// </summary>
    public class UndoFlagChangeEventHdrInfo
    {
        #region メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="method">デリゲート</param>
        public UndoFlagChangeEventHdrInfo(UndoFlagChangeEventHdr method)
        {
            m_DelegateHdr = method; // デリゲート
        }

        // 呼び出し関数
        public void Invoke(Undo undoFlag)
        {
            // A wrapper built with a null delegate is allowed; the call becomes a no-op instead of
            // a NullReferenceException.
            if (m_DelegateHdr == null)
            {
                return;
            }
            // Runs synchronously on the caller's thread, unlike the other wrappers, which post
            // through BeginInvoke.
            m_DelegateHdr(undoFlag);
        }
        #endregion

        #region フィールド
        private UndoFlagChangeEventHdr m_DelegateHdr;   // デリゲート
        #endregion
    }

    /// <summary>
    /// テキスト編集幇助クラス
    /// </summary>
    public class TextEnterHdrInfo
    {
        #region イベント
        private event TextEnterHdr m_DelegateHdr;
        #endregion

        #region メソッド
        /// <summary>
        /// コンストラクター
        /// </summary>
        public TextEnterHdrInfo()
        {
            // The event is bound to the static handler here, so every instance posts the same
            // select-all action.
            m_DelegateHdr = new TextEnterHdr(OnTextEnterHdr);
        }

        /// <summary>
        /// 呼び出しメソッド
        /// </summary>
        public IAsyncResult Invoke(TextBox ctrl)
        {
            if (ctrl == null || m_DelegateHdr == null)
            {
                return null;
            }
            // BeginInvoke queues SelectAll on the text box's own thread and returns at once, so
            // the selection is applied after the current message has been handled, not during this
            // call.
            return ctrl.BeginInvoke(m_DelegateHdr, ctrl);
        }

        /// <summary>
        /// テキスト編集ハンドラ
        /// </summary>
        /// <param name="ctrl">呼び出しコントロール</param>
        private static void OnTextEnterHdr(TextBox ctrl)
        {
            ctrl.SelectAll();
        }
        #endregion
    }

    /// <summary>
    /// ボタンメッセージ幇助クラス
    /// </summary>
    public class UCtrlButtonHdrInfo
    {
        #region メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="form">メインフォーム</param>
        /// <param name="method">デリゲート</param>
        public UCtrlButtonHdrInfo(Form form, UCtrlButtonHdr method)
        {
            m_Form = form;
            m_DelegateHdr = method;
        }

        /// <summary>
        /// ボタンメッセージ
        /// </summary>
        /// <param name="uctrl">呼び出しユーザーコントロール</param>
        /// <param name="btn">押されたボタン</param>
        public IAsyncResult Invoke(UserControl uctrl, Button btn)
        {
            if (m_Form == null || m_DelegateHdr == null)
            {
                return null;
            }
            // Posting through the form queues the delegate on the form's thread and returns at
            // once; the caller gets the IAsyncResult, or null from the guard above.
            return m_Form.BeginInvoke(m_DelegateHdr, uctrl, btn);
        }
        #endregion

        #region フィールド
        private Form m_Form;                // メインフォーム
        private UCtrlButtonHdr m_DelegateHdr;   // デリゲート
        #endregion
    }

    /// <summary>
    /// Create ボタン幇助クラス
    /// </summary>
    public class UCtrlCreateButtonHdrInfo
    {
        #region メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="form">メインフォーム</param>
        /// <param name="method">デリゲート</param>
        public UCtrlCreateButtonHdrInfo(Form form, UCtrlCreateButtonHdr method)
        {
            m_Form = form;
            m_DelegateHdr = method;
        }

        /// <summary>
        /// ボタンメッセージ
        /// </summary>
        /// <param name="ctrl">対象波形コントロール</param>
        public IAsyncResult Invoke(UCtrlSubWave ctrl)
        {
            // Only the form and the delegate are checked; a null ctrl is passed to the delegate
            // unchanged.
            if (m_Form == null || m_DelegateHdr == null)
            {
                return null;
            }
            return m_Form.BeginInvoke(m_DelegateHdr, ctrl);
        }
        #endregion

        #region フィールド
        private Form m_Form;                // メインフォーム
        private UCtrlCreateButtonHdr m_DelegateHdr; // デリゲート
        #endregion
    }
}
