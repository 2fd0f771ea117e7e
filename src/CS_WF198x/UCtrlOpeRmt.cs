/*
 * Shows remote-mode output buttons for up to four channels and turns each channel's output on or
 * off. SetDataInstance stores the shared data manager and remote-control manager; until it is
 * called, UpdateDisp and every click handler return without doing anything. UpdateDisp reads the
 * output states and the model from the data manager, chooses each button's OffImage by its
 * channel's state, and hides the channels the model does not have. Each click reads its channel's
 * current state and requests the opposite command, so each button works as a toggle; the click
 * handlers change no button state themselves, since the images are set only by UpdateDisp.
 */
using System;
using System.Windows.Forms;

namespace CS_WF198x
{
    public partial class UCtrlOpeRmt : UserControl
    {
        // データマネージャ アドレス管理
        DataCommon.DataCommonMgr m_pCmnData = null;
        /// <summary>
        /// Used only by the click handlers to send output on/off commands; UpdateDisp never reads
        /// it.
        /// </summary>
        RCComm.RemoteControlMgr m_pComm = null;

        /// <summary>
        /// 初期化
        /// </summary>
        public UCtrlOpeRmt()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 表示の読み込み時
        /// </summary>
        private void UCtrlOpeRmt_Load(object sender, EventArgs e)
        {
            // If SetDataInstance has not run yet, this returns at once and the buttons keep their
            // designer look until UpdateDisp is called again.
            UpdateDisp();
        }

        /// <summary>
        /// Output ボタンクリック時
        /// </summary>
        private void Btn_Output_Click(object sender, EventArgs e)
        {
            // Handler for the CH1 button. Both managers are needed: the data manager supplies the
            // current state that picks the direction, and the remote-control manager sends the
            // command.
            if (m_pCmnData == null || m_pComm == null)
            {
                return;
            }
            bool OutpState = m_pCmnData.OutpState;  // 電源出力状態
            // Toggle rule: when OutpState is true, OutpOff is requested; when it is false, OutpOn
            // is requested.
            m_pComm.CommandRequest(OutpState ? RCComm.EnumCmdReqType.OutpOff : RCComm.EnumCmdReqType.OutpOn);
        }


        /// <summary>
        /// データマネージャインスタンスセット
        /// </summary>
        /// <param name="DataCmn">DataCommonMgr</param>
        /// <param name="Comm">RemoteControlMgr</param>
        public void SetDataInstance(ref DataCommon.DataCommonMgr DataCmn, ref RCComm.RemoteControlMgr Comm)
        {
            // The ref parameters are only read here. The fields hold the same instances the caller
            // holds, so later changes to those objects' contents are seen by this control.
            m_pCmnData = DataCmn;
            m_pComm = Comm;
        }

