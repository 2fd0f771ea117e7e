/*
 * A user control that shows and edits the settings of two channels of a remotely controlled
 * device, kept in step with a shared remote-data manager, and sends device commands through a
 * communication manager. The host must call SetDataInstance before the control loads, because
 * Load, the leave handlers and the buttons all use those managers. On load, UpdateSetting fills
 * every text box and range combo box from the stored data, and then a refresh is requested from
 * the device. Edits flow back when a text box loses focus or a range selection changes. Menus and
 * tool buttons cover file load and save, memory store, recall and clear, and opening DlgArbMain
 * popups; those popups are tracked in m_ArbPopups so they can be disposed on deactivation, on
 * close or in Dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using ArbMain;
using System.IO;

namespace CS_WF198x
{
public class FormRemote : UserControl
{
    /// <summary>
    /// Delegate type matching OnTextBoxEnterHdr, so Text_Box_Enter can queue the select-all through
    /// BeginInvoke instead of running it inside the Enter event.
    /// </summary>
    protected delegate void TextBoxEnterHdr(TextBox tb);
    /// <summary>
    /// Selects the whole text so typing replaces the old value. Text_Box_Enter queues this call so
    /// it runs after the focus change has finished.
    /// </summary>
    protected       static void OnTextBoxEnterHdr(TextBox tb)
    {
        tb.SelectAll();
    }

	#region Field

    /// <summary>
    /// One delegate instance, reused for every Enter event of every text box, so no delegate is
    /// allocated per focus change.
    /// </summary>
    protected	TextBoxEnterHdr m_TextBoxEnterHdr	= new TextBoxEnterHdr(OnTextBoxEnterHdr);
    
    /// <summary>
    /// Non-modal DlgArbMain windows opened by Menu_04_02. An entry is removed in
    /// DlgArbMain_FormClosed, and the list is emptied by DeactiveView and Dispose. EditAbort
    /// refuses to leave the view while any entry is not yet disposed.
    /// </summary>
    protected	List<DlgArbMain>	m_ArbPopups		= new List<DlgArbMain>();
    
	#endregion // >>> Field



	#region Constance

    /// <summary>
    /// Pairs a text box with the data ID under which its value is read in UpdateSetting and written
    /// in the leave handlers.
    /// </summary>
    public struct tagCmnCtrlInfo
    {
        public tagCmnCtrlInfo(TextBox tbCtrl, DataRemote.EnumCommonDataID DataID)
        {
            ctrl = tbCtrl;
            id = DataID;
        }
        public  TextBox                             ctrl;
        public  DataRemote.EnumCommonDataID         id;
    }

    /// <summary>
    /// Pairs a range combo box with its data ID, the same way tagCmnCtrlInfo does for text boxes.
    /// </summary>
    public struct tagCmnCtrlComb
    {
        public tagCmnCtrlComb(ComboBox tbComb, DataRemote.EnumCommonDataID DataID)
        {
            comb = tbComb;
            id = DataID;
        }
        public  ComboBox                            comb;
        public  DataRemote.EnumCommonDataID         id;
    }

	#endregion // >>> Constance



	#region Attribute

    /// <summary>
    /// CH1 table, searched by reference in Text_Box_Leave. The order matters: UpdateSetting treats
    /// index 9 (Text_CH1_Period) as the field that can show "INF".
    /// </summary>
    protected   tagCmnCtrlInfo[]        c_CmnCtrlInfo;
    /// <summary>
    /// CH2 mirror of the CH1 table. It keeps the same order so that index 9 is again the period
    /// box.
    /// </summary>
    protected   tagCmnCtrlInfo[]        c_CmnCtrlInfoCH2;
    /// <summary>
    /// The array index doubles as the channel number passed to GetSettingComboBox in UpdateSetting,
    /// so entry 0 must be the CH1 combo and entry 1 the CH2 combo.
    /// </summary>
    protected   tagCmnCtrlComb[]        c_CmncmbBoxInfo;

    /// <summary>
    /// Path of the last file loaded successfully. Save overwrites this file, but Save As does not
    /// update it.
    /// </summary>
    protected   string                  m_strFilePath = "";
    /// <summary>
    /// The three manager references are assigned only in SetDataInstance. The control does not
    /// create them.
    /// </summary>
    protected   DataCommon.DataCommonMgr            m_pCmnData;
    protected   DataRemote.DataRemoteMgr            m_pRmtData;
    protected   RCComm.RemoteControlMgr             m_pComm;

    /// <summary>
    /// Raised for the duration of UpdateSetting's writes to the controls.
    /// </summary>
    protected   bool                    m_bUpdating = false;
    #endregion // >>> Attribute




	#region Method

    #region <<Constracter>>
    /// <summary>
    /// InitializeComponent must run first, because the tables built below capture control
    /// references that would still be null before it.
    /// </summary>
    public FormRemote()
    {
        InitializeComponent();

        c_CmnCtrlInfo = new tagCmnCtrlInfo[]
        {
            new tagCmnCtrlInfo(Text_CH1_Freq_Upper,          DataRemote.EnumCommonDataID.freq_high),
            new tagCmnCtrlInfo(Text_CH1_Freq_Lower,          DataRemote.EnumCommonDataID.freq_low),
            new tagCmnCtrlInfo(Text_CH1_Voltage_Upper,       DataRemote.EnumCommonDataID.volt_high),
            new tagCmnCtrlInfo(Text_CH1_Voltage_Lower,       DataRemote.EnumCommonDataID.volt_low),
            new tagCmnCtrlInfo(Text_CH1_Phase_Upper,		    DataRemote.EnumCommonDataID.phase_high),
            new tagCmnCtrlInfo(Text_CH1_Phase_Lower,     DataRemote.EnumCommonDataID.phase_low),
            new tagCmnCtrlInfo(Text_CH1_Duty_Upper,          DataRemote.EnumCommonDataID.duty_high),
            new tagCmnCtrlInfo(Text_CH1_Duty_Lower,          DataRemote.EnumCommonDataID.duty_low),
            new tagCmnCtrlInfo(Text_CH1_Frequency,           DataRemote.EnumCommonDataID.freq),
            new tagCmnCtrlInfo(Text_CH1_Period, DataRemote.EnumCommonDataID.period),
            new tagCmnCtrlInfo(Text_CH1_Amplitude,           DataRemote.EnumCommonDataID.ampl),
            new tagCmnCtrlInfo(Text_CH1_DCOffset,       DataRemote.EnumCommonDataID.ofs),
            new tagCmnCtrlInfo(Text_CH1_Phase, DataRemote.EnumCommonDataID.phase),
            new tagCmnCtrlInfo(Text_CH1_Duty,                DataRemote.EnumCommonDataID.duty)
        };

        c_CmnCtrlInfoCH2 = new tagCmnCtrlInfo[]
        {
            new tagCmnCtrlInfo(Text_CH2_Freq_Upper,          DataRemote.EnumCommonDataID.freq_high),
            new tagCmnCtrlInfo(Text_CH2_Freq_Lower,          DataRemote.EnumCommonDataID.freq_low),
            new tagCmnCtrlInfo(Text_CH2_Voltage_Upper,       DataRemote.EnumCommonDataID.volt_high),
            new tagCmnCtrlInfo(Text_CH2_Voltage_Lower,       DataRemote.EnumCommonDataID.volt_low),
            new tagCmnCtrlInfo(Text_CH2_Phase_Upper,         DataRemote.EnumCommonDataID.phase_high),
            new tagCmnCtrlInfo(Text_CH2_Phase_Lower,     DataRemote.EnumCommonDataID.phase_low),
            new tagCmnCtrlInfo(Text_CH2_Duty_Upper,          DataRemote.EnumCommonDataID.duty_high),
            new tagCmnCtrlInfo(Text_CH2_Duty_Lower,          DataRemote.EnumCommonDataID.duty_low),
            new tagCmnCtrlInfo(Text_CH2_Frequency,           DataRemote.EnumCommonDataID.freq),
            new tagCmnCtrlInfo(Text_CH2_Period,              DataRemote.EnumCommonDataID.period),
            new tagCmnCtrlInfo(Text_CH2_Amplitude,           DataRemote.EnumCommonDataID.ampl),
            new tagCmnCtrlInfo(Text_CH2_DCOffset,            DataRemote.EnumCommonDataID.ofs),
            new tagCmnCtrlInfo(Text_CH2_Phase,               DataRemote.EnumCommonDataID.phase),
            new tagCmnCtrlInfo(Text_CH2_Duty,                DataRemote.EnumCommonDataID.duty)
        };

        c_CmncmbBoxInfo = new tagCmnCtrlComb[]
        {
            new tagCmnCtrlComb(cmbBox1_ScaleRange,		DataRemote.EnumCommonDataID.amptd_rng),
            new tagCmnCtrlComb(cmbBox2_ScaleRange,		DataRemote.EnumCommonDataID.amptd_rng),
        };
    }
    /// <summary>
    /// Empty finalizer; the popup cleanup is done in Dispose instead.
    /// </summary>
    ~FormRemote()
    {
    }
    #endregion


    #region Event handler

    /// <summary>
    /// Returns early until SetDataInstance has supplied the data managers. Otherwise it refreshes
    /// the controls from the stored data and then asks the device for current values. m_pComm is
    /// used here without a null check.
    /// </summary>
    private void FormRemote_Load(object sender, EventArgs e)
    {
        SuspendLayout();
        if (m_pCmnData == null ||
            m_pRmtData == null)
        {
            return; // nop
        }

        ChangeSystemSetting();

        UpdateEnableChange();

        m_pComm.CommandRequest(RCComm.EnumCmdReqType.RmtRefresh);

        ResumeLayout();
    }


    #region テキストボックス

    /// <summary>
    /// Posts the select-all for the focused box instead of calling it directly, so it runs after
    /// the current event finishes.
    /// </summary>
    private void Text_Box_Enter(object sender, EventArgs e)
    {
        BeginInvoke(m_TextBoxEnterHdr, (TextBox)sender);
    }

    /// <summary>
    /// Finds the table entry whose control is the sender and writes its value to CH1 through
    /// SetSettingCommon, passing the CH1 range index read with GetSettingComboBox(0). A sender not
    /// in the table is ignored.
    /// </summary>
    private void Text_Box_Leave(object sender, EventArgs e)
    {
        TextBox tb = sender as TextBox;
        if (tb == null) return;

        for (int i = 0; i < c_CmnCtrlInfo.Length; i++)
        {
            int iRange = 0;
            m_pRmtData.GetSettingComboBox(0, out iRange);
            if (sender.Equals(c_CmnCtrlInfo[i].ctrl))
            {
                // RmtMgrへセットする
                double setval = m_pRmtData.EngVal(tb.Text);
                // The ID is compared by its enum name. Only the period entry may carry the literal
                // text "INF", which is stored unconverted instead of going through EngVal.
                if (c_CmnCtrlInfo[i].id.ToString() != "period")
                { 
                    m_pRmtData.SetSettingCommon(c_CmnCtrlInfo[i].id, setval.ToString(), iRange, true);
                }
                else
                {
                    if(tb.Text != "INF")
                    { 
                        m_pRmtData.SetSettingCommon(c_CmnCtrlInfo[i].id, setval.ToString(), iRange, true);
                    }
                    else
                    {
                        m_pRmtData.SetSettingCommon(c_CmnCtrlInfo[i].id, tb.Text, iRange, true);
                    }
                }
                
                // The amplitude unit label follows the range index: 0 or 3 gives "[Vp-p]", and any
                // other index, for example 1, gives "[Vpk]".
                if (iRange == 0 || iRange == 3)
                {
                    Lbl_03_08.Text = "[Vp-p]";
                }
                else
                {
                    Lbl_03_08.Text = "[Vpk]";
                }
                return;
            }
        }
    }

    /// <summary>
    /// CH2 counterpart of Text_Box_Leave. It reads the range of channel index 1 once before
    /// searching and writes through SetSettingCommonCH2, with the same "INF" and unit-label rules.
    /// </summary>
    private void Text_Box_LeaveCH2(object sender, EventArgs e)
    {
        TextBox tb = sender as TextBox;
        if (tb == null) return;

        int iRange = 0;
        m_pRmtData.GetSettingComboBox(1, out iRange);
        for (int i = 0; i < c_CmnCtrlInfoCH2.Length; i++)
        {
            if (sender.Equals(c_CmnCtrlInfoCH2[i].ctrl))
            {
                // RmtMgrへセットする
                double setval = m_pRmtData.EngVal(tb.Text);
                if (c_CmnCtrlInfoCH2[i].id.ToString() != "period")
                { 
                    m_pRmtData.SetSettingCommonCH2(c_CmnCtrlInfoCH2[i].id, setval.ToString(), iRange, true);
                }
                else
                {
                    if (tb.Text != "INF")
                    {
                        m_pRmtData.SetSettingCommonCH2(c_CmnCtrlInfoCH2[i].id, setval.ToString(), iRange, true);
                    }
                    else
                    {
                        m_pRmtData.SetSettingCommonCH2(c_CmnCtrlInfoCH2[i].id, tb.Text, iRange, true);

                    }
                }
                
                if (iRange == 0 || iRange == 3)
                {
                    Lbl_05_08.Text = "[Vp-p]";
                }
                else
                {
                    Lbl_05_08.Text = "[Vpk]";
                }
             
                return;
            }
        }
    }
    #endregion 

    #region 振幅レンジ
    /// <summary>
    /// Applies the new CH1 range. GetSettingComboBoxIndex fills two strings for the selected range
    /// mode, which are stored under the data IDs with numeric values 11 and 12. The range is then
    /// read back to pick the unit label. This handler also runs when UpdateSetting changes
    /// SelectedIndex programmatically.
    /// </summary>
    private void Cmb_cmbBox1_ScaleRange_SelectedIndexChanged(object sender,EventArgs e)
    {
        ComboBox CmbBox = (sender as ComboBox);
        if (CmbBox == null) return;

        // レンジをEnumから設定する
        string[] str = new string[2];
        // Both strings are preset to empty, so any entry the data manager leaves unfilled is
        // stored as an empty string rather than null.
        for (int i = 0; i < str.Length; i++) str[i] = "";

        m_pRmtData.GetSettingComboBoxIndex((DataCommon.EnumSepAmpltRangeMode)(byte)cmbBox1_ScaleRange.SelectedIndex, str);
        m_pRmtData.SetSettingCommon((DataRemote.EnumCommonDataID)(byte)11, (str[0].ToString()), cmbBox1_ScaleRange.SelectedIndex, true);
        m_pRmtData.SetSettingCommon((DataRemote.EnumCommonDataID)(byte)12, (str[1].ToString()), cmbBox1_ScaleRange.SelectedIndex, true);

        int iRange = 0;
        m_pRmtData.GetSettingComboBox(0, out iRange);
        
        if (iRange == 0 || iRange == 3)
        {
            Lbl_03_08.Text = "[Vp-p]";
        }
        else
        {
            Lbl_03_08.Text = "[Vpk]";
        }
    }


    /// <summary>
    /// CH2 counterpart of the CH1 range handler. It writes through SetSettingCommonCH2 and reads
    /// the range of channel index 1 for Lbl_05_08.
    /// </summary>
    private void Cmb_cmbBox2_ScaleRange_SelectedIndexChanged(object sender,EventArgs e)
    {
        ComboBox CmbBox = (sender as ComboBox);
        if (CmbBox == null) return;

        // レンジをEnumから設定する
        string[] str = new string[2];
        for (int i = 0; i < str.Length; i++) str[i] = "";

        m_pRmtData.GetSettingComboBoxIndex((DataCommon.EnumSepAmpltRangeMode)(byte)cmbBox2_ScaleRange.SelectedIndex, str);
        m_pRmtData.SetSettingCommonCH2((DataRemote.EnumCommonDataID)(byte)11, (str[0].ToString()), cmbBox2_ScaleRange.SelectedIndex, true);
        m_pRmtData.SetSettingCommonCH2((DataRemote.EnumCommonDataID)(byte)12, (str[1].ToString()), cmbBox2_ScaleRange.SelectedIndex, true);

        int iRange = 0;
        m_pRmtData.GetSettingComboBox(1, out iRange);
        if (iRange == 0 || iRange == 3)
        {
            Lbl_05_08.Text = "[Vp-p]";
        }
        else
        {
            Lbl_05_08.Text = "[Vpk]";
        }
    }


    #endregion

    #region 出力ボタン

    /// <summary>
    /// Toggles output by reading the cached state and requesting the opposite command: when
    /// OutpState is true, OutpOff is requested.
    /// </summary>
    private void Btn_Output_CH1_Click(object sender, EventArgs e)
    {
        if (m_pCmnData == null || m_pComm == null) return; // ポップアップ中はリターン
        bool bOutput = m_pCmnData.OutpState;
        RCComm.EnumCmdReqType opet = (bOutput) ? RCComm.EnumCmdReqType.OutpOff : RCComm.EnumCmdReqType.OutpOn;
        m_pComm.CommandRequest(opet);
    }

    private void Btn_Output_CH2_Click(object sender, EventArgs e)
    {
        if (m_pCmnData == null || m_pComm == null) return; // ポップアップ中はリターン
        bool bOutput = m_pCmnData.OutpStateCH2;
        RCComm.EnumCmdReqType opet = (bOutput) ? RCComm.EnumCmdReqType.OutpOffCH2 : RCComm.EnumCmdReqType.OutpOnCH2;
        m_pComm.CommandRequest(opet);
    }

    /// <summary>
    /// Same toggle pattern for the third channel's output state.
    /// </summary>
    private void Btn_Output_CH3_Click(object sender, EventArgs e)
    {
        if (m_pCmnData == null || m_pComm == null) return; // ポップアップ中はリターン
        bool bOutput = m_pCmnData.OutpStateCH3;
        RCComm.EnumCmdReqType opet = (bOutput) ? RCComm.EnumCmdReqType.OutpOffCH3 : RCComm.EnumCmdReqType.OutpOnCH3;
        m_pComm.CommandRequest(opet);
    }

    /// <summary>
    /// Same toggle pattern for the fourth channel's output state.
    /// </summary>
    private void Btn_Output_CH4_Click(object sender, EventArgs e)
    {
        if (m_pCmnData == null || m_pComm == null) return; // ポップアップ中はリターン
        bool bOutput = m_pCmnData.OutpStateCH4;
        RCComm.EnumCmdReqType opet = (bOutput) ? RCComm.EnumCmdReqType.OutpOffCH4 : RCComm.EnumCmdReqType.OutpOnCH4;
        m_pComm.CommandRequest(opet);
    }
    #endregion 

    #endregion

    #region Button : Sync, Read, Update
    /// <summary>
    /// Sync, Read and Update each issue a single request to the communication manager. m_pComm is
    /// not checked for null here.
    /// </summary>
    private void Btn_Sync_Click(object sender, EventArgs e)
    {
        m_pComm.CommandRequest(RCComm.EnumCmdReqType.RmtSync);  
    }

    private void Btn_Read_Click(object sender, EventArgs e)
    {
        m_pComm.CommandRequest(RCComm.EnumCmdReqType.RmtRefresh);
    }

    private void Btn_Update_Click(object sender, EventArgs e)
    {
        m_pComm.CommandRequest(RCComm.EnumCmdReqType.RmtUpdate);
    }
    #endregion


    #region Menu
    /// <summary>
    /// Opens a settings file; Tool_01 is wired to this handler as well. Only filter index 1 loads a
    /// file. Choosing any other filter closes the dialog with no change. A failed load shows the
    /// manager's message text and leaves m_strFilePath unchanged.
    /// </summary>
    private void Menu_01_01_Click(object sender, EventArgs e)
    {
        using (OpenFileDialog dlg = new OpenFileDialog())
        {
            dlg.Filter = CS_WF198x.src._11.UI_Remote.FormRemote.FormRemote_Res.FILEOPEN_FILTER_DATA;
            dlg.FileName = m_strFilePath;
            if (dlg.ShowDialog(this) != DialogResult.OK)
            {
                dlg.Dispose();
                return; // rtn
            }

            string strMessage = "";
            string strPath = dlg.FileName;

            if (dlg.FilterIndex == 1)
            {
                // wvfファイルの読み込み
                if (!m_pRmtData.LoadFileSetting(strPath, ref strMessage))
                {
                    // ファイル読込み失敗時
                    Utility.UserMessage.UserMessageBox(Parent,
                        string.Format(CS_WF198x.src._11.UI_Remote.FormRemote.FormRemote_Res.Msg_LoadFileError, strMessage),
                        CS_WF198x.src._11.UI_Remote.FormRemote.FormRemote_Res.MsgTitle_LoadFileError);
                    return; // rtn
                }

                // Remembered only after a successful load, so Save overwrites just a file that is
                // known to load.
                m_strFilePath = strPath;
            }
        }
    }

    /// <summary>
    /// Overwrites the remembered file when one is set and still exists. Otherwise it falls back to
    /// the Save As flow. Tool_02 uses this handler too.
    /// </summary>
    private void Menu_01_02_Click(object sender, EventArgs e)
    {
        if (m_strFilePath != "" && File.Exists(m_strFilePath))
        {
            // 上書き保存
            if (!m_pRmtData.SaveFileSetting(m_strFilePath))
            {
                // ファイル保存失敗時
                Utility.UserMessage.UserMessageBox(Parent,
                    CS_WF198x.src._11.UI_Remote.FormRemote.FormRemote_Res.Msg_SaveFileError,
                    CS_WF198x.src._11.UI_Remote.FormRemote.FormRemote_Res.MsgTitle_SaveFileError);
                return; // rtn
            }
        }
        else
        {
            // ファイル指定処理
            Menu_01_03_Click(sender, e);
        }
    }

    /// <summary>
    /// Prompts for a target, prefilling the name without its extension when the remembered file
    /// exists, then saves there. The chosen path does not become m_strFilePath.
    /// </summary>
    private void Menu_01_03_Click(object sender, EventArgs e)
    {
        using (SaveFileDialog dlg = new SaveFileDialog())
        {
            dlg.Filter = CS_WF198x.src._11.UI_Remote.FormRemote.FormRemote_Res.FILESAVE_FILTER_DATA;
            if (File.Exists(m_strFilePath))
            {
                dlg.FileName = Path.GetFileNameWithoutExtension(m_strFilePath);
            }
            if (dlg.ShowDialog(this) != DialogResult.OK)
            {
                dlg.Dispose();
                return; // rtn
            }
            string strPath = dlg.FileName;
            dlg.Dispose();


            // ファイル保存
            if (!m_pRmtData.SaveFileSetting(strPath))
            {
                // ファイル保存失敗時
                Utility.UserMessage.UserMessageBox(Parent,
                    CS_WF198x.src._11.UI_Remote.FormRemote.FormRemote_Res.Msg_SaveFileError,
                    CS_WF198x.src._11.UI_Remote.FormRemote.FormRemote_Res.MsgTitle_SaveFileError);
                return; // rtn
            }
        }
    }

    /// <summary>
    /// Ending the application is left to the common data manager; nothing happens if it has not
    /// been set.
    /// </summary>
    private void Menu_01_04_Click(object sender, EventArgs e)
    {
        if (m_pCmnData != null)
        {
            m_pCmnData.ApplicatinEnd();
        }
    }

    /// <summary>
    /// Memory store.
    /// </summary>
    private void Menu_02_01_Click(object sender, EventArgs e)
    {
        MemoryStoreRequest();
    }

    /// <summary>
    /// Memory recall.
    /// </summary>
    private void Menu_02_02_Click(object sender, EventArgs e)
    {
        MemoryRecallRequest();
    }

    /// <summary>
    /// Memory clear, after confirmation.
    /// </summary>
    private void Menu_02_03_Click(object sender, EventArgs e)
    {
        MemoryClearRequest();
    }

    // Menu : Form : Tool
    private void Menu_04_01_Click(object sender, EventArgs e)
    {
        // This tool-menu item leads to the same confirmed memory clear as Menu_02_03.
        MemoryClearRequest();
    }
    /// <summary>
    /// Opens a non-modal DlgArbMain centred on the main frame. For example, a frame at Left 100 and
    /// Width 800 with a dialog Width of 400 gives Left = 100 + (800 - 400) / 2 = 300. The dialog is
    /// tracked so that it can be cleaned up later.
    /// </summary>
    private void Menu_04_02_Click(object sender, EventArgs e)
    {
        Form pParent = m_pCmnData.MainFrame;

        DlgArbMain dlg = new DlgArbMain(m_pCmnData, m_pComm);

        // Hooked before Show, so the list entry is removed whenever the dialog closes.
        dlg.FormClosed += new FormClosedEventHandler(DlgArbMain_FormClosed);
        dlg.StartPosition = FormStartPosition.Manual;
        dlg.Left = pParent.Left + ((pParent.Width - dlg.Width) / 2);
        dlg.Top = pParent.Top + ((pParent.Height - dlg.Height) / 2);
        dlg.Show();

        m_ArbPopups.Add(dlg);
    }

    /// <summary>
    /// Copies the bar's state to its two top menus. Each change raises Menu_EnabledChanged, which
    /// cascades the state to their items.
    /// </summary>
    private void Bar_Menu_EnabledChanged(object sender, EventArgs e)
    {
        Menu_01.Enabled = Bar_Menu.Enabled;
        Menu_04.Enabled = Bar_Menu.Enabled;
    }

    /// <summary>
    /// Drops the closed dialog from the list, disposing it first if needed. Only the first match is
    /// removed, and the loop stops right after RemoveAt, so the shifting indices are never read.
    /// </summary>
    private void DlgArbMain_FormClosed(object sender, EventArgs e)
    {
        for (int i = 0; i < m_ArbPopups.Count; i ++)
        {
            if (sender.Equals(m_ArbPopups[i]))
            {
                if (!(m_ArbPopups[i].IsDisposed))
                {
                    m_ArbPopups[i].Dispose();
                }
                m_ArbPopups[i] = null;
                m_ArbPopups.RemoveAt(i);
                break; 
            }
        }
    }

    /// <summary>
    /// Spreads a menu's enabled state to its drop-down items. When the menu becomes enabled it also
    /// calls UpdateEnableChange.
    /// </summary>
    private void Menu_EnabledChanged(object sender, EventArgs e)
    {
        ToolStripMenuItem Menu = (ToolStripMenuItem)sender;
        if(Menu == null)
        {
            return;
        }

        this.ChangeMenuEnabled(Menu, Menu.Enabled);
        if(Menu.Enabled == true)
        {
            this.UpdateEnableChange();
        }
    }
    #endregion 
    #endregion



        #region Function

        /// <summary>
        /// Stores the three manager references. It has to run before the control's Load event for
        /// the control to initialise its fields.
        /// </summary>
        public void SetDataInstance(ref DataCommon.DataCommonMgr pCmnData, ref DataRemote.DataRemoteMgr pRmtData, ref RCComm.RemoteControlMgr pComm)
        { 
            m_pCmnData			= pCmnData;
            m_pRmtData			= pRmtData;
            m_pComm				= pComm;
        }

        /// <summary>
        /// Shows or hides the second-channel tab by model. On WF1983 the tab is removed. On WF1984
        /// it is reinserted at index 1 only on a SysSetting notice after a change from WF1983.
        /// Other models leave the tabs untouched.
        /// </summary>
        public void UpdateTabPage(DataCommon.EnumDataCmnNoticeID id)
        {
            switch (m_pCmnData.Model)
            {
                case DataCommon.EnumModel.WF1983:
                    {
                        Tab_ChannelChange.TabPages.Remove(tabPage2);
                        return; // nop
                    }
                case DataCommon.EnumModel.WF1984:
                    {
                        if (id == DataCommon.EnumDataCmnNoticeID.SysSetting &&
                            m_pCmnData.BeforeModel == DataCommon.EnumModel.WF1983)
                        {
                            Tab_ChannelChange.TabPages.Insert(1, tabPage2);
                        }
                        return; // nop
                    }
            }
        }

    /// <summary>
    /// A system-setting change is handled by reloading every control from the data manager.
    /// </summary>
    public void ChangeSystemSetting()
    {
        // リモート画面を更新
        UpdateSetting();
    }

    public void UpdateEnableChange()
    {
    }

    /// <summary>
    /// Enabling the bar cascades through Bar_Menu_EnabledChanged to every menu item.
    /// </summary>
    public void SelectView()
    {
        Bar_Menu.Enabled = true;
    }

    /// <summary>
    /// Disposes every tracked popup, empties the list, and disables the menu bar, which disables
    /// all menu items through the EnabledChanged chain.
    /// </summary>
    public void DeactiveView()
    {
        for (int i = 0; i < m_ArbPopups.Count; i ++)
        {
            if (m_ArbPopups != null && !m_ArbPopups[i].IsDisposed)
            {
                m_ArbPopups[i].Dispose();
            }
            m_ArbPopups[i] = null;
        }
        m_ArbPopups.Clear();
        Bar_Menu.Enabled = false;
    }

    /// <summary>
    /// Returns false and shows a warning while any tracked popup is still undisposed, so the caller
    /// keeps this view. Otherwise it deactivates the view and returns true.
    /// </summary>
    public bool EditAbort()
    {
        // ポップアップがないかチェックする
        if(m_ArbPopups != null)
        {
            for (int i = 0; i < m_ArbPopups.Count; i ++)
            {
                if (!m_ArbPopups[i].IsDisposed)
                {
                    Utility.UserMessage.UserMessageBox(
                        this,
                        CS_WF198x.src._11.UI_Remote.FormRemote.FormRemote_Res.Msg_CloseArbEdit, CS_WF198x.src._11.UI_Remote.FormRemote.FormRemote_Res.MsgTitle_CloseArbEdit,
                        Utility.EnumIconType.ICON_WARNING);
                    return false;
                }
            }
        }

        DeactiveView();
        return true;
        
    }

    /// <summary>
    /// Copies stored values into both channel tables and the range combos. The exception handler
    /// ensures that m_bUpdating is cleared even if a read fails.
    /// </summary>
    public void UpdateSetting()
    {
        // 更新中フラグON
        m_bUpdating = true;

        string tstr;

        try
        {
            SuspendLayout();

            tstr = "";

            for (int i = 0; i < c_CmnCtrlInfo.Length; i++)
            {
                if (c_CmnCtrlInfo[i].ctrl.Enabled) // disabled --> "" にして何も表示しない
                {
                    m_pRmtData.GetSettingCommon(c_CmnCtrlInfo[i].id, out tstr);

                    // Index 9 is the period entry. When the manager reports that channel's period
                    // as infinite, "INF" is shown in place of the stored text.
                    if ((i == 9) && (m_pRmtData.GetSettingCommonInf(DataCommon.EnumChannelType.Ch1)))
                    {
                        tstr = "INF";
                    }
                }
                else
                {
                    tstr = "";
                }
                c_CmnCtrlInfo[i].ctrl.Text			= tstr;
            }

            for (int i = 0; i < c_CmnCtrlInfoCH2.Length; i++)
            {
                if (c_CmnCtrlInfoCH2[i].ctrl.Enabled) // disabled --> "" にして何も表示しない
                {
                    m_pRmtData.GetSettingCommonCH2(c_CmnCtrlInfoCH2[i].id, out tstr);

                    // The same period rule, applied to CH2.
                    if ((i == 9) && (m_pRmtData.GetSettingCommonInf(DataCommon.EnumChannelType.ch2)))
                    {
                        tstr = "INF";
                    }
                }
                else
                {
                    tstr = "";
                }
                c_CmnCtrlInfoCH2[i].ctrl.Text = tstr;
            }
            
            int comcomnum = 0;

            for (int i = 0; i < c_CmncmbBoxInfo.Length; i++)
            {
                if (c_CmncmbBoxInfo[i].comb.Enabled) // disabled --> the first range (index 0) is shown
                {
                    m_pRmtData.GetSettingComboBox(i, out comcomnum);
                }
                else
                {
                    comcomnum = 0;
                }
                // Assigning an index different from the current one raises the range
                // SelectedIndexChanged handler, which writes the range strings back to the data
                // manager.
                c_CmncmbBoxInfo[i].comb.SelectedIndex		= comcomnum;
            }

            ResumeLayout();

        }
        catch(Exception e)
        {
            string st = e.Message;
        }

        // 更新中フラグOFF
        m_bUpdating = false;			
    }
    #endregion


    #region Function : Tools

    // メニューアイテムのEnableを一括設定
    private void ChangeMenuEnabled(ToolStripMenuItem Menu, bool bEnable)
    {
        // Only ToolStripMenuItem children are touched, so other drop-down items such as separators
        // keep their state.
        if (!Menu.HasDropDownItems) return; // nop

        foreach (ToolStripItem tsmi in Menu.DropDownItems)
        {
            if (tsmi is ToolStripMenuItem)
            {
                tsmi.Enabled = bEnable;
            }
        }
    }

    #region メモリ操作処理

    // MemoryStore処理
    private void MemoryStoreRequest()
    {
        // Asks for a memory number. Cancel sends nothing. The number is narrowed to a byte and
        // placed in OpeAddr before the store request is issued.
        using(DlgMemOperation dlg = new DlgMemOperation(DataCommon.EnumRmtOpeCmd.Store))
        {
            if (dlg.ShowDialog(this) != DialogResult.OK)
            {
                return; // rtn
            }
            m_pRmtData.OpeAddr = (byte)dlg.MemoryNo;
            m_pComm.CommandRequest(RCComm.EnumCmdReqType.RmtMemSav);
        }
    }

    // MemoryRecall処理
    private void MemoryRecallRequest()
    {
        // Same flow as store, issuing the recall request instead.
        using(DlgMemOperation dlg = new DlgMemOperation(DataCommon.EnumRmtOpeCmd.Recall))
        {
            if (dlg.ShowDialog(this) != DialogResult.OK)
            {
                return; // rtn
            }
            m_pRmtData.OpeAddr = (byte)dlg.MemoryNo;
            m_pComm.CommandRequest(RCComm.EnumCmdReqType.RmtMemRcl);
        }
    }

    #endregion

    // MemoryClear処理
    private void MemoryClearRequest()
    {
        // Sends the memory reset only when the user answers Yes to the confirmation.
        if (Utility.UserMessage.UserMessageBox(Parent,
                CS_WF198x.src._11.UI_Remote.FormRemote.FormRemote_Res.Msg_ResetMemory, CS_WF198x.src._11.UI_Remote.FormRemote.FormRemote_Res.MsgTitle_ResetMemory,
                Utility.EnumIconType.ICON_QUESTION, Utility.EnumBtnType.BTN_YESNO) != DialogResult.Yes)
        {
            return; // rtn
        }

        m_pComm.CommandRequest(RCComm.EnumCmdReqType.RmtMemRst);
    }
    #endregion

    private void Lbl_03_01_Click(object sender, EventArgs e)
    {

    }

    private void Lbl_03_02_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Wired to Lbl_04_08's Click in InitializeComponent; the body does nothing.
    /// </summary>
    private void label6_Click(object sender, EventArgs e)
    {

    }

    private void Grp_2_Enter(object sender, EventArgs e)
    {

    }

    private void Text_CH2_OutputVoltage_Upper_TextChanged(object sender, EventArgs e)
    {

    }

    private void リセットToolStripMenuItem_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Releases the designer components, then disposes any popup that is still open and clears the
    /// list before the base disposal.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        for (int i = 0; i < m_ArbPopups.Count; i ++)
        {
            if (m_ArbPopups[i] != null && !m_ArbPopups[i].IsDisposed)
            {
                m_ArbPopups[i].Dispose();
            }
            m_ArbPopups[i] = null;
        }
        m_ArbPopups.Clear();
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Container for designer-created components, disposed in Dispose.
    /// </summary>
    private IContainer components = null;

    /// <summary>
    /// Builds the layout. CH1 boxes are wired to Text_Box_Leave and CH2 boxes to Text_Box_LeaveCH2,
    /// and every box uses Text_Box_Enter. The tool buttons reuse the open, save and DlgArbMain menu
    /// handlers.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(FormRemote));
        this.Bar_Tool = new ToolStrip();
        this.Tool_01 = new ToolStripButton();
        this.Tool_02 = new ToolStripButton();
        this.Tool_06 = new ToolStripButton();
        this.Bar_Menu = new MenuStrip();
        this.Menu_01 = new ToolStripMenuItem();
        this.Menu_01_01 = new ToolStripMenuItem();
        this.Menu_01_02 = new ToolStripMenuItem();
        this.Menu_01_03 = new ToolStripMenuItem();
        this.Menu_01_04 = new ToolStripMenuItem();
        this.Menu_04 = new ToolStripMenuItem();
        this.Menu_04_02 = new ToolStripMenuItem();
        this.Menu_04_01 = new ToolStripMenuItem();
        this.Tab_ChannelChange = new TabControl();
        this.tabPage1 = new TabPage();
        this.Grp_2 = new GroupBox();
        this.Text_CH1_Duty_Lower = new TextBox();
        this.Text_CH1_Duty_Upper = new TextBox();
        this.Text_CH1_Phase_Lower = new TextBox();
        this.Text_CH1_Phase_Upper = new TextBox();
        this.Text_CH1_Voltage_Lower = new TextBox();
        this.Text_CH1_Voltage_Upper = new TextBox();
        this.Lbl_04_17 = new Label();
        this.Lbl_04_16 = new Label();
        this.Lbl_04_15 = new Label();
        this.Lbl_04_14 = new Label();
        this.Text_CH1_Freq_Lower = new TextBox();
        this.Text_CH1_Freq_Upper = new TextBox();
        this.Lbl_04_13 = new Label();
        this.Lbl_04_12 = new Label();
        this.Lbl_04_11 = new Label();
        this.Lbl_04_10 = new Label();
        this.Lbl_04_09 = new Label();
        this.Lbl_04_08 = new Label();
        this.Lbl_04_07 = new Label();
        this.Lbl_04_06 = new Label();
        this.Lbl_04_05 = new Label();
        this.Lbl_04_04 = new Label();
        this.Lbl_04_03 = new Label();
        this.Lbl_04_02 = new Label();
        this.Lbl_04_01 = new Label();
        this.Grp_1 = new GroupBox();
        this.Lbl_03_ScaleRange = new Label();
        this.cmbBox1_ScaleRange = new ComboBox();
        this.Lbl_03_sec = new Label();
        this.Lbl_03_period = new Label();
        this.Text_CH1_Period = new TextBox();
        this.Lbl_03_11 = new Label();
        this.Lbl_03_10 = new Label();
        this.Lbl_03_09 = new Label();
        this.Lbl_03_08 = new Label();
        this.Lbl_03_07 = new Label();
        this.Text_CH1_Duty = new TextBox();
        this.Text_CH1_Phase = new TextBox();
        this.Text_CH1_DCOffset = new TextBox();
        this.Text_CH1_Amplitude = new TextBox();
        this.Text_CH1_Frequency = new TextBox();
        this.Lbl_03_06 = new Label();
        this.Lbl_03_05 = new Label();
        this.Lbl_03_04 = new Label();
        this.Lbl_03_03 = new Label();
        this.Lbl_03_02 = new Label();
        this.Lbl_03_01 = new Label();
        this.tabPage2 = new TabPage();
        this.groupBox2 = new GroupBox();
        this.Text_CH2_Duty_Lower = new TextBox();
        this.Text_CH2_Duty_Upper = new TextBox();
        this.Text_CH2_Phase_Lower = new TextBox();
        this.Text_CH2_Phase_Upper = new TextBox();
        this.Text_CH2_Voltage_Lower = new TextBox();
        this.Text_CH2_Voltage_Upper = new TextBox();
        this.Text_CH2_Freq_Lower = new TextBox();
        this.Text_CH2_Freq_Upper = new TextBox();
        this.Lbl_06_17 = new Label();
        this.Lbl_06_16 = new Label();
        this.Lbl_06_15 = new Label();
        this.Lbl_06_14 = new Label();
        this.Lbl_06_13 = new Label();
        this.Lbl_06_12 = new Label();
        this.Lbl_06_11 = new Label();
        this.Lbl_06_10 = new Label();
        this.Lbl_06_09 = new Label();
        this.Lbl_06_08 = new Label();
        this.Lbl_06_07 = new Label();
        this.Lbl_06_06 = new Label();
        this.Lbl_06_05 = new Label();
        this.Lbl_06_04 = new Label();
        this.Lbl_06_03 = new Label();
        this.Lbl_06_02 = new Label();
        this.Lbl_06_01 = new Label();
        this.groupBox1 = new GroupBox();
        this.Lbl_05_ScaleRange = new Label();
        this.cmbBox2_ScaleRange = new ComboBox();
        this.Lbl_05_sec = new Label();
        this.Lbl_05_period = new Label();
        this.Text_CH2_Period = new TextBox();
        this.Lbl_05_11 = new Label();
        this.Lbl_05_10 = new Label();
        this.Lbl_05_09 = new Label();
        this.Lbl_05_08 = new Label();
        this.Lbl_05_07 = new Label();
        this.Text_CH2_Duty = new TextBox();
        this.Text_CH2_Phase = new TextBox();
        this.Text_CH2_DCOffset = new TextBox();
        this.Text_CH2_Amplitude = new TextBox();
        this.Text_CH2_Frequency = new TextBox();
        this.Lbl_05_06 = new Label();
        this.Lbl_05_05 = new Label();
        this.Lbl_05_04 = new Label();
        this.Lbl_05_03 = new Label();
        this.Lbl_05_02 = new Label();
        this.Lbl_05_01 = new Label();
        this.Btn_Sync = new CustomControl.CustomButton();
        this.Btn_Update = new CustomControl.CustomButton();
        this.Btn_Read = new CustomControl.CustomButton();
        this.Bar_Tool.SuspendLayout();
        this.Bar_Menu.SuspendLayout();
        this.Tab_ChannelChange.SuspendLayout();
        this.tabPage1.SuspendLayout();
        this.Grp_2.SuspendLayout();
        this.Grp_1.SuspendLayout();
        this.tabPage2.SuspendLayout();
        this.groupBox2.SuspendLayout();
        this.groupBox1.SuspendLayout();
        this.SuspendLayout();
        // 
        // Bar_Tool
        // 
        resources.ApplyResources(this.Bar_Tool, "Bar_Tool");
        this.Bar_Tool.BackgroundImage = global::CS_WF198x.Properties.Resources.barMainTitle_ToolBar;
        this.Bar_Tool.GripStyle = ToolStripGripStyle.Hidden;
        this.Bar_Tool.ImageScalingSize = new Size(48, 48);
        this.Bar_Tool.Items.AddRange(new ToolStripItem[] {
            this.Tool_01,
            this.Tool_02,
            this.Tool_06});
        this.Bar_Tool.Name = "Bar_Tool";
        this.Bar_Tool.RenderMode = ToolStripRenderMode.System;
        // 
        // Tool_01
        // 
        resources.ApplyResources(this.Tool_01, "Tool_01");
        this.Tool_01.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.Tool_01.Image = global::CS_WF198x.Properties.Resources.iconOpenFile;
        this.Tool_01.Margin = new Padding(2);
        this.Tool_01.MergeIndex = 0;
        this.Tool_01.Name = "Tool_01";
        this.Tool_01.Click += new EventHandler(this.Menu_01_01_Click);
        // 
        // Tool_02
        // 
        resources.ApplyResources(this.Tool_02, "Tool_02");
        this.Tool_02.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.Tool_02.Image = global::CS_WF198x.Properties.Resources.iconSaveFile;
        this.Tool_02.Margin = new Padding(2);
        this.Tool_02.MergeIndex = 0;
        this.Tool_02.Name = "Tool_02";
        this.Tool_02.Click += new EventHandler(this.Menu_01_02_Click);
        // 
        // Tool_06
        // 
        resources.ApplyResources(this.Tool_06, "Tool_06");
        this.Tool_06.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.Tool_06.Image = global::CS_WF198x.Properties.Resources.iconGoWAVEDESIGNER;
        this.Tool_06.Margin = new Padding(2);
        this.Tool_06.MergeIndex = 0;
        this.Tool_06.Name = "Tool_06";
        this.Tool_06.Click += new EventHandler(this.Menu_04_02_Click);
        // 
        // Bar_Menu
        // 
        resources.ApplyResources(this.Bar_Menu, "Bar_Menu");
        this.Bar_Menu.BackColor = SystemColors.Control;
        this.Bar_Menu.BackgroundImage = global::CS_WF198x.Properties.Resources.barMainTitle_Menu;
        this.Bar_Menu.GripMargin = new Padding(0);
        this.Bar_Menu.Items.AddRange(new ToolStripItem[] {
            this.Menu_01,
            this.Menu_04});
        this.Bar_Menu.Name = "Bar_Menu";
        this.Bar_Menu.Stretch = false;
        this.Bar_Menu.EnabledChanged += new EventHandler(this.Bar_Menu_EnabledChanged);
        // 
        // Menu_01
        // 
        this.Menu_01.DropDownItems.AddRange(new ToolStripItem[] {
            this.Menu_01_01,
            this.Menu_01_02,
            this.Menu_01_03,
            this.Menu_01_04});
        this.Menu_01.ForeColor = Color.White;
        this.Menu_01.Name = "Menu_01";
        resources.ApplyResources(this.Menu_01, "Menu_01");
        this.Menu_01.EnabledChanged += new EventHandler(this.Menu_EnabledChanged);
        // 
        // Menu_01_01
        // 
        this.Menu_01_01.Name = "Menu_01_01";
        resources.ApplyResources(this.Menu_01_01, "Menu_01_01");
        this.Menu_01_01.Click += new EventHandler(this.Menu_01_01_Click);
        // 
        // Menu_01_02
        // 
        this.Menu_01_02.Name = "Menu_01_02";
        resources.ApplyResources(this.Menu_01_02, "Menu_01_02");
        this.Menu_01_02.Click += new EventHandler(this.Menu_01_02_Click);
        // 
        // Menu_01_03
        // 
        this.Menu_01_03.Name = "Menu_01_03";
        resources.ApplyResources(this.Menu_01_03, "Menu_01_03");
        this.Menu_01_03.Click += new EventHandler(this.Menu_01_03_Click);
        // 
        // Menu_01_04
        // 
        this.Menu_01_04.Name = "Menu_01_04";
        resources.ApplyResources(this.Menu_01_04, "Menu_01_04");
        this.Menu_01_04.Click += new EventHandler(this.Menu_01_04_Click);
        // 
        // Menu_04
        // 
        this.Menu_04.DropDownItems.AddRange(new ToolStripItem[] {
            this.Menu_04_02,
            this.Menu_04_01});
        this.Menu_04.ForeColor = Color.White;
        this.Menu_04.Name = "Menu_04";
        resources.ApplyResources(this.Menu_04, "Menu_04");
        this.Menu_04.EnabledChanged += new EventHandler(this.Menu_EnabledChanged);
        // 
        // Menu_04_02
        // 
        this.Menu_04_02.Name = "Menu_04_02";
        resources.ApplyResources(this.Menu_04_02, "Menu_04_02");
        this.Menu_04_02.Click += new EventHandler(this.Menu_04_02_Click);
        // 
        // Menu_04_01
        // 
        this.Menu_04_01.Name = "Menu_04_01";
        resources.ApplyResources(this.Menu_04_01, "Menu_04_01");
        this.Menu_04_01.Click += new EventHandler(this.Menu_04_01_Click);
        // 
        // Tab_ChannelChange
        // 
        this.Tab_ChannelChange.Controls.Add(this.tabPage1);
        this.Tab_ChannelChange.Controls.Add(this.tabPage2);
        resources.ApplyResources(this.Tab_ChannelChange, "Tab_ChannelChange");
        this.Tab_ChannelChange.Name = "Tab_ChannelChange";
        this.Tab_ChannelChange.SelectedIndex = 0;
        // 
        // tabPage1
        // 
        this.tabPage1.BackColor = Color.FromArgb(244, 249, 255);
        this.tabPage1.Controls.Add(this.Grp_2);
        this.tabPage1.Controls.Add(this.Grp_1);
        resources.ApplyResources(this.tabPage1, "tabPage1");
        this.tabPage1.Name = "tabPage1";
        // 
        // Grp_2
        // 
        this.Grp_2.Controls.Add(this.Text_CH1_Duty_Lower);
        this.Grp_2.Controls.Add(this.Text_CH1_Duty_Upper);
        this.Grp_2.Controls.Add(this.Text_CH1_Phase_Lower);
        this.Grp_2.Controls.Add(this.Text_CH1_Phase_Upper);
        this.Grp_2.Controls.Add(this.Text_CH1_Voltage_Lower);
        this.Grp_2.Controls.Add(this.Text_CH1_Voltage_Upper);
        this.Grp_2.Controls.Add(this.Lbl_04_17);
        this.Grp_2.Controls.Add(this.Lbl_04_16);
        this.Grp_2.Controls.Add(this.Lbl_04_15);
        this.Grp_2.Controls.Add(this.Lbl_04_14);
        this.Grp_2.Controls.Add(this.Text_CH1_Freq_Lower);
        this.Grp_2.Controls.Add(this.Text_CH1_Freq_Upper);
        this.Grp_2.Controls.Add(this.Lbl_04_13);
        this.Grp_2.Controls.Add(this.Lbl_04_12);
        this.Grp_2.Controls.Add(this.Lbl_04_11);
        this.Grp_2.Controls.Add(this.Lbl_04_10);
        this.Grp_2.Controls.Add(this.Lbl_04_09);
        this.Grp_2.Controls.Add(this.Lbl_04_08);
        this.Grp_2.Controls.Add(this.Lbl_04_07);
        this.Grp_2.Controls.Add(this.Lbl_04_06);
        this.Grp_2.Controls.Add(this.Lbl_04_05);
        this.Grp_2.Controls.Add(this.Lbl_04_04);
        this.Grp_2.Controls.Add(this.Lbl_04_03);
        this.Grp_2.Controls.Add(this.Lbl_04_02);
        this.Grp_2.Controls.Add(this.Lbl_04_01);
        resources.ApplyResources(this.Grp_2, "Grp_2");
        this.Grp_2.Name = "Grp_2";
        this.Grp_2.TabStop = false;
        this.Grp_2.Enter += new EventHandler(this.Grp_2_Enter);
        // 
        // Text_CH1_Duty_Lower
        // 
        resources.ApplyResources(this.Text_CH1_Duty_Lower, "Text_CH1_Duty_Lower");
        this.Text_CH1_Duty_Lower.Name = "Text_CH1_Duty_Lower";
        this.Text_CH1_Duty_Lower.Enter += new EventHandler(this.Text_Box_Enter);
        this.Text_CH1_Duty_Lower.Leave += new EventHandler(this.Text_Box_Leave);
        // 
        // Text_CH1_Duty_Upper
        // 
        resources.ApplyResources(this.Text_CH1_Duty_Upper, "Text_CH1_Duty_Upper");
        this.Text_CH1_Duty_Upper.Name = "Text_CH1_Duty_Upper";
        this.Text_CH1_Duty_Upper.Enter += new EventHandler(this.Text_Box_Enter);
        this.Text_CH1_Duty_Upper.Leave += new EventHandler(this.Text_Box_Leave);
        // 
        // Text_CH1_Phase_Lower
        // 
        resources.ApplyResources(this.Text_CH1_Phase_Lower, "Text_CH1_Phase_Lower");
        this.Text_CH1_Phase_Lower.Name = "Text_CH1_Phase_Lower";
        this.Text_CH1_Phase_Lower.Enter += new EventHandler(this.Text_Box_Enter);
        this.Text_CH1_Phase_Lower.Leave += new EventHandler(this.Text_Box_Leave);
        // 
        // Text_CH1_Phase_Upper
        // 
        resources.ApplyResources(this.Text_CH1_Phase_Upper, "Text_CH1_Phase_Upper");
        this.Text_CH1_Phase_Upper.Name = "Text_CH1_Phase_Upper";
        this.Text_CH1_Phase_Upper.Enter += new EventHandler(this.Text_Box_Enter);
        this.Text_CH1_Phase_Upper.Leave += new EventHandler(this.Text_Box_Leave);
        // 
        // Text_CH1_Voltage_Lower
        // 
        resources.ApplyResources(this.Text_CH1_Voltage_Lower, "Text_CH1_Voltage_Lower");
        this.Text_CH1_Voltage_Lower.Name = "Text_CH1_Voltage_Lower";
        this.Text_CH1_Voltage_Lower.Enter += new EventHandler(this.Text_Box_Enter);
        this.Text_CH1_Voltage_Lower.Leave += new EventHandler(this.Text_Box_Leave);
        // 
        // Text_CH1_Voltage_Upper
        // 
        resources.ApplyResources(this.Text_CH1_Voltage_Upper, "Text_CH1_Voltage_Upper");
        this.Text_CH1_Voltage_Upper.Name = "Text_CH1_Voltage_Upper";
        this.Text_CH1_Voltage_Upper.Enter += new EventHandler(this.Text_Box_Enter);
        this.Text_CH1_Voltage_Upper.Leave += new EventHandler(this.Text_Box_Leave);
        // 
        // Lbl_04_17
        // 
        resources.ApplyResources(this.Lbl_04_17, "Lbl_04_17");
        this.Lbl_04_17.Name = "Lbl_04_17";
        // 
        // Lbl_04_16
        // 
        resources.ApplyResources(this.Lbl_04_16, "Lbl_04_16");
        this.Lbl_04_16.Name = "Lbl_04_16";
        // 
        // Lbl_04_15
        // 
        resources.ApplyResources(this.Lbl_04_15, "Lbl_04_15");
        this.Lbl_04_15.Name = "Lbl_04_15";
        // 
        // Lbl_04_14
        // 
        resources.ApplyResources(this.Lbl_04_14, "Lbl_04_14");
        this.Lbl_04_14.Name = "Lbl_04_14";
        // 
        // Text_CH1_Freq_Lower
        // 
        resources.ApplyResources(this.Text_CH1_Freq_Lower, "Text_CH1_Freq_Lower");
        this.Text_CH1_Freq_Lower.Name = "Text_CH1_Freq_Lower";
        this.Text_CH1_Freq_Lower.Enter += new EventHandler(this.Text_Box_Enter);
        this.Text_CH1_Freq_Lower.Leave += new EventHandler(this.Text_Box_Leave);
        // 
        // Text_CH1_Freq_Upper
        // 
        resources.ApplyResources(this.Text_CH1_Freq_Upper, "Text_CH1_Freq_Upper");
        this.Text_CH1_Freq_Upper.Name = "Text_CH1_Freq_Upper";
        this.Text_CH1_Freq_Upper.Enter += new EventHandler(this.Text_Box_Enter);
        this.Text_CH1_Freq_Upper.Leave += new EventHandler(this.Text_Box_Leave);
        // 
        // Lbl_04_13
        // 
        this.Lbl_04_13.BackColor = Color.LightSteelBlue;
        this.Lbl_04_13.BorderStyle = BorderStyle.FixedSingle;
        resources.ApplyResources(this.Lbl_04_13, "Lbl_04_13");
        this.Lbl_04_13.ForeColor = Color.Navy;
        this.Lbl_04_13.Name = "Lbl_04_13";
        // 
        // Lbl_04_12
        // 
        this.Lbl_04_12.BackColor = Color.LightSteelBlue;
        this.Lbl_04_12.BorderStyle = BorderStyle.FixedSingle;
        resources.ApplyResources(this.Lbl_04_12, "Lbl_04_12");
        this.Lbl_04_12.ForeColor = Color.Navy;
        this.Lbl_04_12.Name = "Lbl_04_12";
        // 
        // Lbl_04_11
        // 
        this.Lbl_04_11.BackColor = Color.LightSteelBlue;
        this.Lbl_04_11.BorderStyle = BorderStyle.FixedSingle;
        resources.ApplyResources(this.Lbl_04_11, "Lbl_04_11");
        this.Lbl_04_11.ForeColor = Color.Navy;
        this.Lbl_04_11.Name = "Lbl_04_11";
        // 
        // Lbl_04_10
        // 
        this.Lbl_04_10.BackColor = Color.LightSteelBlue;
        this.Lbl_04_10.BorderStyle = BorderStyle.FixedSingle;
        resources.ApplyResources(this.Lbl_04_10, "Lbl_04_10");
        this.Lbl_04_10.ForeColor = Color.Navy;
        this.Lbl_04_10.Name = "Lbl_04_10";
        // 
        // Lbl_04_09
        // 
        this.Lbl_04_09.BackColor = Color.LightSteelBlue;
        this.Lbl_04_09.BorderStyle = BorderStyle.FixedSingle;
        resources.ApplyResources(this.Lbl_04_09, "Lbl_04_09");
        this.Lbl_04_09.ForeColor = Color.Navy;
        this.Lbl_04_09.Name = "Lbl_04_09";
        // 
        // Lbl_04_08
        // 
        this.Lbl_04_08.BackColor = Color.LightSteelBlue;
        this.Lbl_04_08.BorderStyle = BorderStyle.FixedSingle;
        resources.ApplyResources(this.Lbl_04_08, "Lbl_04_08");
        this.Lbl_04_08.ForeColor = Color.Navy;
        this.Lbl_04_08.Name = "Lbl_04_08";
        this.Lbl_04_08.Click += new EventHandler(this.label6_Click);
        // 
        // Lbl_04_07
        // 
        this.Lbl_04_07.BackColor = Color.LightSteelBlue;
        this.Lbl_04_07.BorderStyle = BorderStyle.FixedSingle;
        resources.ApplyResources(this.Lbl_04_07, "Lbl_04_07");
        this.Lbl_04_07.ForeColor = Color.Navy;
        this.Lbl_04_07.Name = "Lbl_04_07";
        // 
        // Lbl_04_06
        // 
        this.Lbl_04_06.BackColor = Color.LightSteelBlue;
        this.Lbl_04_06.BorderStyle = BorderStyle.FixedSingle;
        resources.ApplyResources(this.Lbl_04_06, "Lbl_04_06");
        this.Lbl_04_06.ForeColor = Color.Navy;
        this.Lbl_04_06.Name = "Lbl_04_06";
        // 
        // Lbl_04_05
        // 
        resources.ApplyResources(this.Lbl_04_05, "Lbl_04_05");
        this.Lbl_04_05.Name = "Lbl_04_05";
        // 
        // Lbl_04_04
        // 
        resources.ApplyResources(this.Lbl_04_04, "Lbl_04_04");
        this.Lbl_04_04.Name = "Lbl_04_04";
        // 
        // Lbl_04_03
        // 
        resources.ApplyResources(this.Lbl_04_03, "Lbl_04_03");
        this.Lbl_04_03.Name = "Lbl_04_03";
        // 
        // Lbl_04_02
        // 
        resources.ApplyResources(this.Lbl_04_02, "Lbl_04_02");
        this.Lbl_04_02.Name = "Lbl_04_02";
        // 
        // Lbl_04_01
        // 
        resources.ApplyResources(this.Lbl_04_01, "Lbl_04_01");
        this.Lbl_04_01.ForeColor = Color.Navy;
        this.Lbl_04_01.Name = "Lbl_04_01";
        // 
        // Grp_1
        // 
        this.Grp_1.Controls.Add(this.Lbl_03_ScaleRange);
        this.Grp_1.Controls.Add(this.cmbBox1_ScaleRange);
        this.Grp_1.Controls.Add(this.Lbl_03_sec);
        this.Grp_1.Controls.Add(this.Lbl_03_period);
        this.Grp_1.Controls.Add(this.Text_CH1_Period);
        this.Grp_1.Controls.Add(this.Lbl_03_11);
        this.Grp_1.Controls.Add(this.Lbl_03_10);
        this.Grp_1.Controls.Add(this.Lbl_03_09);
        this.Grp_1.Controls.Add(this.Lbl_03_08);
        this.Grp_1.Controls.Add(this.Lbl_03_07);
        this.Grp_1.Controls.Add(this.Text_CH1_Duty);
        this.Grp_1.Controls.Add(this.Text_CH1_Phase);
        this.Grp_1.Controls.Add(this.Text_CH1_DCOffset);
        this.Grp_1.Controls.Add(this.Text_CH1_Amplitude);
        this.Grp_1.Controls.Add(this.Text_CH1_Frequency);
        this.Grp_1.Controls.Add(this.Lbl_03_06);
        this.Grp_1.Controls.Add(this.Lbl_03_05);
        this.Grp_1.Controls.Add(this.Lbl_03_04);
        this.Grp_1.Controls.Add(this.Lbl_03_03);
        this.Grp_1.Controls.Add(this.Lbl_03_02);
        this.Grp_1.Controls.Add(this.Lbl_03_01);
        resources.ApplyResources(this.Grp_1, "Grp_1");
        this.Grp_1.Name = "Grp_1";
        this.Grp_1.TabStop = false;
        // 
        // Lbl_03_ScaleRange
        // 
        resources.ApplyResources(this.Lbl_03_ScaleRange, "Lbl_03_ScaleRange");
        this.Lbl_03_ScaleRange.Name = "Lbl_03_ScaleRange";
        // 
        // cmbBox1_ScaleRange
        // 
        this.cmbBox1_ScaleRange.AutoCompleteCustomSource.AddRange(new string[] {
            resources.GetString("cmbBox1_ScaleRange.AutoCompleteCustomSource"),
            resources.GetString("cmbBox1_ScaleRange.AutoCompleteCustomSource1"),
            resources.GetString("cmbBox1_ScaleRange.AutoCompleteCustomSource2"),
            resources.GetString("cmbBox1_ScaleRange.AutoCompleteCustomSource3"),
            resources.GetString("cmbBox1_ScaleRange.AutoCompleteCustomSource4"),
            resources.GetString("cmbBox1_ScaleRange.AutoCompleteCustomSource5")});
        resources.ApplyResources(this.cmbBox1_ScaleRange, "cmbBox1_ScaleRange");
        this.cmbBox1_ScaleRange.FormattingEnabled = true;
        this.cmbBox1_ScaleRange.Items.AddRange(new object[] {
            resources.GetString("cmbBox1_ScaleRange.Items"),
            resources.GetString("cmbBox1_ScaleRange.Items1"),
            resources.GetString("cmbBox1_ScaleRange.Items2"),
            resources.GetString("cmbBox1_ScaleRange.Items3"),
            resources.GetString("cmbBox1_ScaleRange.Items4"),
            resources.GetString("cmbBox1_ScaleRange.Items5")});
        this.cmbBox1_ScaleRange.Name = "cmbBox1_ScaleRange";
        this.cmbBox1_ScaleRange.SelectedIndexChanged += new EventHandler(this.Cmb_cmbBox1_ScaleRange_SelectedIndexChanged);
        // 
        // Lbl_03_sec
        // 
        resources.ApplyResources(this.Lbl_03_sec, "Lbl_03_sec");
        this.Lbl_03_sec.Name = "Lbl_03_sec";
        // 
        // Lbl_03_period
        // 
        resources.ApplyResources(this.Lbl_03_period, "Lbl_03_period");
        this.Lbl_03_period.Name = "Lbl_03_period";
        // 
        // Text_CH1_Period
        // 
        resources.ApplyResources(this.Text_CH1_Period, "Text_CH1_Period");
        this.Text_CH1_Period.Name = "Text_CH1_Period";
        this.Text_CH1_Period.Enter += new EventHandler(this.Text_Box_Enter);
        this.Text_CH1_Period.Leave += new EventHandler(this.Text_Box_Leave);
        // 
        // Lbl_03_11
        // 
        resources.ApplyResources(this.Lbl_03_11, "Lbl_03_11");
        this.Lbl_03_11.Name = "Lbl_03_11";
        // 
        // Lbl_03_10
        // 
        resources.ApplyResources(this.Lbl_03_10, "Lbl_03_10");
        this.Lbl_03_10.Name = "Lbl_03_10";
        // 
        // Lbl_03_09
        // 
        resources.ApplyResources(this.Lbl_03_09, "Lbl_03_09");
        this.Lbl_03_09.Name = "Lbl_03_09";
        // 
        // Lbl_03_08
        // 
        resources.ApplyResources(this.Lbl_03_08, "Lbl_03_08");
        this.Lbl_03_08.Name = "Lbl_03_08";
        // 
        // Lbl_03_07
        // 
        resources.ApplyResources(this.Lbl_03_07, "Lbl_03_07");
        this.Lbl_03_07.Name = "Lbl_03_07";
        // 
        // Text_CH1_Duty
        // 
        resources.ApplyResources(this.Text_CH1_Duty, "Text_CH1_Duty");
        this.Text_CH1_Duty.Name = "Text_CH1_Duty";
        this.Text_CH1_Duty.Enter += new EventHandler(this.Text_Box_Enter);
        this.Text_CH1_Duty.Leave += new EventHandler(this.Text_Box_Leave);
        // 
        // Text_CH1_Phase
        // 
        resources.ApplyResources(this.Text_CH1_Phase, "Text_CH1_Phase");
        this.Text_CH1_Phase.Name = "Text_CH1_Phase";
        this.Text_CH1_Phase.Enter += new EventHandler(this.Text_Box_Enter);
        this.Text_CH1_Phase.Leave += new EventHandler(this.Text_Box_Leave);
        // 
        // Text_CH1_DCOffset
        // 
        resources.ApplyResources(this.Text_CH1_DCOffset, "Text_CH1_DCOffset");
        this.Text_CH1_DCOffset.Name = "Text_CH1_DCOffset";
        this.Text_CH1_DCOffset.Enter += new EventHandler(this.Text_Box_Enter);
        this.Text_CH1_DCOffset.Leave += new EventHandler(this.Text_Box_Leave);
        // 
        // Text_CH1_Amplitude
        // 
        resources.ApplyResources(this.Text_CH1_Amplitude, "Text_CH1_Amplitude");
        this.Text_CH1_Amplitude.Name = "Text_CH1_Amplitude";
        this.Text_CH1_Amplitude.Enter += new EventHandler(this.Text_Box_Enter);
        this.Text_CH1_Amplitude.Leave += new EventHandler(this.Text_Box_Leave);
        // 
        // Text_CH1_Frequency
        // 
        resources.ApplyResources(this.Text_CH1_Frequency, "Text_CH1_Frequency");
        this.Text_CH1_Frequency.Name = "Text_CH1_Frequency";
        this.Text_CH1_Frequency.Enter += new EventHandler(this.Text_Box_Enter);
        this.Text_CH1_Frequency.Leave += new EventHandler(this.Text_Box_Leave);
        // 
        // Lbl_03_06
        // 
        resources.ApplyResources(this.Lbl_03_06, "Lbl_03_06");
        this.Lbl_03_06.Name = "Lbl_03_06";
        // 
        // Lbl_03_05
        // 
        resources.ApplyResources(this.Lbl_03_05, "Lbl_03_05");
        this.Lbl_03_05.Name = "Lbl_03_05";
        // 
        // Lbl_03_04
        // 
        resources.ApplyResources(this.Lbl_03_04, "Lbl_03_04");
        this.Lbl_03_04.Name = "Lbl_03_04";
        // 
        // Lbl_03_03
        // 
        resources.ApplyResources(this.Lbl_03_03, "Lbl_03_03");
        this.Lbl_03_03.Name = "Lbl_03_03";
        // 
        // Lbl_03_02
        // 
        resources.ApplyResources(this.Lbl_03_02, "Lbl_03_02");
        this.Lbl_03_02.Name = "Lbl_03_02";
        this.Lbl_03_02.Click += new EventHandler(this.Lbl_03_02_Click);
        // 
        // Lbl_03_01
        // 
        resources.ApplyResources(this.Lbl_03_01, "Lbl_03_01");
        this.Lbl_03_01.ForeColor = Color.Navy;
        this.Lbl_03_01.Name = "Lbl_03_01";
        // 
        // tabPage2
        // 
        this.tabPage2.BackColor = Color.FromArgb(244, 249, 255);
        this.tabPage2.Controls.Add(this.groupBox2);
        this.tabPage2.Controls.Add(this.groupBox1);
        resources.ApplyResources(this.tabPage2, "tabPage2");
        this.tabPage2.Name = "tabPage2";
        // 
        // groupBox2
        // 
        this.groupBox2.Controls.Add(this.Text_CH2_Duty_Lower);
        this.groupBox2.Controls.Add(this.Text_CH2_Duty_Upper);
        this.groupBox2.Controls.Add(this.Text_CH2_Phase_Lower);
        this.groupBox2.Controls.Add(this.Text_CH2_Phase_Upper);
        this.groupBox2.Controls.Add(this.Text_CH2_Voltage_Lower);
        this.groupBox2.Controls.Add(this.Text_CH2_Voltage_Upper);
        this.groupBox2.Controls.Add(this.Text_CH2_Freq_Lower);
        this.groupBox2.Controls.Add(this.Text_CH2_Freq_Upper);
        this.groupBox2.Controls.Add(this.Lbl_06_17);
        this.groupBox2.Controls.Add(this.Lbl_06_16);
        this.groupBox2.Controls.Add(this.Lbl_06_15);
        this.groupBox2.Controls.Add(this.Lbl_06_14);
        this.groupBox2.Controls.Add(this.Lbl_06_13);
        this.groupBox2.Controls.Add(this.Lbl_06_12);
        this.groupBox2.Controls.Add(this.Lbl_06_11);
        this.groupBox2.Controls.Add(this.Lbl_06_10);
        this.groupBox2.Controls.Add(this.Lbl_06_09);
        this.groupBox2.Controls.Add(this.Lbl_06_08);
        this.groupBox2.Controls.Add(this.Lbl_06_07);
        this.groupBox2.Controls.Add(this.Lbl_06_06);
        this.groupBox2.Controls.Add(this.Lbl_06_05);
        this.groupBox2.Controls.Add(this.Lbl_06_04);
        this.groupBox2.Controls.Add(this.Lbl_06_03);
        this.groupBox2.Controls.Add(this.Lbl_06_02);
        this.groupBox2.Controls.Add(this.Lbl_06_01);
        resources.ApplyResources(this.groupBox2, "groupBox2");
        this.groupBox2.Name = "groupBox2";
        this.groupBox2.TabStop = false;
        // 
        // Text_CH2_Duty_Lower
        // 
        resources.ApplyResources(this.Text_CH2_Duty_Lower, "Text_CH2_Duty_Lower");
        this.Text_CH2_Duty_Lower.Name = "Text_CH2_Duty_Lower";
        this.Text_CH2_Duty_Lower.Enter += new EventHandler(this.Text_Box_Enter);
        this.Text_CH2_Duty_Lower.Leave += new EventHandler(this.Text_Box_LeaveCH2);
        // 
        // Text_CH2_Duty_Upper
        // 
        resources.ApplyResources(this.Text_CH2_Duty_Upper, "Text_CH2_Duty_Upper");
        this.Text_CH2_Duty_Upper.Name = "Text_CH2_Duty_Upper";
        this.Text_CH2_Duty_Upper.Enter += new EventHandler(this.Text_Box_Enter);
        this.Text_CH2_Duty_Upper.Leave += new EventHandler(this.Text_Box_LeaveCH2);
        // 
        // Text_CH2_Phase_Lower
        // 
        resources.ApplyResources(this.Text_CH2_Phase_Lower, "Text_CH2_Phase_Lower");
        this.Text_CH2_Phase_Lower.Name = "Text_CH2_Phase_Lower";
        this.Text_CH2_Phase_Lower.Enter += new EventHandler(this.Text_Box_Enter);
        this.Text_CH2_Phase_Lower.Leave += new EventHandler(this.Text_Box_LeaveCH2);
        // 
        // Text_CH2_Phase_Upper
        // 
        resources.ApplyResources(this.Text_CH2_Phase_Upper, "Text_CH2_Phase_Upper");
        this.Text_CH2_Phase_Upper.Name = "Text_CH2_Phase_Upper";
        this.Text_CH2_Phase_Upper.Enter += new EventHandler(this.Text_Box_Enter);
        this.Text_CH2_Phase_Upper.Leave += new EventHandler(this.Text_Box_LeaveCH2);
        // 
        // Text_CH2_Voltage_Lower
        // 
        resources.ApplyResources(this.Text_CH2_Voltage_Lower, "Text_CH2_Voltage_Lower");
        this.Text_CH2_Voltage_Lower.Name = "Text_CH2_Voltage_Lower";
        this.Text_CH2_Voltage_Lower.Enter += new EventHandler(this.Text_Box_Enter);
        this.Text_CH2_Voltage_Lower.Leave += new EventHandler(this.Text_Box_LeaveCH2);
        // 
        // Text_CH2_Voltage_Upper
        // 
        resources.ApplyResources(this.Text_CH2_Voltage_Upper, "Text_CH2_Voltage_Upper");
        this.Text_CH2_Voltage_Upper.Name = "Text_CH2_Voltage_Upper";
        this.Text_CH2_Voltage_Upper.Enter += new EventHandler(this.Text_Box_Enter);
        this.Text_CH2_Voltage_Upper.Leave += new EventHandler(this.Text_Box_LeaveCH2);
        // 
        // Text_CH2_Freq_Lower
        // 
        resources.ApplyResources(this.Text_CH2_Freq_Lower, "Text_CH2_Freq_Lower");
        this.Text_CH2_Freq_Lower.Name = "Text_CH2_Freq_Lower";
        this.Text_CH2_Freq_Lower.Enter += new EventHandler(this.Text_Box_Enter);
        this.Text_CH2_Freq_Lower.Leave += new EventHandler(this.Text_Box_LeaveCH2);
        // 
        // Text_CH2_Freq_Upper
        // 
        resources.ApplyResources(this.Text_CH2_Freq_Upper, "Text_CH2_Freq_Upper");
        this.Text_CH2_Freq_Upper.Name = "Text_CH2_Freq_Upper";
        this.Text_CH2_Freq_Upper.Enter += new EventHandler(this.Text_Box_Enter);
        this.Text_CH2_Freq_Upper.Leave += new EventHandler(this.Text_Box_LeaveCH2);
        // 
        // Lbl_06_17
        // 
        resources.ApplyResources(this.Lbl_06_17, "Lbl_06_17");
        this.Lbl_06_17.Name = "Lbl_06_17";
        // 
        // Lbl_06_16
        // 
        resources.ApplyResources(this.Lbl_06_16, "Lbl_06_16");
        this.Lbl_06_16.Name = "Lbl_06_16";
        // 
        // Lbl_06_15
        // 
        resources.ApplyResources(this.Lbl_06_15, "Lbl_06_15");
        this.Lbl_06_15.Name = "Lbl_06_15";
        // 
        // Lbl_06_14
        // 
        resources.ApplyResources(this.Lbl_06_14, "Lbl_06_14");
        this.Lbl_06_14.Name = "Lbl_06_14";
        // 
        // Lbl_06_13
        // 
        this.Lbl_06_13.BackColor = Color.LightSteelBlue;
        this.Lbl_06_13.BorderStyle = BorderStyle.FixedSingle;
        resources.ApplyResources(this.Lbl_06_13, "Lbl_06_13");
        this.Lbl_06_13.ForeColor = Color.Navy;
        this.Lbl_06_13.Name = "Lbl_06_13";
        // 
        // Lbl_06_12
        // 
        this.Lbl_06_12.BackColor = Color.LightSteelBlue;
        this.Lbl_06_12.BorderStyle = BorderStyle.FixedSingle;
        resources.ApplyResources(this.Lbl_06_12, "Lbl_06_12");
        this.Lbl_06_12.ForeColor = Color.Navy;
        this.Lbl_06_12.Name = "Lbl_06_12";
        // 
        // Lbl_06_11
        // 
        this.Lbl_06_11.BackColor = Color.LightSteelBlue;
        this.Lbl_06_11.BorderStyle = BorderStyle.FixedSingle;
        resources.ApplyResources(this.Lbl_06_11, "Lbl_06_11");
        this.Lbl_06_11.ForeColor = Color.Navy;
        this.Lbl_06_11.Name = "Lbl_06_11";
        // 
        // Lbl_06_10
        // 
        this.Lbl_06_10.BackColor = Color.LightSteelBlue;
        this.Lbl_06_10.BorderStyle = BorderStyle.FixedSingle;
        resources.ApplyResources(this.Lbl_06_10, "Lbl_06_10");
        this.Lbl_06_10.ForeColor = Color.Navy;
        this.Lbl_06_10.Name = "Lbl_06_10";
        // 
        // Lbl_06_09
        // 
        this.Lbl_06_09.BackColor = Color.LightSteelBlue;
        this.Lbl_06_09.BorderStyle = BorderStyle.FixedSingle;
        resources.ApplyResources(this.Lbl_06_09, "Lbl_06_09");
        this.Lbl_06_09.ForeColor = Color.Navy;
        this.Lbl_06_09.Name = "Lbl_06_09";
        // 
        // Lbl_06_08
        // 
        this.Lbl_06_08.BackColor = Color.LightSteelBlue;
        this.Lbl_06_08.BorderStyle = BorderStyle.FixedSingle;
        resources.ApplyResources(this.Lbl_06_08, "Lbl_06_08");
        this.Lbl_06_08.ForeColor = Color.Navy;
        this.Lbl_06_08.Name = "Lbl_06_08";
        // 
        // Lbl_06_07
        // 
        this.Lbl_06_07.BackColor = Color.LightSteelBlue;
        this.Lbl_06_07.BorderStyle = BorderStyle.FixedSingle;
        resources.ApplyResources(this.Lbl_06_07, "Lbl_06_07");
        this.Lbl_06_07.ForeColor = Color.Navy;
        this.Lbl_06_07.Name = "Lbl_06_07";
        // 
        // Lbl_06_06
        // 
        this.Lbl_06_06.BackColor = Color.LightSteelBlue;
        this.Lbl_06_06.BorderStyle = BorderStyle.FixedSingle;
        resources.ApplyResources(this.Lbl_06_06, "Lbl_06_06");
        this.Lbl_06_06.ForeColor = Color.Navy;
        this.Lbl_06_06.Name = "Lbl_06_06";
        // 
        // Lbl_06_05
        // 
        resources.ApplyResources(this.Lbl_06_05, "Lbl_06_05");
        this.Lbl_06_05.Name = "Lbl_06_05";
        // 
        // Lbl_06_04
        // 
        resources.ApplyResources(this.Lbl_06_04, "Lbl_06_04");
        this.Lbl_06_04.Name = "Lbl_06_04";
        // 
        // Lbl_06_03
        // 
        resources.ApplyResources(this.Lbl_06_03, "Lbl_06_03");
        this.Lbl_06_03.Name = "Lbl_06_03";
        // 
        // Lbl_06_02
        // 
        resources.ApplyResources(this.Lbl_06_02, "Lbl_06_02");
        this.Lbl_06_02.Name = "Lbl_06_02";
        // 
        // Lbl_06_01
        // 
        resources.ApplyResources(this.Lbl_06_01, "Lbl_06_01");
        this.Lbl_06_01.ForeColor = Color.Navy;
        this.Lbl_06_01.Name = "Lbl_06_01";
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.Lbl_05_ScaleRange);
        this.groupBox1.Controls.Add(this.cmbBox2_ScaleRange);
        this.groupBox1.Controls.Add(this.Lbl_05_sec);
        this.groupBox1.Controls.Add(this.Lbl_05_period);
        this.groupBox1.Controls.Add(this.Text_CH2_Period);
        this.groupBox1.Controls.Add(this.Lbl_05_11);
        this.groupBox1.Controls.Add(this.Lbl_05_10);
        this.groupBox1.Controls.Add(this.Lbl_05_09);
        this.groupBox1.Controls.Add(this.Lbl_05_08);
        this.groupBox1.Controls.Add(this.Lbl_05_07);
        this.groupBox1.Controls.Add(this.Text_CH2_Duty);
        this.groupBox1.Controls.Add(this.Text_CH2_Phase);
        this.groupBox1.Controls.Add(this.Text_CH2_DCOffset);
        this.groupBox1.Controls.Add(this.Text_CH2_Amplitude);
        this.groupBox1.Controls.Add(this.Text_CH2_Frequency);
        this.groupBox1.Controls.Add(this.Lbl_05_06);
        this.groupBox1.Controls.Add(this.Lbl_05_05);
        this.groupBox1.Controls.Add(this.Lbl_05_04);
        this.groupBox1.Controls.Add(this.Lbl_05_03);
        this.groupBox1.Controls.Add(this.Lbl_05_02);
        this.groupBox1.Controls.Add(this.Lbl_05_01);
        resources.ApplyResources(this.groupBox1, "groupBox1");
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.TabStop = false;
        // 
        // Lbl_05_ScaleRange
        // 
        resources.ApplyResources(this.Lbl_05_ScaleRange, "Lbl_05_ScaleRange");
        this.Lbl_05_ScaleRange.Name = "Lbl_05_ScaleRange";
        // 
        // cmbBox2_ScaleRange
        // 
        resources.ApplyResources(this.cmbBox2_ScaleRange, "cmbBox2_ScaleRange");
        this.cmbBox2_ScaleRange.FormattingEnabled = true;
        this.cmbBox2_ScaleRange.Items.AddRange(new object[] {
            resources.GetString("cmbBox2_ScaleRange.Items"),
            resources.GetString("cmbBox2_ScaleRange.Items1"),
            resources.GetString("cmbBox2_ScaleRange.Items2"),
            resources.GetString("cmbBox2_ScaleRange.Items3"),
            resources.GetString("cmbBox2_ScaleRange.Items4"),
            resources.GetString("cmbBox2_ScaleRange.Items5")});
        this.cmbBox2_ScaleRange.Name = "cmbBox2_ScaleRange";
        this.cmbBox2_ScaleRange.SelectedIndexChanged += new EventHandler(this.Cmb_cmbBox2_ScaleRange_SelectedIndexChanged);
        // 
        // Lbl_05_sec
        // 
        resources.ApplyResources(this.Lbl_05_sec, "Lbl_05_sec");
        this.Lbl_05_sec.Name = "Lbl_05_sec";
        // 
        // Lbl_05_period
        // 
        resources.ApplyResources(this.Lbl_05_period, "Lbl_05_period");
        this.Lbl_05_period.Name = "Lbl_05_period";
        // 
        // Text_CH2_Period
        // 
        resources.ApplyResources(this.Text_CH2_Period, "Text_CH2_Period");
        this.Text_CH2_Period.Name = "Text_CH2_Period";
        this.Text_CH2_Period.Enter += new EventHandler(this.Text_Box_Enter);
        this.Text_CH2_Period.Leave += new EventHandler(this.Text_Box_LeaveCH2);
        // 
        // Lbl_05_11
        // 
        resources.ApplyResources(this.Lbl_05_11, "Lbl_05_11");
        this.Lbl_05_11.Name = "Lbl_05_11";
        // 
        // Lbl_05_10
        // 
        resources.ApplyResources(this.Lbl_05_10, "Lbl_05_10");
        this.Lbl_05_10.Name = "Lbl_05_10";
        // 
        // Lbl_05_09
        // 
        resources.ApplyResources(this.Lbl_05_09, "Lbl_05_09");
        this.Lbl_05_09.Name = "Lbl_05_09";
        // 
        // Lbl_05_08
        // 
        resources.ApplyResources(this.Lbl_05_08, "Lbl_05_08");
        this.Lbl_05_08.Name = "Lbl_05_08";
        // 
        // Lbl_05_07
        // 
        resources.ApplyResources(this.Lbl_05_07, "Lbl_05_07");
        this.Lbl_05_07.Name = "Lbl_05_07";
        // 
        // Text_CH2_Duty
        // 
        resources.ApplyResources(this.Text_CH2_Duty, "Text_CH2_Duty");
        this.Text_CH2_Duty.Name = "Text_CH2_Duty";
        this.Text_CH2_Duty.Enter += new EventHandler(this.Text_Box_Enter);
        this.Text_CH2_Duty.Leave += new EventHandler(this.Text_Box_LeaveCH2);
        // 
        // Text_CH2_Phase
        // 
        resources.ApplyResources(this.Text_CH2_Phase, "Text_CH2_Phase");
        this.Text_CH2_Phase.Name = "Text_CH2_Phase";
        this.Text_CH2_Phase.Enter += new EventHandler(this.Text_Box_Enter);
        this.Text_CH2_Phase.Leave += new EventHandler(this.Text_Box_LeaveCH2);
        // 
        // Text_CH2_DCOffset
        // 
        resources.ApplyResources(this.Text_CH2_DCOffset, "Text_CH2_DCOffset");
        this.Text_CH2_DCOffset.Name = "Text_CH2_DCOffset";
        this.Text_CH2_DCOffset.Enter += new EventHandler(this.Text_Box_Enter);
        this.Text_CH2_DCOffset.Leave += new EventHandler(this.Text_Box_LeaveCH2);
        // 
        // Text_CH2_Amplitude
        // 
        resources.ApplyResources(this.Text_CH2_Amplitude, "Text_CH2_Amplitude");
        this.Text_CH2_Amplitude.Name = "Text_CH2_Amplitude";
        this.Text_CH2_Amplitude.Enter += new EventHandler(this.Text_Box_Enter);
        this.Text_CH2_Amplitude.Leave += new EventHandler(this.Text_Box_LeaveCH2);
        // 
        // Text_CH2_Frequency
        // 
        resources.ApplyResources(this.Text_CH2_Frequency, "Text_CH2_Frequency");
        this.Text_CH2_Frequency.Name = "Text_CH2_Frequency";
        this.Text_CH2_Frequency.Enter += new EventHandler(this.Text_Box_Enter);
        this.Text_CH2_Frequency.Leave += new EventHandler(this.Text_Box_LeaveCH2);
        // 
        // Lbl_05_06
        // 
        resources.ApplyResources(this.Lbl_05_06, "Lbl_05_06");
        this.Lbl_05_06.Name = "Lbl_05_06";
        // 
        // Lbl_05_05
        // 
        resources.ApplyResources(this.Lbl_05_05, "Lbl_05_05");
        this.Lbl_05_05.Name = "Lbl_05_05";
        // 
        // Lbl_05_04
        // 
        resources.ApplyResources(this.Lbl_05_04, "Lbl_05_04");
        this.Lbl_05_04.Name = "Lbl_05_04";
        // 
        // Lbl_05_03
        // 
        resources.ApplyResources(this.Lbl_05_03, "Lbl_05_03");
        this.Lbl_05_03.Name = "Lbl_05_03";
        // 
        // Lbl_05_02
        // 
        resources.ApplyResources(this.Lbl_05_02, "Lbl_05_02");
        this.Lbl_05_02.Name = "Lbl_05_02";
        // 
        // Lbl_05_01
        // 
        resources.ApplyResources(this.Lbl_05_01, "Lbl_05_01");
        this.Lbl_05_01.ForeColor = Color.Navy;
        this.Lbl_05_01.Name = "Lbl_05_01";
        // 
        // Btn_Sync
        // 
        resources.ApplyResources(this.Btn_Sync, "Btn_Sync");
        this.Btn_Sync.Image = global::CS_WF198x.Properties.Resources.btnPlane_Normal;
        this.Btn_Sync.Name = "Btn_Sync";
        this.Btn_Sync.OffImage = global::CS_WF198x.Properties.Resources.btnPlane_Normal;
        this.Btn_Sync.OnImage = global::CS_WF198x.Properties.Resources.btnPlane_Normal;
        this.Btn_Sync.UseVisualStyleBackColor = true;
        this.Btn_Sync.Click += new EventHandler(this.Btn_Sync_Click);
        // 
        // Btn_Update
        // 
        resources.ApplyResources(this.Btn_Update, "Btn_Update");
        this.Btn_Update.Image = global::CS_WF198x.Properties.Resources.btnPlane_Normal;
        this.Btn_Update.Name = "Btn_Update";
        this.Btn_Update.OffImage = global::CS_WF198x.Properties.Resources.btnPlane_Normal;
        this.Btn_Update.OnImage = global::CS_WF198x.Properties.Resources.btnPlane_Normal;
        this.Btn_Update.UseVisualStyleBackColor = true;
        this.Btn_Update.Click += new EventHandler(this.Btn_Update_Click);
        // 
        // Btn_Read
        // 
        resources.ApplyResources(this.Btn_Read, "Btn_Read");
        this.Btn_Read.Image = global::CS_WF198x.Properties.Resources.btnPlane_Normal;
        this.Btn_Read.Name = "Btn_Read";
        this.Btn_Read.OffImage = global::CS_WF198x.Properties.Resources.btnPlane_Normal;
        this.Btn_Read.OnImage = global::CS_WF198x.Properties.Resources.btnPlane_Normal;
        this.Btn_Read.UseVisualStyleBackColor = true;
        this.Btn_Read.Click += new EventHandler(this.Btn_Read_Click);
        // 
        // FormRemote
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = AutoScaleMode.Dpi;
        this.BackColor = Color.FromArgb(244, 249, 255);
        this.Controls.Add(this.Btn_Sync);
        this.Controls.Add(this.Tab_ChannelChange);
        this.Controls.Add(this.Btn_Update);
        this.Controls.Add(this.Bar_Tool);
        this.Controls.Add(this.Btn_Read);
        this.Controls.Add(this.Bar_Menu);
        this.ForeColor = Color.Black;
        this.Name = "FormRemote";
        this.Load += new EventHandler(this.FormRemote_Load);
        this.Bar_Tool.ResumeLayout(false);
        this.Bar_Tool.PerformLayout();
        this.Bar_Menu.ResumeLayout(false);
        this.Bar_Menu.PerformLayout();
        this.Tab_ChannelChange.ResumeLayout(false);
        this.tabPage1.ResumeLayout(false);
        this.Grp_2.ResumeLayout(false);
        this.Grp_2.PerformLayout();
        this.Grp_1.ResumeLayout(false);
        this.Grp_1.PerformLayout();
        this.tabPage2.ResumeLayout(false);
        this.groupBox2.ResumeLayout(false);
        this.groupBox2.PerformLayout();
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        this.ResumeLayout(false);
    }

    #endregion

    /// <summary>
    /// Its EnabledChanged event is the root of the chain that enables or disables every menu item.
    /// </summary>
    private MenuStrip Bar_Menu;
    private ToolStripMenuItem Menu_01;
    private ToolStrip Bar_Tool;
    private ToolStripButton Tool_01;
    private ToolStripButton Tool_02;
    private ToolStripMenuItem Menu_01_02;
    private ToolStripMenuItem Menu_01_01;
    private ToolStripMenuItem Menu_01_03;
    private ToolStripMenuItem Menu_04;
    private ToolStripMenuItem Menu_01_04;
    private ToolStripButton Tool_06;
    private ToolStripMenuItem Menu_04_02;
    private CustomControl.CustomButton Btn_Read;
    private CustomControl.CustomButton Btn_Update;
    private TabControl Tab_ChannelChange;
    private TabPage tabPage1;
    private TabPage tabPage2;
    private GroupBox Grp_2;
    private Label Lbl_04_01;
    private GroupBox Grp_1;
    private Label Lbl_03_02;
    private Label Lbl_03_01;
    private Label Lbl_03_11;
    private Label Lbl_03_10;
    private Label Lbl_03_09;
    private Label Lbl_03_08;
    private Label Lbl_03_07;
    private TextBox Text_CH1_Duty;
    private TextBox Text_CH1_Phase;
    private TextBox Text_CH1_DCOffset;
    private TextBox Text_CH1_Amplitude;
    private TextBox Text_CH1_Frequency;
    private Label Lbl_03_06;
    private Label Lbl_03_05;
    private Label Lbl_03_04;
    private Label Lbl_03_03;
    private Label Lbl_04_02;
    private Label Lbl_04_13;
    private Label Lbl_04_12;
    private Label Lbl_04_11;
    private Label Lbl_04_10;
    private Label Lbl_04_09;
    private Label Lbl_04_08;
    private Label Lbl_04_07;
    private Label Lbl_04_06;
    private Label Lbl_04_05;
    private Label Lbl_04_04;
    private Label Lbl_04_03;
    private Label Lbl_04_15;
    private Label Lbl_04_14;
    private Label Lbl_04_17;
    private Label Lbl_04_16;
    private CustomControl.CustomButton Btn_Sync;
    private GroupBox groupBox2;
    private Label Lbl_06_17;
    private Label Lbl_06_16;
    private Label Lbl_06_15;
    private Label Lbl_06_14;
    private Label Lbl_06_13;
    private Label Lbl_06_12;
    private Label Lbl_06_11;
    private Label Lbl_06_10;
    private Label Lbl_06_09;
    private Label Lbl_06_08;
    private Label Lbl_06_07;
    private Label Lbl_06_06;
    private Label Lbl_06_05;
    private Label Lbl_06_04;
    private Label Lbl_06_03;
    private Label Lbl_06_02;
    private Label Lbl_06_01;
    private GroupBox groupBox1;
    private Label Lbl_05_11;
    private Label Lbl_05_10;
    private Label Lbl_05_09;
    private Label Lbl_05_08;
    private Label Lbl_05_07;
    private TextBox Text_CH2_Duty;
    private TextBox Text_CH2_Phase;
    private TextBox Text_CH2_DCOffset;
    private TextBox Text_CH2_Amplitude;
    private TextBox Text_CH2_Frequency;
    private Label Lbl_05_06;
    private Label Lbl_05_05;
    private Label Lbl_05_04;
    private Label Lbl_05_03;
    private Label Lbl_05_02;
    private Label Lbl_05_01;
    private TextBox Text_CH2_Voltage_Upper;
    private TextBox Text_CH2_Freq_Lower;
    private TextBox Text_CH2_Freq_Upper;
    private TextBox Text_CH2_Voltage_Lower;
    private TextBox Text_CH2_Duty_Lower;
    private TextBox Text_CH2_Duty_Upper;
    private TextBox Text_CH2_Phase_Lower;
    private TextBox Text_CH2_Phase_Upper;
    private TextBox Text_CH1_Duty_Lower;
    private TextBox Text_CH1_Duty_Upper;
    private TextBox Text_CH1_Phase_Lower;
    private TextBox Text_CH1_Phase_Upper;
    private TextBox Text_CH1_Voltage_Lower;
    private TextBox Text_CH1_Voltage_Upper;
    private TextBox Text_CH1_Freq_Lower;
    private TextBox Text_CH1_Freq_Upper;
    private ToolStripMenuItem Menu_04_01;
    private Label Lbl_03_sec;
    private Label Lbl_03_period;
    private TextBox Text_CH1_Period;
    /// <summary>
    /// Holds six range entries loaded from resources. The selected index is the range index passed
    /// to the data manager.
    /// </summary>
    private ComboBox cmbBox1_ScaleRange;
    private Label Lbl_03_ScaleRange;
    private Label Lbl_05_sec;
    private Label Lbl_05_period;
    private TextBox Text_CH2_Period;
    /// <summary>
    /// CH2 range selector with six entries; entry 1 in c_CmncmbBoxInfo.
    /// </summary>
    private ComboBox cmbBox2_ScaleRange;
    private Label Lbl_05_ScaleRange;
}
}
