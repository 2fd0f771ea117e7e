/*
 * Hosts two operation panels, one for remote control and one for sequence control, stacked at the
 * same spot, and shows only the one that matches the data manager's ControlType. SetDataInstance
 * passes the shared managers down to both panels. UpdateDisp switches visibility and then
 * refreshes only the visible panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CS_WF198x
{
    /// <summary>
    /// Operationタブにおける表示項目を管理するUserControl
    /// </summary>
    public partial class UCtrlOperation : UserControl
    {
        // データマネージャ アドレス管理
        DataCommon.DataCommonMgr m_pCmnData = null;
        DataSequence.DataSequenceMgr m_pSeqData = null;
        RCComm.RemoteControlMgr m_pComm = null;

        /// <summary>
        /// 初期化
        /// </summary>
        public UCtrlOperation()
        {
            InitializeComponent();

            // 子のUserControlの表示位置設定(マージン2ピクセル)
            UCtrl_OpeRmt.Location = new Point(2, 2);
            // Both panels share one position because only one is visible at a time.
            UCtrl_OpeSeq.Location = UCtrl_OpeRmt.Location;   // 子のUserControlは同じ位置に配置する
        }

        /// <summary>
        /// 表示の読み込み時
        /// </summary>
        private void UCtrlOperation_Load(object sender, EventArgs e)
        {
            // Does nothing until SetDataInstance has supplied the data manager.
            UpdateDisp();
        }

        /// <summary>
        /// リサイズ時
        /// </summary>
        private void UCtrlOperation_SizeChanged(object sender, EventArgs e)
        {
            // 子のUserControlのリサイズ設定(マージン2ピクセル)
            UCtrl_OpeRmt.Size = new Size(Size.Width - 4, Size.Height - 4);
            // Width and height are each reduced by 4 so that, with the panels at (2,2), a 2-pixel
            // margin remains on every side; for example, a 400x300 control gives 396x296 panels.
            UCtrl_OpeSeq.Size = new Size(Size.Width - 4, Size.Height - 4);
        }

        /// <summary>
        /// データマネージャインスタンスセット
        /// </summary>
        /// <param name="DataCmn">DataCommonMgr</param>
        /// <param name="DataSeq">DataSequenceMgr</param>
        /// <param name="Comm">RemoteControlMgr</param>
        public void SetDataInstance(ref DataCommon.DataCommonMgr DataCmn, ref DataSequence.DataSequenceMgr DataSeq, ref RCComm.RemoteControlMgr Comm)
        {
            m_pCmnData = DataCmn;
            m_pSeqData = DataSeq;
            m_pComm = Comm;

            // The remote panel receives only the common data and remote-control managers, while
            // the sequence panel also gets the sequence manager.
            UCtrl_OpeRmt.SetDataInstance(ref DataCmn, ref Comm);
            UCtrl_OpeSeq.SetDataInstance(ref DataCmn, ref DataSeq, ref Comm);
        }

        /// <summary>
        /// 表示更新
        /// </summary>
        public void UpdateDisp()
        {
            if (m_pCmnData == null){ return; }
            DataCommon.EnumControlType EmCtrlType = m_pCmnData.ControlType;

            // ControlTypeにより表示項目切り替え
            UCtrl_OpeRmt.Visible = (EmCtrlType == DataCommon.EnumControlType.Remote);
            // If ControlType is neither Remote nor Sequence, both panels are hidden and neither
            // one is refreshed.
            UCtrl_OpeSeq.Visible = (EmCtrlType == DataCommon.EnumControlType.Sequence);
            
            // 表示している方のUserControlの表示更新
            if (UCtrl_OpeRmt.Visible)
            {
                // The hidden panel is not refreshed here, so after ControlType changes, the newly
                // shown panel gets fresh data only from a later UpdateDisp call.
                UCtrl_OpeRmt.UpdateDisp();
            }
            else if (UCtrl_OpeSeq.Visible)
            {
                UCtrl_OpeSeq.UpdateDisp();
            }
        }
    }
}