        /// <summary>
        /// 表示更新
        /// </summary>
        public void UpdateDisp()
        {
            // Without the data manager nothing is changed, so every button keeps its previous
            // text, image and visibility.
            if (m_pCmnData == null){ return; }
            DataCommon.EnumControlType EmCtrlType = m_pCmnData.ControlType;
            DataCommon.EnumModel EmModel = m_pCmnData.Model;
	
	        // Execute	
            Btn_OutputCH1.Enabled = m_pCmnData.GetOperationEnable(DataCommon.EnumControlType.Remote, DataCommon.EnumOperationType.Output);

	        // Only CH1's Enabled comes from the Remote/Output operation permission, and its image
	        // is updated only while it is enabled; when it is disabled, just the labels of all
	        // four buttons are reset.
	        if (Btn_OutputCH1.Enabled == true)
	        {
		        // Execute
		        if (m_pCmnData.OutpState)
                {
			        // The label is the same in both branches; the output state shows only through
			        // OffImage, which is btnOutput when the output is on and btnPlane_Normal when
			        // it is off.
			        Btn_OutputCH1.Text = "CH1 OUT";
			        Btn_OutputCH1.OffImage = global::CS_WF198x.Properties.Resources.btnOutput;
		        }
		        else
		        {
			        Btn_OutputCH1.Text = "CH1 OUT";
			        Btn_OutputCH1.OffImage = global::CS_WF198x.Properties.Resources.btnPlane_Normal;
		        }
	        }
	        else
	        {
		        Btn_OutputCH1.Text = "CH1 OUT";
                Btn_OutputCH2.Text = "CH2 OUT";
                Btn_OutputCH3.Text = "CH3 OUT";
                Btn_OutputCH4.Text = "CH4 OUT";
	        }

	        // The model decides how many channels are shown: WF1983 shows CH1 only, WF1984 shows
	        // CH1 and CH2, and any other model shows all four. A hidden button keeps whatever
	        // image it had last.
	        switch (EmModel)
	        {
	        case DataCommon.EnumModel.WF1983:
		        Btn_OutputCH2.Visible = false;
                Btn_OutputCH3.Visible = false;
                Btn_OutputCH4.Visible = false;
		        break;
            case DataCommon.EnumModel.WF1984:
                if (m_pCmnData.OutpStateCH2)
                {
                    Btn_OutputCH2.Text = "CH2 OUT";
                    Btn_OutputCH2.OffImage = global::CS_WF198x.Properties.Resources.btnOutput;
                }
                else
                {
                    Btn_OutputCH2.Text = "CH2 OUT";
                    Btn_OutputCH2.OffImage = global::CS_WF198x.Properties.Resources.btnPlane_Normal;
                }
                Btn_OutputCH2.Visible = true;
                Btn_OutputCH3.Visible = false;
                Btn_OutputCH4.Visible = false;
                break;
	        // Reached by every model other than WF1983 and WF1984.
	        default:
                if (m_pCmnData.OutpStateCH2)
                {
                    Btn_OutputCH2.Text = "CH2 OUT";
                    Btn_OutputCH2.OffImage = global::CS_WF198x.Properties.Resources.btnOutput;
                }
                else
                {
                    Btn_OutputCH2.Text = "CH2 OUT";
                    Btn_OutputCH2.OffImage = global::CS_WF198x.Properties.Resources.btnPlane_Normal;
                }

                if (m_pCmnData.OutpStateCH3)
                {
                    Btn_OutputCH3.Text = "CH3 OUT";
                    Btn_OutputCH3.OffImage = global::CS_WF198x.Properties.Resources.btnOutput;
                }
                else
                {
                    Btn_OutputCH3.Text = "CH3 OUT";
                    Btn_OutputCH3.OffImage = global::CS_WF198x.Properties.Resources.btnPlane_Normal;
                }

                if (m_pCmnData.OutpStateCH4)
                {
                    Btn_OutputCH4.Text = "CH4 OUT";
                    Btn_OutputCH4.OffImage = global::CS_WF198x.Properties.Resources.btnOutput;
                }
                else
                {
                    Btn_OutputCH4.Text = "CH4 OUT";
                    Btn_OutputCH4.OffImage = global::CS_WF198x.Properties.Resources.btnPlane_Normal;
                }
                Btn_OutputCH2.Visible = true;
                Btn_OutputCH3.Visible = true;
                Btn_OutputCH4.Visible = true;
                break;
	        }
        }

        /// <summary>
        /// Same pattern as CH1 with the CH2 state and command pair; for example, OutpStateCH2 true
        /// requests OutpOffCH2.
        /// </summary>
        private void Btn_OutputCH2_Click(object sender, EventArgs e)
        {
            if (m_pCmnData == null || m_pComm == null)
            {
                return;
            }
            bool OutpStateCH2 = m_pCmnData.OutpStateCH2;  // 電源出力状態
            m_pComm.CommandRequest(OutpStateCH2 ? RCComm.EnumCmdReqType.OutpOffCH2 : RCComm.EnumCmdReqType.OutpOnCH2);
        }

        /// <summary>
        /// CH3 toggle, the same as CH2 but with OutpStateCH3 and the OutpOnCH3/OutpOffCH3 pair.
        /// </summary>
        private void Btn_OutputCH3_Click(object sender, EventArgs e)
        {
            if (m_pCmnData == null || m_pComm == null)
            {
                return;
            }
            bool OutpStateCH3 = m_pCmnData.OutpStateCH3;  // 電源出力状態
            m_pComm.CommandRequest(OutpStateCH3 ? RCComm.EnumCmdReqType.OutpOffCH3 : RCComm.EnumCmdReqType.OutpOnCH3);
        }

        /// <summary>
        /// CH4 toggle, using OutpStateCH4 and the OutpOnCH4/OutpOffCH4 pair.
        /// </summary>
        private void Btn_OutputCH4_Click(object sender, EventArgs e)
        {
            if (m_pCmnData == null || m_pComm == null)
            {
                return;
            }
            bool OutpStateCH4 = m_pCmnData.OutpStateCH4;  // 電源出力状態
            m_pComm.CommandRequest(OutpStateCH4 ? RCComm.EnumCmdReqType.OutpOffCH4 : RCComm.EnumCmdReqType.OutpOnCH4);
        }
    }
}
