/*
 * Provides a fixed dialog for editing one set of sequence parameters: start step, trigger mode,
 * level and data, external control, multi mode, sync output, and per-channel noise bandwidth,
 * load, external add and step flags. The constructor takes the DataSequenceMgr that receives the
 * results, and SetReference supplies the SeqSetting whose buffered values the controls read and
 * write. Both must be in place before the form is shown, because Load skips all initialization
 * when no SeqSetting was given. Each control writes its value straight into the SeqSetting buffer
 * as the user edits. OK copies the buffer into the data manager and the main data; Cancel and
 * every close reload the buffer from the main data, so edits not confirmed by OK are dropped.
 */
using System;
using System.Windows.Forms;
using DataSequence;
using DataCommon;
using Utility;

namespace CS_WF198x.src._12.UI_Sequence.DigSeqCommon
{
    internal partial class DigSeqCommon : Form
    {
        #region prim

        /// <summary>
        /// Data manager passed to the constructor; it is only written to, by SetSeqParamData when
        /// OK is clicked, and its Model decides which channel 2 controls are shown.
        /// </summary>
        DataSequenceMgr m_pSeqData;

        //! Seq設定Class
        SeqSetting m_SeqSetting;

        #endregion

        #region pub
        /// <summary>		
        /// コンストラクタ	
        /// </summary>		
        public DigSeqCommon(DataSequenceMgr SeqData)
        {
            // Controls must exist before the Visible flags below are set, so InitializeComponent
            // has to run first.
            InitializeComponent();
            this.m_pSeqData = SeqData;

            // Only the channel 2 controls depend on the model; channel 1 and the shared controls
            // are always visible.
            switch (this.m_pSeqData.Model)
            {
                // WF1983 hides every channel 2 label, combo box, text box and check box. Their
                // values are still loaded by InitAllConfig and still copied out by
                // SetSeqParamData, so channel 2 data passes through unchanged.
                case DataCommon.EnumModel.WF1983:
                    {                        
                        Lbl_NoiseCH2.Visible = false;
                        Cmb_NoiseCH2.Visible = false;
                        Lbl_LoadCH2.Visible = false;
                        Cmb_LoadCH2.Visible = false;
                        Txt_LoadCH2.Visible = false;
                        label_LoadCH2.Visible = false;
                        Lbl_ExtAddCH2.Visible = false;
                        Cmb_ExtAddCH2.Visible = false;
                        Lbl_StepCH2.Visible = false;
                        checkBoxCH2.Visible = false;
                    }
                    break;
                // WF1984 shows all channel 2 controls.
                case DataCommon.EnumModel.WF1984:
                    {                        
                        Lbl_NoiseCH2.Visible = true;
                        Cmb_NoiseCH2.Visible = true;
                        Lbl_LoadCH2.Visible = true;
                        Cmb_LoadCH2.Visible = true;
                        Txt_LoadCH2.Visible = true;
                        label_LoadCH2.Visible = true;
                        Lbl_ExtAddCH2.Visible = true;
                        Cmb_ExtAddCH2.Visible = true;
                        Lbl_StepCH2.Visible = true;
                        checkBoxCH2.Visible = true;
                    }
                    break;
                // Any other model is treated like WF1984 and shows channel 2.
                default:
                    {                        
                        Lbl_NoiseCH2.Visible = true;
                        Cmb_NoiseCH2.Visible = true;
                        Lbl_LoadCH2.Visible = true;
                        Cmb_LoadCH2.Visible = true;
                        Txt_LoadCH2.Visible = true;
                        label_LoadCH2.Visible = true;
                        Lbl_ExtAddCH2.Visible = true;
                        Cmb_ExtAddCH2.Visible = true;
                        Lbl_StepCH2.Visible = true;
                        checkBoxCH2.Visible = true;
                    }
                    break;
            }

        }

        #endregion

        #region イベントハンドラー

