/*
 * Shows six operation buttons for sequence mode and turns each click into a command request on
 * RemoteControlMgr. Nothing works until SetDataInstance supplies the common data, sequence data
 * and communication objects; before that the handlers and UpdateDisp return at once. UpdateDisp
 * reads enable states, run status and output state from DataCommonMgr; the control itself calls it
 * only on Load. Only the switch out of Edit checks sequence data here; the other buttons send
 * their request without checks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

namespace CS_WF198x
{
    public class UCtrlOpeSeq : System.Windows.Forms.UserControl
    {
        private CustomControl.CustomButton Btn_Branch;
        private CustomControl.CustomButton Btn_Hold;
        private CustomControl.CustomButton Btn_Stop;
        private CustomControl.CustomButton Btn_Start;
        private CustomControl.CustomButton Btn_Output;
        private CustomControl.CustomButton Btn_Mode;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Set by SetDataInstance and null until then, which each handler tests so that it does
        /// nothing.
        /// </summary>
        private DataCommon.DataCommonMgr m_pCmnData=null;
        private DataSequence.DataSequenceMgr m_pSeqData = null;
        private RCComm.RemoteControlMgr m_pComm = null;

        /// <summary>
        /// Pairs a button with the operation type that GetOperationEnable is asked about for it.
        /// </summary>
        private struct BtnInfo
        {
            public BtnInfo(System.Windows.Forms.Button ctrl, DataCommon.EnumOperationType type)
            {
                Ctrl = ctrl;
                Type = type;
            }
            public Button Ctrl;
            public DataCommon.EnumOperationType Type;
        }
        /// <summary>
        /// Filled once in the constructor; UpdateDisp walks it to set each button's Enabled.
        /// </summary>
        private BtnInfo[] m_BtnArray = null;

        public UCtrlOpeSeq()
        {
            // The button array is built after InitializeComponent because the button fields are
            // null until it has run.
            InitializeComponent();

            // ボタン制御データ初期化
            m_BtnArray = new BtnInfo[] {
                new BtnInfo(Btn_Mode, DataCommon.EnumOperationType.Mode),
                new BtnInfo(Btn_Output, DataCommon.EnumOperationType.Output),
                new BtnInfo(Btn_Start, DataCommon.EnumOperationType.Start),
                new BtnInfo(Btn_Stop, DataCommon.EnumOperationType.Stop),
                new BtnInfo(Btn_Hold, DataCommon.EnumOperationType.Hold),
                new BtnInfo(Btn_Branch, DataCommon.EnumOperationType.branch)
            };
        }

        #region ▼▼▼ フォームイベント ▼▼▼

        /// <summary>
        /// Has no effect if SetDataInstance has not been called yet, since UpdateDisp returns while
        /// m_pCmnData is null.
        /// </summary>
        private void UCtrlOpeSeq_Load(object sender, System.EventArgs e)
        {
            // 表示更新
            UpdateDisp();
        }
        #endregion

        #region ▼▼▼ ボタンクリック ▼▼▼

        //--------------------------------------------------
        // ボタン クリック
        //--------------------------------------------------
        private void Btn_Mode_Click(object sender, System.EventArgs e)
        {
            // データ提供元のインスタンス生成前にはメソッドを処理しない
            if (m_pCmnData == null || m_pComm == null)
            {
                return;
            }

            // Edit⇒Controlに切り変わる場合
            if (m_pCmnData.RunStatus == DataCommon.EnumRunStatus.Edit)
            {
                // ステップが一つも無い場合エラー
                if (m_pSeqData.StepDataCount <= 0)
                {
                    // Leaving Edit needs at least one step and a sequence that CheckStepTerminal
                    // accepts; either failure shows a message and sends nothing. In any other run
                    // status the mode request is sent without these checks.
                    Utility.UserMessage.UserMessageBox(this.Parent,
                        CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.Msg_NoStepData,
                        CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.MsgTitle_NoStepData,
                        Utility.EnumBtnType.BTN_OKONLY);
                    return;
                }
                // シーケンスが終端に到達していない場合エラー
                if (!m_pSeqData.CheckStepTerminal())
                {
                    Utility.UserMessage.UserMessageBox(this.Parent,
                        CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.Msg_TerminalStepEnd,
                        CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.MsgTitle_TerminalStepEnd,
                        Utility.EnumBtnType.BTN_OKONLY);
                    return;
                }
            }
            // コマンドリクエスト：EDIT⇔CONTROL切替
            m_pComm.CommandRequest(RCComm.EnumCmdReqType.SeqChangeMode);

        }

        private void Btn_Output_Click(object sender, System.EventArgs e)
        {
            // データ提供元のインスタンス生成前にはメソッドを処理しない
            if (m_pCmnData == null || m_pComm == null)
            {
                return;
            }

            // 現在の出力状態により、OFF/ONをリクエストする

            DataCommon.EnumControlType control = m_pCmnData.ControlType;
            bool state = m_pCmnData.OutpState;


            // The request is the opposite of the current state: OutpState true sends OutpOff,
            // false sends OutpOn; the button's look changes only when UpdateDisp runs later.
            m_pComm.CommandRequest(state ? RCComm.EnumCmdReqType.OutpOff : RCComm.EnumCmdReqType.OutpOn);

        }

        private void Btn_Start_Click(object sender, System.EventArgs e)
        {
            // データ提供元のインスタンス生成前にはメソッドを処理しない
            if (m_pCmnData == null || m_pComm == null)
            {
                return;
            }
            // コマンドリクエスト：シーケンス動作を開始する
            m_pComm.CommandRequest(RCComm.EnumCmdReqType.SeqStart);
        }

        private void Btn_Stop_Click(object sender, System.EventArgs e)
        {
            // データ提供元のインスタンス生成前にはメソッドを処理しない
            if (m_pCmnData == null || m_pComm == null)
            {
                return;
            }
            // コマンドリクエスト：シーケンス動作を停止する
            m_pComm.CommandRequest(RCComm.EnumCmdReqType.SeqStop);
        }

        private void Btn_Hold_Click(object sender, System.EventArgs e)
        {
            // データ提供元のインスタンス生成前にはメソッドを処理しない
            if (m_pCmnData == null || m_pComm == null)
            {
                return;
            }
            // コマンドリクエスト：シーケンス動作を一時停止する
            m_pComm.CommandRequest(RCComm.EnumCmdReqType.SeqHold);
        }

        private void Btn_Branch_Click(object sender, System.EventArgs e)
        {
            // データ提供元のインスタンス生成前にはメソッドを処理しない
            if (m_pCmnData == null || m_pComm == null)
            {
                return;
            }
            // コマンドリクエスト：シーケンス動作を分岐指定
            m_pComm.CommandRequest(RCComm.EnumCmdReqType.SeqBranch);
        }
        #endregion

        //--------------------------------------------------
        /// <summary>
        /// データ提供元のインスタンスを設定する
        /// </summary>
        /// <param name="DataCmn">内部データのインスタンス</param>
        /// <param name="DataSeq">シーケンスのインスタンス</param>
        /// <param name="Comm">通信のインスタンス</param>
        //--------------------------------------------------
        public void SetDataInstance(
            ref DataCommon.DataCommonMgr DataCmn,
            ref DataSequence.DataSequenceMgr DataSeq,
            ref RCComm.RemoteControlMgr Comm)
        {
            // Only the references are stored. If Load has already run, the buttons keep their
            // designer state until UpdateDisp is called.
            System.Diagnostics.Debug.WriteLine("ctrl_seq.SetDataInstance");

            m_pCmnData = DataCmn;
            m_pSeqData = DataSeq;
            m_pComm = Comm;
        }

        //--------------------------------------------------
        /// <summary>
        /// 表示更新
        /// </summary>
        //--------------------------------------------------
        public void UpdateDisp()
        {
            // データ提供元のインスタンス生成前にはメソッドを処理しない
            if (m_pCmnData == null)
            {
                return;
            }

            // ボタン状態更新
            for (int i=0;i< m_BtnArray.Length;i++)
            {
                // Each button's Enabled comes from GetOperationEnable for the Sequence control
                // type and that button's operation, e.g. Btn_Stop asks about Stop.
                m_BtnArray[i].Ctrl.Enabled = m_pCmnData.GetOperationEnable(DataCommon.EnumControlType.Sequence,
                    m_BtnArray[i].Type);
            }


            // Edit shows "Edit" and every other run status shows "Control"; both cases use the
            // same plain image.
            switch (m_pCmnData.RunStatus)
            {
                case DataCommon.EnumRunStatus.Edit:
                    Btn_Mode.Text = "Edit";
                    Btn_Mode.OffImage = Properties.Resources.btnPlane_Normal;
                    break;
                default:
                    Btn_Mode.Text = "Control";
                    Btn_Mode.OffImage = Properties.Resources.btnPlane_Normal;
                    break;
            }
            // When enabled, the image marks the output state: btnOutput while OutpState is true,
            // the plain image otherwise. When disabled only the text is set, so the image from the
            // last enabled update remains.
            if (Btn_Output.Enabled)
            {
                if (m_pCmnData.OutpState)
                {
                    Btn_Output.Text = "OUTPUT";
                    Btn_Output.OffImage = Properties.Resources.btnOutput;
                }
                else
                {
                    Btn_Output.Text = "OUTPUT";
                    Btn_Output.OffImage = Properties.Resources.btnPlane_Normal;
                }
            }
            else
            {
                Btn_Output.Text = "OUTPUT";
            }

        }

        #region 変数定義
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCtrlOpeSeq));
            this.Btn_Mode = new CustomControl.CustomButton();
            this.Btn_Output = new CustomControl.CustomButton();
            this.Btn_Branch = new CustomControl.CustomButton();
            this.Btn_Hold = new CustomControl.CustomButton();
            this.Btn_Stop = new CustomControl.CustomButton();
            this.Btn_Start = new CustomControl.CustomButton();
            this.SuspendLayout();
            // 
            // Btn_Mode
            // 
            resources.ApplyResources(this.Btn_Mode, "Btn_Mode");
            this.Btn_Mode.Image = global::CS_WF198x.Properties.Resources.btnPlane_Normal;
            this.Btn_Mode.Name = "Btn_Mode";
            this.Btn_Mode.OffImage = global::CS_WF198x.Properties.Resources.btnPlane_Normal;
            this.Btn_Mode.OnImage = global::CS_WF198x.Properties.Resources.btnPlane_Normal;
            this.Btn_Mode.UseVisualStyleBackColor = true;
            this.Btn_Mode.Click += new System.EventHandler(this.Btn_Mode_Click);
            // 
            // Btn_Output
            // 
            resources.ApplyResources(this.Btn_Output, "Btn_Output");
            this.Btn_Output.Image = global::CS_WF198x.Properties.Resources.btnOutput;
            this.Btn_Output.Name = "Btn_Output";
            this.Btn_Output.OffImage = global::CS_WF198x.Properties.Resources.btnOutput;
            this.Btn_Output.OnImage = global::CS_WF198x.Properties.Resources.btnOutput;
            this.Btn_Output.UseVisualStyleBackColor = true;
            this.Btn_Output.Click += new System.EventHandler(this.Btn_Output_Click);
            // 
            // Btn_Branch
            // 
            resources.ApplyResources(this.Btn_Branch, "Btn_Branch");
            this.Btn_Branch.Image = global::CS_WF198x.Properties.Resources.btnCtrl_Plane;
            this.Btn_Branch.Name = "Btn_Branch";
            this.Btn_Branch.OffImage = global::CS_WF198x.Properties.Resources.btnCtrl_Plane;
            this.Btn_Branch.OnImage = global::CS_WF198x.Properties.Resources.btnCtrl_Plane;
            this.Btn_Branch.UseVisualStyleBackColor = true;
            this.Btn_Branch.Click += new System.EventHandler(this.Btn_Branch_Click);
            // 
            // Btn_Hold
            // 
            resources.ApplyResources(this.Btn_Hold, "Btn_Hold");
            this.Btn_Hold.Image = global::CS_WF198x.Properties.Resources.btnCtrl_Pause;
            this.Btn_Hold.Name = "Btn_Hold";
            this.Btn_Hold.OffImage = global::CS_WF198x.Properties.Resources.btnCtrl_Pause;
            this.Btn_Hold.OnImage = global::CS_WF198x.Properties.Resources.btnCtrl_Pause;
            this.Btn_Hold.UseVisualStyleBackColor = true;
            this.Btn_Hold.Click += new System.EventHandler(this.Btn_Hold_Click);
            // 
            // Btn_Stop
            // 
            resources.ApplyResources(this.Btn_Stop, "Btn_Stop");
            this.Btn_Stop.Image = global::CS_WF198x.Properties.Resources.btnCtrl_Stop;
            this.Btn_Stop.Name = "Btn_Stop";
            this.Btn_Stop.OffImage = global::CS_WF198x.Properties.Resources.btnCtrl_Stop;
            this.Btn_Stop.OnImage = global::CS_WF198x.Properties.Resources.btnCtrl_Stop;
            this.Btn_Stop.UseVisualStyleBackColor = true;
            this.Btn_Stop.Click += new System.EventHandler(this.Btn_Stop_Click);
            // 
            // Btn_Start
            // 
            resources.ApplyResources(this.Btn_Start, "Btn_Start");
            this.Btn_Start.Image = global::CS_WF198x.Properties.Resources.btnCtrl_Play;
            this.Btn_Start.Name = "Btn_Start";
            this.Btn_Start.OffImage = global::CS_WF198x.Properties.Resources.btnCtrl_Play;
            this.Btn_Start.OnImage = global::CS_WF198x.Properties.Resources.btnCtrl_Play;
            this.Btn_Start.UseVisualStyleBackColor = true;
            this.Btn_Start.Click += new System.EventHandler(this.Btn_Start_Click);
            // 
            // UCtrlOpeSeq
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(198)))), ((int)(((byte)(209)))));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.Btn_Mode);
            this.Controls.Add(this.Btn_Output);
            this.Controls.Add(this.Btn_Branch);
            this.Controls.Add(this.Btn_Hold);
            this.Controls.Add(this.Btn_Stop);
            this.Controls.Add(this.Btn_Start);
            this.Name = "UCtrlOpeSeq";
            this.Load += new System.EventHandler(this.UCtrlOpeSeq_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
