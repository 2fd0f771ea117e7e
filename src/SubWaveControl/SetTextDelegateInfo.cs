using System;
using System.Windows.Forms;

using Declare;

namespace SubWaveControl
{
    /// <summary>
    /// テキスト更新幇助クラス
    /// </summary>
    public class SetTextDelegateInfo
    {
        #region メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="owner">テキストを持つコントロール</param>
        /// <param name="method">デリゲート</param>
        public SetTextDelegateInfo(Control owner, SetTextDelegate method)
        {
            m_Owner = owner;
            m_DelegateHdr = method;
        }

        /// <summary>
        /// テキスト更新
        /// </summary>
        /// <param name="WaveData">ドラッグ後の波形パラメータ</param>
        /// <param name="Mode">ドラッグモード</param>
        public IAsyncResult Invoke(TypeWaveData WaveData, DrugMode Mode)
        {
            if (m_Owner == null || m_DelegateHdr == null)
            {
                return null;
            }
            // Queued on the owner's thread like the other helper classes; the struct is copied.
            return m_Owner.BeginInvoke(m_DelegateHdr, WaveData, Mode);
        }
        #endregion

        #region フィールド
        private Control m_Owner;                // テキストを持つコントロール
        private SetTextDelegate m_DelegateHdr;  // デリゲート
        #endregion
    }
}
