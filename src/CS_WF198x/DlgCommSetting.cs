/*
 * Lets the user pick the instrument model, the remote-control interface and either an IP address
 * or a device ID, and writes them back to the shared DataCommonMgr only when the dialog closes
 * after a confirmed OK. The constructor and Load copy the current settings into the m_ fields and
 * the controls. A change in Cmb_Model recomputes m_PID and rebuilds the interface list through
 * BuildComTypeComboBox, whose index-parallel m_ComTypeList decides which inputs are enabled.
 * Btn_OK validates and confirms, then sets bApply so that DlgCommSetting_FormClosing calls
 * SetCommInfo; Btn_Cancel sets bClose so the close passes without saving. Btn_Search fills
 * Cmb_Device with resources found on the chosen interface.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Text.RegularExpressions;
using System.Reflection;

namespace CS_WF198x
{
    public class DlgCommSetting : Form
    {
        private DataCommon.DataCommonMgr m_CmnData;     // 機種別のデータクラス
        private DataCommon.EnumModel m_SelModel;
        private DataCommon.EnumRemoteCtrlIF m_SelRmtIF;
        /// <summary>
        /// Working copies edited by the dialog; the constructor overwrites each of these
        /// initializers from m_CmnData, so they only matter until it runs.
        /// </summary>
        private string m_IPAddress = "192.168.0.2";
        private string m_SerialNo = "";
        private string m_VID = "0x0D4A";
        private string m_PID = "0x0074";

        /// <summary>
        /// Interface values in the same order as the Cmb_ComType items, so an index into the combo
        /// box is an index here; BuildComTypeComboBox refills both together and nothing else
        /// changes either.
        /// </summary>
        private List<DataCommon.EnumRemoteCtrlIF> m_ComTypeList = new List<DataCommon.EnumRemoteCtrlIF>();

        /// <summary>
        /// bApply is set only by a confirmed OK and makes FormClosing save; bClose is set only by
        /// Cancel and lets FormClosing return without saving and without refusing the close.
        /// </summary>
        private bool bApply;
        private bool bClose;

        private System.ComponentModel.IContainer components;
        private CustomControl.CustomButton Btn_Cancel;
        private CustomControl.CustomButton Btn_OK;
        private System.Windows.Forms.GroupBox Grp_ComSetting;
        private System.Windows.Forms.ComboBox Cmb_Model;
        private System.Windows.Forms.Label Lbl_Model;
        private System.Windows.Forms.Label Lbl_ComType;
        private System.Windows.Forms.ComboBox Cmb_ComType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox Grp_ModelSetting;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.GroupBox Grp_Device;
        private CustomControl.CustomButton Btn_Search;
        private System.Windows.Forms.ComboBox Cmb_Device;
        private System.Windows.Forms.Label Lbl_Device;
        private System.Windows.Forms.Label Lbl_Comments;
        private System.Windows.Forms.GroupBox Grp_IPaddress;
        private System.Windows.Forms.TextBox Text_IPAddress;
        private System.Windows.Forms.Label Lbl_IPAddress;

        /// <summary>
        /// The shared settings object is kept in m_CmnData and only read here for the starting
        /// values; it is written only through SetCommInfo in FormClosing.
        /// </summary>
        public DlgCommSetting(ref DataCommon.DataCommonMgr CmnData)
        {
            InitializeComponent();
            this.bApply = false;
            this.bClose = false;

            this.m_CmnData = CmnData;
            this.m_SelModel = m_CmnData.Model;


            this.m_SelRmtIF = m_CmnData.RemoteCtrlIF;
            this.m_IPAddress = m_CmnData.IPAddress;
            this.m_SerialNo = m_CmnData.SerialNo;
            this.m_VID = m_CmnData.VenderID;
            // m_PID starts from the model in effect when the dialog opens and follows the model
            // chosen in Cmb_Model. Here WF1984 gets its own value; every other model gets the
            // WF1983 value.
            switch(m_CmnData.Model)
            {
                case DataCommon.EnumModel.WF1983:
                    this.m_PID = "0x0074";
                    break;
                case DataCommon.EnumModel.WF1984:
                    this.m_PID = "0x0075";
                    break;
                default:
                    this.m_PID = "0x0074";
                    break;
            }
        }

        /// <summary>
        /// Resets both flags and refills every control from m_CmnData before the user can act.
        /// </summary>
        private void DlgCommSetting_Load(object sender, EventArgs e)
        {
            this.bApply = false;
            this.bClose = false;

            // 機種名ComboBoxのデータバインド
            Cmb_Model.Items.Clear();
            // Each enum value becomes one row holding its display text and its value, under the
            // column names taken from the combo box's DisplayMember and ValueMember ("Name" and
            // "Value" as set in InitializeComponent).
            DataTable t = new DataTable(typeof(DataCommon.EnumModel).ToString());
            t.Columns.Add(Cmb_Model.DisplayMember);
            t.Columns.Add(Cmb_Model.ValueMember);
            foreach (var o in Enum.GetValues(typeof(DataCommon.EnumModel)))
            {
                DataRow r = t.NewRow();
                r[Cmb_Model.DisplayMember] = DataCommon.EnumTextMgr.GetDispText(o);
                r[Cmb_Model.ValueMember] = o;
                t.Rows.Add(r);
            }
            // Binding can raise SelectedValueChanged for the first row before the stored model is
            // selected, which is why m_SelModel is reassigned and selected again right after.
            this.Cmb_Model.DataSource = t;

            // 現在パラメータを表示
            // 機種名(EnumModel)
            this.m_SelModel = m_CmnData.Model;
            // The model is selected by its enum name as text; Cmb_Model_SelectedValueChanged turns
            // that text back into the enum and recomputes m_PID.
            Cmb_Model.SelectedValue = m_SelModel.ToString();
            // 接続種類(EnumRemoteCtrlIF)
            this.m_SelRmtIF = m_CmnData.RemoteCtrlIF;
            Cmb_ComType.SelectedValue = m_SelRmtIF;

            // Builds the interface list for the stored model; a previous Cmb_ComType choice is
            // kept when the new list still offers it, otherwise the first entry is chosen.
            BuildComTypeComboBox();
            // The items are plain display strings from GetDispText, so the stored interface is
            // selected by its display text rather than by value.
            Cmb_ComType.SelectedItem = DataCommon.EnumTextMgr.GetDispText(m_CmnData.ComType);

            // IPアドレス
            Text_IPAddress.Text = m_CmnData.IPAddress;

            // IPアドレスをチェック
            try
            {
                // An unparsable stored address is replaced by the default and Load returns at
                // once, so the enable step below, Cmb_Device.Text and the version label are
                // skipped for this showing.
                System.Net.IPAddress.Parse(Text_IPAddress.Text);
            }
            catch
            {
                Text_IPAddress.Text = "192.168.0.2";
                return;
            }

            // Only LAN takes an address; Cmb_ComType_SelectedIndexChanged applies the same rule
            // when the user changes the interface.
            if (this.m_ComTypeList[Cmb_ComType.SelectedIndex] == DataCommon.EnumRemoteCtrlIF.LAN)
            {
                Text_IPAddress.Enabled = true;
            }
            else
            {
                Text_IPAddress.Enabled = false;
            }

            // 機器ID(シリアルナンバー)
            this.m_IPAddress = m_CmnData.IPAddress;
            this.m_SerialNo = m_CmnData.SerialNo;
            // Cmb_Device is editable, so the stored ID is shown as text even when it is not among
            // any search results.
            Cmb_Device.Text = m_SerialNo;
            
            // アセンブリのバージョン
            Version ver = Assembly.GetExecutingAssembly().GetName().Version;
            lblVersion.Text = ver.ToString();
        }

        /// <summary>
        /// Closes are refused unless Btn_Cancel set bClose or Btn_OK set bApply; a close from the
        /// keyboard with neither flag set leaves the dialog open. With bApply, all six working
        /// values are stored in one SetCommInfo call.
        /// </summary>
        private void DlgCommSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.bClose)
            {
                return;
            }

            if (!this.bApply)
            {
                // ×ボタンで閉じた場合は、キャンセル処理する
                e.Cancel = true;
            }
            else
            {
                // 機種名、接続種類を保存
                this.m_CmnData.SetCommInfo(this.m_SelModel, this.m_VID, this.m_PID, this.m_SelRmtIF, this.m_IPAddress, this.m_SerialNo);
            }
        }

        private void DlgCommSetting_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        /// <summary>
        /// Validates the device ID, asks for confirmation, then copies the text controls into the
        /// working fields; bApply is set last, so a rejected ID or a non-OK answer leaves
        /// FormClosing refusing the close.
        /// </summary>
        private void Btn_OK_Click(object sender, EventArgs e)
        {
            // 機器IDをチェック
            if (!CheckCmb_Device())
            {
                Utility.UserMessage.UserMessageBox(this,
                    CS_WF198x.src._30.Dlg_Common.DlgCommSetting.DlgCommSetting_Res.Msg_DeviceError,
                    CS_WF198x.src._30.Dlg_Common.DlgCommSetting.DlgCommSetting_Res.MsgTitle_ChangeSystem);
                // The invalid ID is cleared so it has to be entered again before a later OK
                // passes.
                Cmb_Device.Text = "";
                return;
            }

            this.bClose = false;

            DialogResult ret = Utility.UserMessage.UserMessageBox(this,
                CS_WF198x.src._30.Dlg_Common.DlgCommSetting.DlgCommSetting_Res.Msg_ChangeSystem,
                CS_WF198x.src._30.Dlg_Common.DlgCommSetting.DlgCommSetting_Res.MsgTitle_ChangeSystem,
                Utility.EnumIconType.ICON_INFOMATION,
                Utility.EnumBtnType.BTN_OK_CAN);

            if (ret != DialogResult.OK)
            {
                this.bApply = false;
                return;
            }

            // The address and ID are read from the controls only here, so edits made before a
            // Cancel never reach m_IPAddress or m_SerialNo.
            this.m_IPAddress = Text_IPAddress.Text;
            this.m_SerialNo = Cmb_Device.Text;
            this.bApply = true;
            // Mono tries the close of the button's DialogResult before this handler (and
            // FormClosing refuses it), so it is started again now that bApply is set.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// bClose lets FormClosing pass without saving; Text_IPAddress is put back to the last
        /// confirmed address so the box matches the working field.
        /// </summary>
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            // IPアドレスを元に戻す
            Text_IPAddress.Text = this.m_IPAddress;
            this.bApply = false;
            this.bClose = true;
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// SelectedValue can be null while the data source is being bound, so the handler waits for
        /// a real row.
        /// </summary>
        private void Cmb_Model_SelectedValueChanged(object sender, EventArgs e)
        {
            if (Cmb_Model.SelectedValue == null)
            {
                return;
            }
            TypeConverter tc = TypeDescriptor.GetConverter(typeof(DataCommon.EnumModel));
            // The value column holds the model as text, and the enum's TypeConverter parses it
            // back by name.
            this.m_SelModel = (DataCommon.EnumModel)tc.ConvertFrom(Cmb_Model.SelectedValue);
            // The product ID follows the chosen model, in the form Btn_Search gives it.
            DataCommon.EnumVenderID venderID = default(DataCommon.EnumVenderID);
            DataCommon.EnumProductID productID = default(DataCommon.EnumProductID);
            m_CmnData.GetModelInfo(this.m_SelModel, ref venderID, ref productID);
            // The ID is written as 0x plus four upper-case hex digits, e.g. 255 gives "0x00FF";
            // the interface list is then rebuilt because the offered interfaces depend on the
            // model.
            this.m_PID = string.Format("0x{0:X4}", (ushort)productID);
            BuildComTypeComboBox();
        }

        private void Cmb_ComType_SelectedValueChanged(object sender, EventArgs e)
        {
            if (Cmb_ComType.SelectedValue == null)
            {
                return;
            }
            TypeConverter tc = TypeDescriptor.GetConverter(typeof(DataCommon.EnumRemoteCtrlIF));
            this.m_SelRmtIF = (DataCommon.EnumRemoteCtrlIF)tc.ConvertFrom(Cmb_ComType.SelectedValue);
        }

        private void Cmb_ModelName_SelectedValueChanged(object sender, EventArgs e)
        {
            BuildComTypeComboBox();
        }
        /// <summary>
        /// Refills Cmb_ComType and m_ComTypeList for m_SelModel while keeping the chosen interface
        /// when the new model offers it. The old choice is read before the refill because the old
        /// index is valid only against the old list; with nothing chosen, VISA_USBTMC is tried.
        /// Example: LAN chosen and a new list [VISA_USBTMC, LAN] gives index 1; with LAN absent
        /// index 0 is taken; an empty list disables the box.
        /// </summary>
        private void BuildComTypeComboBox()
        {
            DataCommon.EnumRemoteCtrlIF selIF = DataCommon.EnumRemoteCtrlIF.VISA_USBTMC;
            if (Cmb_ComType.SelectedIndex >= 0)
            {
                selIF = this.m_ComTypeList[Cmb_ComType.SelectedIndex];
            }

            // GetComTypeList fills the field by reference, replacing the list that the old index
            // referred to.
            m_CmnData.GetComTypeList(this.m_SelModel, ref this.m_ComTypeList);

            Cmb_ComType.Items.Clear();
            Cmb_ComType.Enabled = true;
            for (int i = 0; i < this.m_ComTypeList.Count; i++)
            {
                Cmb_ComType.Items.Add(DataCommon.EnumTextMgr.GetDispText(this.m_ComTypeList[i]));
                if (selIF == this.m_ComTypeList[i])
                {
                    // Setting SelectedIndex raises SelectedIndexChanged, which switches the
                    // enabled inputs and updates m_SelRmtIF through UpdateData.
                    Cmb_ComType.SelectedIndex = i;
                }
            }
            if (Cmb_ComType.Items.Count <= 0)
            {
                Cmb_ComType.Enabled = false;
            }
            else
            {
                if (Cmb_ComType.SelectedIndex < 0)
                {
                    Cmb_ComType.SelectedIndex = 0;
                }
            }
        }

        private void Cmb_Model_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Lists connectable resources on the current interface into Cmb_Device. USBTMC searches by
        /// the model's vendor and product IDs; LAN probes m_IPAddress on port 5025, using the last
        /// confirmed address rather than the text box. A failed call, an empty result or any other
        /// interface returns with the list left empty.
        /// </summary>
        private void Btn_Search_Click(object sender, EventArgs e)
        {
            DataCommon.EnumVenderID venderID = default(DataCommon.EnumVenderID);
            DataCommon.EnumProductID productID = default(DataCommon.EnumProductID);

            List<string> comm_res_list = new List<string>();

            string VenderID = "";
            string ProductID = "";
            string IPAddress = this.m_IPAddress;
            string PortNo = "5025";

            // VenderID/ProductIDを取得。
            m_CmnData.GetModelInfo(this.m_SelModel, ref venderID, ref productID);
            // Both IDs use 0x plus four upper-case hex digits, the same form as m_PID.
            VenderID = string.Format("0x{0:X4}", (ushort)venderID);
            ProductID = string.Format("0x{0:X4}", (ushort)productID);

            // 機種名ComboBoxのデータバインド
            Cmb_Device.Items.Clear();

            // 接続可能なBNC一覧を取得する
            switch (this.m_SelRmtIF)
            {
                case DataCommon.EnumRemoteCtrlIF.VISA_USBTMC:
                    if (!RCComm.RCCommUSBTMC.GetCommResList(VenderID, ProductID, ref comm_res_list))
                    {
                        return;
                    }
                    if (comm_res_list.Count <= 0)
                    {
                        return;
                    }
                    break;
                case DataCommon.EnumRemoteCtrlIF.LAN:
                    if (!RCComm.RCCommTCPIP.GetCommResList(IPAddress, PortNo, ref comm_res_list))
                    {
                        return;
                    }
                    if (comm_res_list.Count <= 0)
                    {
                        return;
                    }
                    break;
                default:
                    return;
            }

            // 取得した機器ID一覧をコンパインボックスに登録する
            foreach (var n in comm_res_list)
            {
                Cmb_Device.Items.Add(n);
            }

        }

        /// <summary>
        /// Same rule as Btn_OK: an invalid ID is reported and cleared as soon as focus leaves the
        /// box.
        /// </summary>
        private void Cmb_Device_Leave(object sender, EventArgs e)
        {
            // 機器IDをチェック
            if (!CheckCmb_Device())
            {
                Utility.UserMessage.UserMessageBox(this,
                    CS_WF198x.src._30.Dlg_Common.DlgCommSetting.DlgCommSetting_Res.Msg_DeviceError,
                    CS_WF198x.src._30.Dlg_Common.DlgCommSetting.DlgCommSetting_Res.MsgTitle_ChangeSystem);
                Cmb_Device.Text = "";
                return;
            }

        }

        /// <summary>
        /// Accepts at most seven characters, all ASCII letters or digits; the regex matches any
        /// other character. Examples: "AB12345" passes, "AB-12" fails on the hyphen, "ABCDEFGH"
        /// fails on its eight characters, and empty text passes.
        /// </summary>
        private bool CheckCmb_Device()
        {
            string str;
            bool bCheckRet = false;

            str = Cmb_Device.Text;

            bCheckRet = !(Regex.IsMatch(str, "[^a-zA-Z0-9]"));
            if (str.Length > 7 || !bCheckRet)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// LAN uses only the address; other interfaces use the device ID and the search button.
        /// UpdateData then copies the new choice into m_SelRmtIF.
        /// </summary>
        private void Cmb_ComType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_ComTypeList[Cmb_ComType.SelectedIndex] == DataCommon.EnumRemoteCtrlIF.LAN)
            {
                Text_IPAddress.Enabled = true;
                Cmb_Device.Enabled = false;
                Btn_Search.Enabled = false;
            }
            else
            {
                Text_IPAddress.Enabled = false;
                Cmb_Device.Enabled = true;
                Btn_Search.Enabled = true;
            }
            UpdateData();
        }

        private void Text_IPAddress_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Invalid text is replaced by the default address as soon as focus leaves the box.
        /// </summary>
        private void Text_IPAddress_Leave(object sender, EventArgs e)
        {
            // IPアドレスをチェック
            try
            {
                System.Net.IPAddress.Parse(Text_IPAddress.Text);
            }
            catch
            {
                Text_IPAddress.Text = "192.168.0.2";
            }
        }
        /// <summary>
        /// The bounds check keeps a -1 or out-of-range index from reading m_ComTypeList.
        /// </summary>
        private void UpdateData()
        {
            if (Cmb_ComType.SelectedIndex >= 0 && Cmb_ComType.SelectedIndex < this.m_ComTypeList.Count)
            {
                this.m_SelRmtIF = this.m_ComTypeList[Cmb_ComType.SelectedIndex];
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// Btn_OK and Btn_Cancel carry DialogResult values and are the form's Accept and Cancel
        /// buttons, so Enter and Esc raise their Click handlers; the Cmb_ComType items added here
        /// are replaced by BuildComTypeComboBox during Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgCommSetting));
            this.Btn_Cancel = new CustomControl.CustomButton();
            this.Btn_OK = new CustomControl.CustomButton();
            this.Grp_ComSetting = new System.Windows.Forms.GroupBox();
            this.Lbl_ComType = new System.Windows.Forms.Label();
            this.Cmb_ComType = new System.Windows.Forms.ComboBox();
            this.Cmb_Model = new System.Windows.Forms.ComboBox();
            this.Lbl_Model = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.Grp_ModelSetting = new System.Windows.Forms.GroupBox();
            this.lblVersion = new System.Windows.Forms.Label();
            this.Grp_Device = new System.Windows.Forms.GroupBox();
            this.Lbl_Comments = new System.Windows.Forms.Label();
            this.Btn_Search = new CustomControl.CustomButton();
            this.Cmb_Device = new System.Windows.Forms.ComboBox();
            this.Lbl_Device = new System.Windows.Forms.Label();
            this.Grp_IPaddress = new System.Windows.Forms.GroupBox();
            this.Text_IPAddress = new System.Windows.Forms.TextBox();
            this.Lbl_IPAddress = new System.Windows.Forms.Label();
            this.Grp_ComSetting.SuspendLayout();
            this.Grp_ModelSetting.SuspendLayout();
            this.Grp_Device.SuspendLayout();
            this.Grp_IPaddress.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.BackColor = System.Drawing.Color.AliceBlue;
            this.Btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.Btn_Cancel, "Btn_Cancel");
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // Btn_OK
            // 
            this.Btn_OK.BackColor = System.Drawing.Color.AliceBlue;
            this.Btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.Btn_OK, "Btn_OK");
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.UseVisualStyleBackColor = true;
            this.Btn_OK.Click += new System.EventHandler(this.Btn_OK_Click);
            // 
            // Grp_ComSetting
            // 
            this.Grp_ComSetting.Controls.Add(this.Lbl_ComType);
            this.Grp_ComSetting.Controls.Add(this.Cmb_ComType);
            resources.ApplyResources(this.Grp_ComSetting, "Grp_ComSetting");
            this.Grp_ComSetting.Name = "Grp_ComSetting";
            this.Grp_ComSetting.TabStop = false;
            // 
            // Lbl_ComType
            // 
            resources.ApplyResources(this.Lbl_ComType, "Lbl_ComType");
            this.Lbl_ComType.Name = "Lbl_ComType";
            // 
            // Cmb_ComType
            // 
            this.Cmb_ComType.DisplayMember = "Name";
            this.Cmb_ComType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ComType.FormattingEnabled = true;
            this.Cmb_ComType.Items.AddRange(new object[] {
            resources.GetString("Cmb_ComType.Items"),
            resources.GetString("Cmb_ComType.Items1")});
            resources.ApplyResources(this.Cmb_ComType, "Cmb_ComType");
            this.Cmb_ComType.Name = "Cmb_ComType";
            this.Cmb_ComType.ValueMember = "Value";
            this.Cmb_ComType.SelectedIndexChanged += new System.EventHandler(this.Cmb_ComType_SelectedIndexChanged);
            this.Cmb_ComType.SelectedValueChanged += new System.EventHandler(this.Cmb_ComType_SelectedValueChanged);
            // 
            // Cmb_Model
            // 
            this.Cmb_Model.DisplayMember = "Name";
            this.Cmb_Model.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Model.FormattingEnabled = true;
            resources.ApplyResources(this.Cmb_Model, "Cmb_Model");
            this.Cmb_Model.Name = "Cmb_Model";
            this.Cmb_Model.ValueMember = "Value";
            this.Cmb_Model.SelectedIndexChanged += new System.EventHandler(this.Cmb_Model_SelectedIndexChanged);
            this.Cmb_Model.SelectedValueChanged += new System.EventHandler(this.Cmb_Model_SelectedValueChanged);
            // 
            // Lbl_Model
            // 
            resources.ApplyResources(this.Lbl_Model, "Lbl_Model");
            this.Lbl_Model.Name = "Lbl_Model";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // Grp_ModelSetting
            // 
            this.Grp_ModelSetting.Controls.Add(this.Cmb_Model);
            this.Grp_ModelSetting.Controls.Add(this.Lbl_Model);
            resources.ApplyResources(this.Grp_ModelSetting, "Grp_ModelSetting");
            this.Grp_ModelSetting.Name = "Grp_ModelSetting";
            this.Grp_ModelSetting.TabStop = false;
            // 
            // lblVersion
            // 
            resources.ApplyResources(this.lblVersion, "lblVersion");
            this.lblVersion.Name = "lblVersion";
            // 
            // Grp_Device
            // 
            resources.ApplyResources(this.Grp_Device, "Grp_Device");
            this.Grp_Device.Controls.Add(this.Lbl_Comments);
            this.Grp_Device.Controls.Add(this.Btn_Search);
            this.Grp_Device.Controls.Add(this.Cmb_Device);
            this.Grp_Device.Controls.Add(this.Lbl_Device);
            this.Grp_Device.Name = "Grp_Device";
            this.Grp_Device.TabStop = false;
            // 
            // Lbl_Comments
            // 
            resources.ApplyResources(this.Lbl_Comments, "Lbl_Comments");
            this.Lbl_Comments.Name = "Lbl_Comments";
            // 
            // Btn_Search
            // 
            resources.ApplyResources(this.Btn_Search, "Btn_Search");
            this.Btn_Search.Name = "Btn_Search";
            this.Btn_Search.UseVisualStyleBackColor = true;
            this.Btn_Search.Click += new System.EventHandler(this.Btn_Search_Click);
            // 
            // Cmb_Device
            // 
            this.Cmb_Device.FormattingEnabled = true;
            resources.ApplyResources(this.Cmb_Device, "Cmb_Device");
            this.Cmb_Device.Name = "Cmb_Device";
            this.Cmb_Device.Leave += new System.EventHandler(this.Cmb_Device_Leave);
            // 
            // Lbl_Device
            // 
            resources.ApplyResources(this.Lbl_Device, "Lbl_Device");
            this.Lbl_Device.Name = "Lbl_Device";
            // 
            // Grp_IPaddress
            // 
            resources.ApplyResources(this.Grp_IPaddress, "Grp_IPaddress");
            this.Grp_IPaddress.Controls.Add(this.Text_IPAddress);
            this.Grp_IPaddress.Controls.Add(this.Lbl_IPAddress);
            this.Grp_IPaddress.Name = "Grp_IPaddress";
            this.Grp_IPaddress.TabStop = false;
            // 
            // Text_IPAddress
            // 
            resources.ApplyResources(this.Text_IPAddress, "Text_IPAddress");
            this.Text_IPAddress.Name = "Text_IPAddress";
            this.Text_IPAddress.TextChanged += new System.EventHandler(this.Text_IPAddress_TextChanged);
            this.Text_IPAddress.Leave += new System.EventHandler(this.Text_IPAddress_Leave);
            // 
            // Lbl_IPAddress
            // 
            resources.ApplyResources(this.Lbl_IPAddress, "Lbl_IPAddress");
            this.Lbl_IPAddress.Name = "Lbl_IPAddress";
            // 
            // DlgCommSetting
            // 
            this.AcceptButton = this.Btn_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.CancelButton = this.Btn_Cancel;
            this.ControlBox = false;
            this.Controls.Add(this.Grp_IPaddress);
            this.Controls.Add(this.Grp_Device);
            this.Controls.Add(this.Grp_ModelSetting);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Btn_Cancel);
            this.Controls.Add(this.Btn_OK);
            this.Controls.Add(this.Grp_ComSetting);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgCommSetting";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DlgCommSetting_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DlgCommSetting_FormClosed);
            this.Load += new System.EventHandler(this.DlgCommSetting_Load);
            this.Grp_ComSetting.ResumeLayout(false);
            this.Grp_ModelSetting.ResumeLayout(false);
            this.Grp_Device.ResumeLayout(false);
            this.Grp_Device.PerformLayout();
            this.Grp_IPaddress.ResumeLayout(false);
            this.Grp_IPaddress.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