        /// <summary>
        /// [Cmb_TrigMode]変更通知
        /// </summary>
        /// <param name="sender">
        /// イベントの発生元
        /// </param>
        /// <param name="e">
        /// イベントデータを格納しているオブジェクト
        /// </param>
        private void Cmb_TrigMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo item order must match the enum's numeric values, since the index is cast
            // straight to the enum. An index of -1 (no selection) becomes 255 through the byte
            // cast in the default unchecked context, matches no case, and leaves the setting
            // unchanged.
            switch ((EnumSeqParamTrigMode)(byte)Cmb_TrigMode.SelectedIndex)
            {
                case EnumSeqParamTrigMode.Off:
                    m_SeqSetting.TrigMode = EnumSeqParamTrigMode.Off;
                    break;
                case EnumSeqParamTrigMode.Positive:
                    m_SeqSetting.TrigMode = EnumSeqParamTrigMode.Positive;
                    break;
                case EnumSeqParamTrigMode.Negative:
                    m_SeqSetting.TrigMode = EnumSeqParamTrigMode.Negative;
                    break;
            }
        }
        /// <summary>
        /// [Cmb_TrigLevel]変更通知
        /// </summary>
        /// <param name="sender">
        /// イベントの発生元
        /// </param>
        /// <param name="e">
        /// イベントデータを格納しているオブジェクト
        /// </param>
        private void Cmb_TrigLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Besides storing the level, this decides whether Txt_TrigData can be edited: only
            // Variable enables it, so a TTL level keeps the typed trigger data locked.
            switch ((EnumSeqParamTrigLevel)(byte)Cmb_TrigLevel.SelectedIndex)
            {
                case EnumSeqParamTrigLevel.TTL:
                    m_SeqSetting.TrigLevel = EnumSeqParamTrigLevel.TTL;
                    // TTL uses no typed level, so the data box is disabled.
                    Txt_TrigData.Enabled = false;
                    break;
                case EnumSeqParamTrigLevel.Variable:
                    m_SeqSetting.TrigLevel = EnumSeqParamTrigLevel.Variable;
                    Txt_TrigData.Enabled = true;
                    break;
            }
        }
        /// <summary>
        /// [Cmb_ExlCtrl]変更通知
        /// </summary>
        /// <param name="sender">
        /// イベントの発生元
        /// </param>
        /// <param name="e">
        /// イベントデータを格納しているオブジェクト
        /// </param>
        private void Cmb_ExlCtrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The external control choice also gates Cmb_Multi: the multi mode can be picked only
            // while external control is Enable.
            switch ((EnumSeqParamExtCtrl)(byte)Cmb_ExlCtrl.SelectedIndex)
            {
                case EnumSeqParamExtCtrl.Disable:
                    m_SeqSetting.ExlCtrl = EnumSeqParamExtCtrl.Disable;
                    // With external control off the multi selection has no effect here, so the box
                    // is disabled but its stored value is kept.
                    Cmb_Multi.Enabled = false;
                    break;
                case EnumSeqParamExtCtrl.Enable:
                    m_SeqSetting.ExlCtrl = EnumSeqParamExtCtrl.Enable;
                    Cmb_Multi.Enabled = true;
                    break;
            }
        }
        /// <summary>
        /// [Cmb_Multi]変更通知
        /// </summary>
        /// <param name="sender">
        /// イベントの発生元
        /// </param>
        /// <param name="e">
        /// イベントデータを格納しているオブジェクト
        /// </param>
        private void Cmb_Multi_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Two choices, Start and StateBranch, in that item order; any other index leaves Multi
            // unchanged.
            switch ((EnumSeqParamMulti)(byte)Cmb_Multi.SelectedIndex)
            {
                case EnumSeqParamMulti.Start:
                    m_SeqSetting.Multi = EnumSeqParamMulti.Start;
                    break;
                case EnumSeqParamMulti.StateBranch:
                    m_SeqSetting.Multi = EnumSeqParamMulti.StateBranch;
                    break;
            }
        }
        /// <summary>
        /// [Cmb_SyncOut]変更通知
        /// </summary>
        /// <param name="sender">
        /// イベントの発生元
        /// </param>
        /// <param name="e">
        /// イベントデータを格納しているオブジェクト
        /// </param>
        private void Cmb_SyncOut_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Item 0 maps to Sync and item 1 to StepCodeLSB; no other index is handled.
            switch ((EnumSeqParamSyncOut)(byte)Cmb_SyncOut.SelectedIndex)
            {
                case EnumSeqParamSyncOut.Sync:
                    m_SeqSetting.SyncOut = EnumSeqParamSyncOut.Sync;
                    break;
                case EnumSeqParamSyncOut.StepCodeLSB:
                    m_SeqSetting.SyncOut = EnumSeqParamSyncOut.StepCodeLSB;
                    break;
            }
        }
        /// <summary>
        /// [Cmb_NoiseCH1]変更通知
        /// </summary>
        /// <param name="sender">
        /// イベントの発生元
        /// </param>
        /// <param name="e">
        /// イベントデータを格納しているオブジェクト
        /// </param>
        private void Cmb_NoiseCH1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Seven combo items map in order to the seven bandwidth values, from kHz_100 at index
            // 0 to Full at index 6.
            switch ((EnumSeqParamNoiseBW)(byte)Cmb_NoiseCH1.SelectedIndex)
            {
                case EnumSeqParamNoiseBW.kHz_100:
                    m_SeqSetting.NoiseCH1 = EnumSeqParamNoiseBW.kHz_100;
                    break;
                case EnumSeqParamNoiseBW.kHz_300:
                    m_SeqSetting.NoiseCH1 = EnumSeqParamNoiseBW.kHz_300;
                    break;
                case EnumSeqParamNoiseBW.MhHz_1:
                    m_SeqSetting.NoiseCH1 = EnumSeqParamNoiseBW.MhHz_1;
                    break;
                case EnumSeqParamNoiseBW.MHz_3:
                    m_SeqSetting.NoiseCH1 = EnumSeqParamNoiseBW.MHz_3;
                    break;
                case EnumSeqParamNoiseBW.MHz_10:
                    m_SeqSetting.NoiseCH1 = EnumSeqParamNoiseBW.MHz_10;
                    break;
                case EnumSeqParamNoiseBW.MHz_30:
                    m_SeqSetting.NoiseCH1 = EnumSeqParamNoiseBW.MHz_30;
                    break;
                case EnumSeqParamNoiseBW.Full:
                    m_SeqSetting.NoiseCH1 = EnumSeqParamNoiseBW.Full;
                    break;
            }
        }
        /// <summary>
        /// [Cmb_NoiseCH2]変更通知
        /// </summary>
        /// <param name="sender">
        /// イベントの発生元
        /// </param>
        /// <param name="e">
        /// イベントデータを格納しているオブジェクト
        /// </param>
        private void Cmb_NoiseCH2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same mapping as channel 1, stored into NoiseCH2; it runs even when the channel 2
            // controls are hidden, for example when InitAllConfig sets the index.
            switch ((EnumSeqParamNoiseBW)(byte)Cmb_NoiseCH2.SelectedIndex)
            {
                case EnumSeqParamNoiseBW.kHz_100:
                    m_SeqSetting.NoiseCH2 = EnumSeqParamNoiseBW.kHz_100;
                    break;
                case EnumSeqParamNoiseBW.kHz_300:
                    m_SeqSetting.NoiseCH2 = EnumSeqParamNoiseBW.kHz_300;
                    break;
                case EnumSeqParamNoiseBW.MhHz_1:
                    m_SeqSetting.NoiseCH2 = EnumSeqParamNoiseBW.MhHz_1;
                    break;
                case EnumSeqParamNoiseBW.MHz_3:
                    m_SeqSetting.NoiseCH2 = EnumSeqParamNoiseBW.MHz_3;
                    break;
                case EnumSeqParamNoiseBW.MHz_10:
                    m_SeqSetting.NoiseCH2 = EnumSeqParamNoiseBW.MHz_10;
                    break;
                case EnumSeqParamNoiseBW.MHz_30:
                    m_SeqSetting.NoiseCH2 = EnumSeqParamNoiseBW.MHz_30;
                    break;
                case EnumSeqParamNoiseBW.Full:
                    m_SeqSetting.NoiseCH2 = EnumSeqParamNoiseBW.Full;
                    break;
            }
        }
        /// <summary>
        /// [Cmb_LoadCH1]変更通知
        /// </summary>
        /// <param name="sender">
        /// イベントの発生元
        /// </param>
        /// <param name="e">
        /// イベントデータを格納しているオブジェクト
        /// </param>
        private void Cmb_LoadCH1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // High_Z disables the load value box, Variable enables it, mirroring the trigger level
            // handling.
            switch ((EnumSeqParamLoad)(byte)Cmb_LoadCH1.SelectedIndex)
            {
                case EnumSeqParamLoad.High_Z:
                    m_SeqSetting.LoadCH1 = EnumSeqParamLoad.High_Z;
                    Txt_LoadCH1.Enabled = false;
                    break;
                case EnumSeqParamLoad.Variable:
                    m_SeqSetting.LoadCH1 = EnumSeqParamLoad.Variable;
                    Txt_LoadCH1.Enabled = true;
                    break;
            }
        }
        /// <summary>
        /// [Cmb_LoadCH2]変更通知
        /// </summary>
        /// <param name="sender">
        /// イベントの発生元
        /// </param>
        /// <param name="e">
        /// イベントデータを格納しているオブジェクト
        /// </param>
        private void Cmb_LoadCH2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Channel 2 twin of the handler above, acting on Txt_LoadCH2 and LoadCH2.
            switch ((EnumSeqParamLoad)(byte)Cmb_LoadCH2.SelectedIndex)
            {
                case EnumSeqParamLoad.High_Z:
                    m_SeqSetting.LoadCH2 = EnumSeqParamLoad.High_Z;
                    Txt_LoadCH2.Enabled = false;
                    break;
                case EnumSeqParamLoad.Variable:
                    m_SeqSetting.LoadCH2 = EnumSeqParamLoad.Variable;
                    Txt_LoadCH2.Enabled = true;
                    break;
            }
        }
        /// <summary>
        /// [Cmb_ExtAddCH1]変更通知
        /// </summary>
        /// <param name="sender">
        /// イベントの発生元
        /// </param>
        /// <param name="e">
        /// イベントデータを格納しているオブジェクト
        /// </param>
        private void Cmb_ExtAddCH1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Four items map in order to Off, x04, x2 and x10.
            switch ((EnumSeqParamExtAdd)(byte)Cmb_ExtAddCH1.SelectedIndex)
            {
                case EnumSeqParamExtAdd.Off:
                    m_SeqSetting.ExtAddCH1 = EnumSeqParamExtAdd.Off;
                    break;
                case EnumSeqParamExtAdd.x04:
                    m_SeqSetting.ExtAddCH1 = EnumSeqParamExtAdd.x04;
                    break;
                case EnumSeqParamExtAdd.x2:
                    m_SeqSetting.ExtAddCH1 = EnumSeqParamExtAdd.x2;
                    break;
                case EnumSeqParamExtAdd.x10:
                    m_SeqSetting.ExtAddCH1 = EnumSeqParamExtAdd.x10;
                    break;
            }
        }
        /// <summary>
        /// [Cmb_ExtAddCH2]変更通知
        /// </summary>
        /// <param name="sender">
        /// イベントの発生元
        /// </param>
        /// <param name="e">
        /// イベントデータを格納しているオブジェクト
        /// </param>
        private void Cmb_ExtAddCH2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same four-way mapping as channel 1, stored into ExtAddCH2.
            switch ((EnumSeqParamExtAdd)(byte)Cmb_ExtAddCH2.SelectedIndex)
            {
                case EnumSeqParamExtAdd.Off:
                    m_SeqSetting.ExtAddCH2 = EnumSeqParamExtAdd.Off;
                    break;
                case EnumSeqParamExtAdd.x04:
                    m_SeqSetting.ExtAddCH2 = EnumSeqParamExtAdd.x04;
                    break;
                case EnumSeqParamExtAdd.x2:
                    m_SeqSetting.ExtAddCH2 = EnumSeqParamExtAdd.x2;
                    break;
                case EnumSeqParamExtAdd.x10:
                    m_SeqSetting.ExtAddCH2 = EnumSeqParamExtAdd.x10;
                    break;
            }
        }
        /// <summary>
        /// [Txt_StartStep]フォーカス離脱
        /// </summary>
        /// <param name="sender">
        /// イベントの発生元
        /// </param>
        /// <param name="e">
        /// イベントデータを格納しているオブジェクト
        /// </param>
        private void Txt_StartStep_Leave(object sender, EventArgs e)
        {
            // An empty box is not an error: it simply shows the stored start step again.
            if (Txt_StartStep.Text == "")
            {
                Txt_StartStep.Text = m_SeqSetting.StartStep.ToString();
            }
            else if (m_SeqSetting.SetStartStep((int)m_SeqSetting.EngVal(Txt_StartStep.Text)) == true)
            {
                Txt_StartStep.Text = m_SeqSetting.StartStep.ToString();
            }
            else
            {
                // On rejection the message names 1 and 1023 as the allowed limits, both turned
                // into text by Utility.Tool.DataToString, and the box falls back to the stored
                // value.
                string strLow;
                Utility.Tool.DataToString(out strLow, 1, 0);
                string strHigh;
                Utility.Tool.DataToString(out strHigh, 1023, 0);
                UserMessage.UserMessageBox(this, String.Format(CS_WF198x.Properties.Resources.CmnMsg_EnterWithinVal, strLow, strHigh), CS_WF198x.Properties.Resources.CmnMsgTitle_EnterWithinVal);
                // The restore runs after the message box closes, so the rejected text stays
                // visible while the message is shown.
                Txt_StartStep.Text = m_SeqSetting.StartStep.ToString();
            }
        }
        /// <summary>
        /// [Txt_TrigData]フォーカス離脱
        /// </summary>
        /// <param name="sender">
        /// イベントの発生元
        /// </param>
        /// <param name="e">
        /// イベントデータを格納しているオブジェクト
        /// </param>
        private void Txt_TrigData_Leave(object sender, EventArgs e)
        {
            int Int;
            // Empty input restores the stored trigger data without a message.
            if (Txt_TrigData.Text == "")
            {
                Txt_TrigData.Text = m_SeqSetting.TrigData.ToString();
            }
            else
            {
                Int = 0;
                // The text is parsed only to learn its sign, which decides how many leading
                // characters are kept.
                Utility.Tool.StringToData(Txt_TrigData.Text, out Int, 1);
                string strVal;
                // A negative entry keeps at most its first four characters, so "-2.55" becomes
                // "-2.5" and "-3" stays "-3"; the sign takes the extra place.
                if (Int < 0)
                {
                    strVal = Txt_TrigData.Text;
                    if (Txt_TrigData.Text.Length >= 4)
                    {
                        strVal = Txt_TrigData.Text.Substring(0, 4);
                    }
                    // Only the shortened text is passed to SetTrigData, and on success the box
                    // shows that shortened text rather than the stored value.
                    if (m_SeqSetting.SetTrigData(m_SeqSetting.EngVal(strVal)) == true)
                    {
                        Txt_TrigData.Text = strVal;
                    }
                    else
                    {
                        string strLow;
                        // The message names -5.0 and 5.0 as the limits: each bound is converted
                        // with DataToString and ".0" is appended.
                        Utility.Tool.DataToString(out strLow, -5, 0);
                        string strHigh;
                        Utility.Tool.DataToString(out strHigh, 5, 0);
                        strLow = strLow + ".0";
                        strHigh = strHigh + ".0";
                        UserMessage.UserMessageBox(this, String.Format(CS_WF198x.Properties.Resources.CmnMsg_EnterWithinVal, strLow, strHigh), CS_WF198x.Properties.Resources.CmnMsgTitle_EnterWithinVal);
                        // The box is refilled from the stored TrigData, converted with one as the
                        // last argument, instead of keeping the rejected text.
                        Utility.Tool.DataToString(out strVal, m_SeqSetting.TrigData, 1);
                        Txt_TrigData.Text = strVal;
                    }
                }
                else
                {
                    // A non-negative entry keeps at most three characters, so "2.55" becomes "2.5"
                    // and "12.34" becomes "12."; shorter text such as "4" is used whole.
                    strVal = Txt_TrigData.Text;
                    if (Txt_TrigData.Text.Length >= 3)
                    {
                        strVal = Txt_TrigData.Text.Substring(0, 3);
                    }
                    // Same accept step as the negative branch, with the three-character text.
                    if (m_SeqSetting.SetTrigData(m_SeqSetting.EngVal(strVal)) == true)
                    {
                        Txt_TrigData.Text = strVal;
                    }
                    else
                    {
                        // Rejection path identical to the negative branch: same limits, message
                        // and restore.
                        string strLow;
                        Utility.Tool.DataToString(out strLow, -5, 0);
                        string strHigh;
                        Utility.Tool.DataToString(out strHigh, 5, 0);
                        strLow = strLow + ".0";
                        strHigh = strHigh + ".0";
                        UserMessage.UserMessageBox(this, String.Format(CS_WF198x.Properties.Resources.CmnMsg_EnterWithinVal, strLow, strHigh), CS_WF198x.Properties.Resources.CmnMsgTitle_EnterWithinVal);
                        Utility.Tool.DataToString(out strVal,  m_SeqSetting.TrigData, 1);
                        Txt_TrigData.Text = strVal;
                    }
                }
            }
        }
        /// <summary>
        /// [Txt_LoadCH1]フォーカス離脱
        /// </summary>
        /// <param name="sender">
        /// イベントの発生元
        /// </param>
        /// <param name="e">
        /// イベントデータを格納しているオブジェクト
        /// </param>
        private void Txt_LoadCH1_Leave(object sender, EventArgs e)
        {
            // Empty input just shows the stored channel 1 load value again.
            if (Txt_LoadCH1.Text == "")
            {
                Txt_LoadCH1.Text = m_SeqSetting.LoadDataCH1.ToString();
            }
            else if (m_SeqSetting.SetLoadDataCH1((int)m_SeqSetting.EngVal(Txt_LoadCH1.Text)) == true)
            {
                Txt_LoadCH1.Text = m_SeqSetting.LoadDataCH1.ToString();
            }
            else
            {
                // On rejection the message names 1 and 10000 as the limits, then the stored value
                // is put back.
                string strLow;
                Utility.Tool.DataToString(out strLow, 1, 0);
                string strHigh;
                Utility.Tool.DataToString(out strHigh, 10000, 0);
                UserMessage.UserMessageBox(this, String.Format(CS_WF198x.Properties.Resources.CmnMsg_EnterWithinVal, strLow, strHigh), CS_WF198x.Properties.Resources.CmnMsgTitle_EnterWithinVal);
                Txt_LoadCH1.Text = m_SeqSetting.LoadDataCH1.ToString();
            }
        }
        /// <summary>
        /// [Txt_LoadCH2]フォーカス離脱
        /// </summary>
        /// <param name="sender">
        /// イベントの発生元
        /// </param>
        /// <param name="e">
        /// イベントデータを格納しているオブジェクト
        /// </param>
        private void Txt_LoadCH2_Leave(object sender, EventArgs e)
        {
            // Channel 2 twin of Txt_LoadCH1_Leave, using LoadDataCH2 and the same limits.
            if (Txt_LoadCH2.Text == "")
            {
                Txt_LoadCH2.Text = m_SeqSetting.LoadDataCH2.ToString();
            }
            else if (m_SeqSetting.SetLoadDataCH2((int)m_SeqSetting.EngVal(Txt_LoadCH2.Text)) == true)
            {
                Txt_LoadCH2.Text = m_SeqSetting.LoadDataCH2.ToString();
            }
            else
            {
                // The message names 1 and 10000 before the stored channel 2 value is restored.
                string strLow;
                Utility.Tool.DataToString(out strLow, 1, 0);
                string strHigh;
                Utility.Tool.DataToString(out strHigh, 10000, 0);
                UserMessage.UserMessageBox(this, String.Format(CS_WF198x.Properties.Resources.CmnMsg_EnterWithinVal, strLow, strHigh), CS_WF198x.Properties.Resources.CmnMsgTitle_EnterWithinVal);
                Txt_LoadCH2.Text = m_SeqSetting.LoadDataCH2.ToString();
            }
        }
        /// <summary>
        /// [checkBoxCH1]チェック変更通知
        /// </summary>
        /// <param name="sender">
        /// イベントの発生元
        /// </param>
        /// <param name="e">
        /// イベントデータを格納しているオブジェクト
        /// </param>
        private void checkBoxCH1_CheckedChanged(object sender, EventArgs e)
        {
            // A checked box stores On in StepOffCH1 and an unchecked box stores Off; the flag goes
            // into the buffer at once.
            if (checkBoxCH1.Checked)
            {
                m_SeqSetting.StepOffCH1 = EnumSeqOffOn.On;
            }
            else
            {
                m_SeqSetting.StepOffCH1 = EnumSeqOffOn.Off;
            }
        }
        /// <summary>
        /// [checkBoxCH2]チェック変更通知
        /// </summary>
        /// <param name="sender">
        /// イベントの発生元
        /// </param>
        /// <param name="e">
        /// イベントデータを格納しているオブジェクト
        /// </param>
        private void checkBoxCH2_CheckedChanged(object sender, EventArgs e)
        {
            // Same mapping for channel 2, into StepOffCH2.
            if (checkBoxCH2.Checked)
            {
                m_SeqSetting.StepOffCH2 = EnumSeqOffOn.On;
            }
            else
            {
                m_SeqSetting.StepOffCH2 = EnumSeqOffOn.Off;
            }
        }       
        /// <summary>
        /// Cancelボタンクリック
        /// </summary>
        /// <param name="sender">
        /// イベントの発生元
        /// </param>
        /// <param name="e">
        /// イベントデータを格納しているオブジェクト
        /// </param>
        private void Btn_Seq_Cancel_Click(object sender, EventArgs e)
        {
            // Reloads the buffer from the main data, discarding edits made in this dialog. Closing
            // also raises FormClosing, which reloads again, so this reload takes place twice.
            m_SeqSetting.MainDataToBuf();
            Close();
        }
        /// <summary>
        /// OKボタンクリック
        /// </summary>
        /// <param name="sender">
        /// イベントの発生元
        /// </param>
        /// <param name="e">
        /// イベントデータを格納しているオブジェクト
        /// </param>
        private void Btn_Seq_OK_Click(object sender, EventArgs e)
        {
            // The order matters: the buffer is pushed to the data manager and to the main data
            // before Close, because FormClosing reloads the buffer from the main data and anything
            // not yet committed would be lost.
            SetSeqParamData();
            // After this the main data holds the edited values, so the reload done during closing
            // keeps them.
            m_SeqSetting.BufToMainData();
            Close();     
        }
        /// <summary>
        /// [Lbl_ExlCtrl]クリック
        /// </summary>
        /// <param name="sender">
        /// イベントの発生元
        /// </param>
        /// <param name="e">
        /// イベントデータを格納しているオブジェクト
        /// </param>
        private void Lbl_ExlCtrl_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// [Lbl_LoadCH1]クリック
        /// </summary>
        /// <param name="sender">
        /// イベントの発生元
        /// </param>
        /// <param name="e">
        /// イベントデータを格納しているオブジェクト
        /// </param>
        private void Lbl_LoadCH1_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// フォームロードイベント
        /// </summary>
        /// <param name="sender">
        /// イベントの発生元
        /// </param>
        /// <param name="e">
        /// イベントデータを格納しているオブジェクト
        /// </param>
        private void DigSeqCommon_Load(object sender, EventArgs e)
        {
            //ロード時にm_SeqSettingが空の場合は、なにもしない)
            if (m_SeqSetting == null)
            {
                // Without a SeqSetting there is nothing to show, and the controls keep their
                // designer defaults.
                return;
            }

            //全コンフィグ初期化
            InitAllConfig();
        }

        /// <summary>
        /// 全コンフィグ画面の初期化を行うメソッド
        /// </summary>
        private void InitAllConfig()
        {
            //StartStep
            Txt_StartStep.Text = m_SeqSetting.StartStep.ToString();
            //Trig Mode
            Cmb_TrigMode.SelectedIndex = (int)(byte)m_SeqSetting.TrigMode;
            //Trig Lebel
            Cmb_TrigLevel.SelectedIndex = (int)(byte)m_SeqSetting.TrigLevel;
            //Trig Data
            int Int = 0;
            // The stored trigger data is turned into text and parsed back only to learn its sign,
            // using the same test as Txt_TrigData_Leave.
            Utility.Tool.StringToData(m_SeqSetting.TrigData.ToString(), out Int, 1);
            // Negative values are formatted by LocalFmt with 4 and the rest with 3, the same
            // lengths that Txt_TrigData_Leave keeps when trimming typed text.
            if (Int < 0)
            {
                // Setting Text here raises no Leave event, so this value is not checked again.
                Txt_TrigData.Text = m_SeqSetting.LocalFmt(m_SeqSetting.TrigData, 4);
            }
            else
            {
                Txt_TrigData.Text = m_SeqSetting.LocalFmt(m_SeqSetting.TrigData, 3);
            }
            //ExtCtrl
            Cmb_ExlCtrl.SelectedIndex = (int)(byte)m_SeqSetting.ExlCtrl;
            //Multi
            Cmb_Multi.SelectedIndex = (int)(byte)m_SeqSetting.Multi;
            //SyncOut
            Cmb_SyncOut.SelectedIndex = (int)(byte)m_SeqSetting.SyncOut;
            //NoiseCH1
            Cmb_NoiseCH1.SelectedIndex = (int)(byte)m_SeqSetting.NoiseCH1;
            //NoiseCH2
            Cmb_NoiseCH2.SelectedIndex = (int)(byte)m_SeqSetting.NoiseCH2;
            //LoadCH1
            Cmb_LoadCH1.SelectedIndex = (int)(byte)m_SeqSetting.LoadCH1;
            //LoadCH2
            Cmb_LoadCH2.SelectedIndex = (int)(byte)m_SeqSetting.LoadCH2;
            //LoadDataCH1
            Txt_LoadCH1.Text = m_SeqSetting.LoadDataCH1.ToString();
            //LoadDataCH2
            Txt_LoadCH2.Text = m_SeqSetting.LoadDataCH2.ToString();
            //ExtAddCH1
            Cmb_ExtAddCH1.SelectedIndex = (int)(byte)m_SeqSetting.ExtAddCH1;
            //ExtAddCH2
            Cmb_ExtAddCH2.SelectedIndex = (int)(byte)m_SeqSetting.ExtAddCH2;
            //StepOffCH1
            checkBoxCH1.Checked = m_SeqSetting.StepOffCH1 == EnumSeqOffOn.On ? true : false;
            //StepOffCH2
            checkBoxCH2.Checked = m_SeqSetting.StepOffCH2 == EnumSeqOffOn.On ? true : false;

            //端末制御
            //Txt_TrigData
            if (m_SeqSetting.TrigLevel == EnumSeqParamTrigLevel.Variable)
            {
                // Setting Cmb_TrigLevel.SelectedIndex above already raises its handler when the
                // index changes, which writes the same level back into the buffer and sets this
                // Enabled state; this line enables the box again for the Variable case.
                Txt_TrigData.Enabled = true;
            }
            //Cmb_Multi
            if (m_SeqSetting.ExlCtrl == EnumSeqParamExtCtrl.Enable)
            {
                // Likewise enables the multi box when external control is Enable; for Disable, the
                // Enabled state comes from the designer default or from
                // Cmb_ExlCtrl_SelectedIndexChanged.
                Cmb_Multi.Enabled = true;
            }
        }       


        /// <summary>
        /// Copies every buffered value from m_SeqSetting into the data manager, one setter per
        /// parameter; the modes are passed first and the trigger and load data values last.
        /// </summary>
        private void SetSeqParamData()
        {
            // The GetBuf getters read the buffer that the event handlers wrote, not the main data.
            m_pSeqData.SettingStartStep(m_SeqSetting.GetBufStartStep());
            m_pSeqData.SettingTrigMode(m_SeqSetting.GetBufTrigMode());
            m_pSeqData.SettingTrigLevel(m_SeqSetting.GetBufTrigLevel());
            m_pSeqData.SettingExtCtrl(m_SeqSetting.GetBufExlCtrl());
            m_pSeqData.SettingMulti(m_SeqSetting.GetBufMulti());
            m_pSeqData.SettingSyncOut(m_SeqSetting.GetBufSyncOut());
            m_pSeqData.SettingNoiseCH1(m_SeqSetting.GetBufNoiseCH1());
            m_pSeqData.SettingNoiseCH2(m_SeqSetting.GetBufNoiseCH2());
            m_pSeqData.SettingLoadCH1(m_SeqSetting.GetBufLoadCH1());
            m_pSeqData.SettingLoadCH2(m_SeqSetting.GetBufLoadCH2());
            m_pSeqData.SettingExtAddCH1(m_SeqSetting.GetBufExtAddCH1());
            m_pSeqData.SettingExtAddCH2(m_SeqSetting.GetBufExtAddCH2());
            m_pSeqData.SettingStepOffCH1(m_SeqSetting.GetBufStepOffCH1());
            m_pSeqData.SettingStepOffCH2(m_SeqSetting.GetBufStepOffCH2());
            // The trigger data and both load values are passed even when their text boxes are
            // disabled, so the data manager always receives the full set.
            m_pSeqData.SettingTrigData(m_SeqSetting.GetBufTrigData());
            m_pSeqData.SettingLoadDataCH1(m_SeqSetting.GetBufLoadDataCH1());
            m_pSeqData.SettingLoadDataCH2(m_SeqSetting.GetBufLoadDataCH2());
        }

        /// <summary>
        /// フォームクローズ通知
        /// </summary>
        /// <param name="sender">
        /// イベントの発生元
        /// </param>
        /// <param name="e">
        /// イベントデータを格納しているオブジェクト
        /// </param>
        private void DigSeqCommon_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, whether from OK, Cancel or the title bar, and reloads the
            // buffer from the main data so the next opening starts from committed values.
            m_SeqSetting.MainDataToBuf();
        }
        
        #endregion

        /// <summary>
        /// Must be called before the form is shown; the object is stored as given and becomes the
        /// buffer that all handlers write into.
        /// </summary>
        public void SetReference(DataSequence.SeqSetting SeqSet)
        {
            // Assigning a new reference does not refresh the controls; only Load fills them, by
            // way of InitAllConfig.
            m_SeqSetting = SeqSet;
        }


    }
}
