/*
 * Edits an ArbSetting's X-axis and Y-axis unit configuration in a fixed dialog: unit type, unit
 * name, user min/max range, frequency, amplitude and data count. The caller must hand over the
 * setting with SetReference before the form loads, because Load copies its values into the
 * controls through InitAllConfig. Each text box's Leave handler parses the entry, passes it to an
 * ArbSetting setter, and then rewrites the box from the stored value, so the box shows what the
 * setting accepted. The unit combo boxes enable or disable fields and write the chosen unit type
 * back. OK calls BufToMainData, and Cancel calls MainDataToBuf before closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using DataArbMain;
using DataCommon;
using Utility;

namespace ArbMain
{
    public class DlgArbConfig : Form
    {
        /// <summary>
        /// Assigned only by SetReference. Load skips initialization while it is null, but every
        /// other handler dereferences it without checking.
        /// </summary>
        private ArbSetting m_ArbSetting;

        /// <summary>
        /// Index 0 is the minimum and index 1 the maximum; the switch in the Leave handlers depends
        /// on this order.
        /// </summary>
        private TextBox[] Txt_ParamX;
        private TextBox[] Txt_ParamY;

        /// <summary>
        /// The ten entry boxes that share focus-entry notification and Enter-key navigation.
        /// </summary>
        private TextBox[] Txt_All;

        /// <summary>
        /// Called with the text box that just received focus.
        /// </summary>
        private TextEnterHdrInfo m_TextEnterHdr = new TextEnterHdrInfo();

        public DlgArbConfig()
        {
            InitializeComponent();

            // Min comes before Max so that the array index equals the switch case in
            // Txt_ParamX_Leave and Txt_ParamY_Leave.
            Txt_ParamX = new TextBox[2]{Txt_MinX, Txt_MaxX };
            Txt_ParamY = new TextBox[2]{Txt_MinY, Txt_MaxY };

            Txt_All    = new TextBox[10]{Txt_Freq, Txt_UnitNameX, Txt_MinX, Txt_MaxX,
                                         Txt_Ampl, Txt_UnitNameY, Txt_MinY, Txt_MaxY,
                                         Txt_DataCont, Txt_MaxFreq };

            // The designer does not attach Leave handlers to the min/max boxes, so they are
            // attached here. The other boxes get theirs in InitializeComponent.
            for (int i = 0; i < Txt_ParamX.Length; i++)
            {
                Txt_ParamX[i].Leave += new EventHandler(Txt_ParamX_Leave);
            }
            for (int i = 0; i < Txt_ParamY.Length; i++)
            {
                Txt_ParamY[i].Leave += new EventHandler(Txt_ParamY_Leave);
            }
            for (int i = 0; i < Txt_All.Length; i++)
            {
                Txt_All[i].Enter     += new EventHandler(Txt_All_Enter);
                Txt_All[i].KeyPress  += new KeyPressEventHandler(Txt_All_KeyPress);
            }
        }

        #region Main Event Process

        private void DlgArbSetting_Load(object sender, EventArgs e)
        {
            // With no reference set, the controls keep their designer defaults and the unit combos
            // remain unselected.
            if (m_ArbSetting == null)
            {
                return;
            }

            InitAllConfig();
        }

        private void Btn_OK_Click(object sender, EventArgs e)
        {
            // Btn_OK has DialogResult.OK, so the modal form closes after this handler returns.
            m_ArbSetting.BufToMainData();
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            // This also runs when Escape is pressed, because Btn_Cancel is the form's
            // CancelButton.
            m_ArbSetting.MainDataToBuf();
            this.Close();
        }

        private void Txt_All_Enter(object sender, EventArgs e)
        {
            if (m_TextEnterHdr != null) m_TextEnterHdr.Invoke((TextBox)sender);

        }
        private void Txt_All_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter ('\r') works like Tab. Focus moves forward unless the only modifier held is
            // Shift, in which case it moves backward.
            if(e.KeyChar == '\r') 
            {
                ProcessTabKey(Control.ModifierKeys != Keys.Shift);
            }
        }


        #region Parameter
        private void Txt_ParamX_Leave(object sender, EventArgs e)
        {
            TextBox OutTxt = sender as TextBox;
            if(OutTxt == null)
            {
                return;
            }

            // Finds which min/max box raised the event. If none matches, i ends at Length and the
            // switch does nothing.
            int i;
            for (i = 0; i < Txt_ParamX.Length; i++)
            {
                if(Txt_ParamX[i].Equals(sender)) 
                {
                    break;
                }
            }

            switch (i)
            {
                case 0: //Min
                    // The text is parsed with EngVal and stored. The box is then overwritten with
                    // the stored value formatted to 8 digits by EngNum2, so whatever the setter
                    // kept replaces the typed text.
                    m_ArbSetting.SetUserMinX(m_ArbSetting.EngVal(OutTxt.Text));
                    OutTxt.Text = m_ArbSetting.EngNum2(m_ArbSetting.UserMinX, 8);
                    break;
                case 1: //Max
                    m_ArbSetting.SetUserMaxX(m_ArbSetting.EngVal(OutTxt.Text));
                    OutTxt.Text = m_ArbSetting.EngNum2(m_ArbSetting.UserMaxX, 8);
                    break;
            }
        }
        private void Txt_ParamY_Leave(object sender, EventArgs e)
        {
            TextBox OutTxt = sender as TextBox;
            if(OutTxt == null)
            {
                return;
            }

            // Uses the same sender lookup as the X handler; case 0 is Min and case 1 is Max.
            int i;
            for (i = 0; i < Txt_ParamX.Length; i++)
            {
                if(Txt_ParamY[i].Equals(sender)) 
                {
                    break;
                }
            }

            switch (i)
            {
                case 0: //Min
                    m_ArbSetting.SetUserMinY(m_ArbSetting.EngVal(OutTxt.Text));
                    OutTxt.Text = m_ArbSetting.EngNum2(m_ArbSetting.UserMinY, 8);
                    break;
                case 1: //Max
                    m_ArbSetting.SetUserMaxY(m_ArbSetting.EngVal(OutTxt.Text));
                    OutTxt.Text = m_ArbSetting.EngNum2(m_ArbSetting.UserMaxY, 8);
                    break;
            }
        }
        #endregion

        #region Frequency
        private void Txt_Freq_Leave(object sender, EventArgs e)
        {
            // An empty entry restores the current frequency without calling the setter.
            if(Txt_Freq.Text == "")
            {
                Txt_Freq.Text = m_ArbSetting.Freq.ToString();
                return;
            }

            // SetFreq's result is not checked. The box is refreshed from Freq with plain ToString,
            // not EngNum2.
            m_ArbSetting.SetFreq(m_ArbSetting.EngVal(Txt_Freq.Text));
            Txt_Freq.Text = m_ArbSetting.Freq.ToString();
        }
        private void Txt_DataCont_Leave(object sender, EventArgs e)
        {
            // An empty entry restores the stored data count and recomputes the displayed maximum
            // frequency.
            if(Txt_DataCont.Text == "")
            {
                Txt_DataCont.Text = m_ArbSetting.DataCont.ToString();
                Txt_MaxFreq.Text = m_ArbSetting.GetMaxFreq(8);
                return;
            }

            // The count is parsed as an integer with EngValint. SetDataCont returns whether the
            // value was accepted.
            if(m_ArbSetting.SetDataCont(m_ArbSetting.EngValint(Txt_DataCont.Text)))
            {
                // The box is rewritten first, so SetMaxFreq on the next line parses the stored
                // count, not the raw entry.
                Txt_DataCont.Text = m_ArbSetting.DataCont.ToString();
                m_ArbSetting.SetMaxFreq(m_ArbSetting.EngVal(Txt_DataCont.Text));
                Txt_MaxFreq.Text = m_ArbSetting.GetMaxFreq(8);
            }
            else
            {
                string MinVal, MaxVal;
                // These bounds only feed the message text; the actual range check happens inside
                // SetDataCont.
                Tool.DataToString(out MinVal, 16, 0);
                Tool.DataToString(out MaxVal, 4194304L, 0);

                UserMessage.UserMessageBox(this, 
                                           string.Format(CS_WF198x.Properties.Resources.CmnMsg_EnterWithinVal, MinVal, MaxVal),
                                           CS_WF198x.Properties.Resources.CmnMsgTitle_EnterWithinVal
                                           );

                // On rejection the maximum-frequency display is cleared. The data count box keeps
                // the rejected text.
                Txt_MaxFreq.Text = "";
            }
        }
        #endregion

        #region Unit
        private void Txt_UnitNameX_Leave(object sender, EventArgs e)
        {
            if (Txt_UnitNameX.Text == "")
            {
                Txt_UnitNameX.Text = m_ArbSetting.UserNameX;
                return;
            }

            // Non-empty names are stored exactly as typed.
            m_ArbSetting.UserNameX = Txt_UnitNameX.Text;
        }
        private void Txt_Ampl_Leave(object sender, EventArgs e)
        {
            if(Txt_Ampl.Text == "")
            {
                Txt_Ampl.Text = m_ArbSetting.Volt.ToString();
                return;
            }
            // SetVolt reports acceptance. Both outcomes end with the box showing the stored Volt.
            if(m_ArbSetting.SetVolt(m_ArbSetting.EngVal(Txt_Ampl.Text)))
            {
                Txt_Ampl.Text = m_ArbSetting.Volt.ToString();
            }
            else
            {
                string MinVal, MaxVal;
                // As with the data count, 0.0 and 21.0 appear only in the message. SetVolt makes
                // the decision.
                Tool.DataToString(out MinVal, 0.0, 0);
                Tool.DataToString(out MaxVal, 21.0, 0);

                UserMessage.UserMessageBox(this,
                                           string.Format(CS_WF198x.Properties.Resources.CmnMsg_EnterWithinVal, MinVal, MaxVal),
                                           CS_WF198x.Properties.Resources.CmnMsgTitle_EnterWithinVal
                                           );
                Txt_Ampl.Text = m_ArbSetting.Volt.ToString();

            }
        }
        private void Txt_UnitNameY_Leave(object sender, EventArgs e)
        {
            if (Txt_UnitNameY.Text == "")
            {
                Txt_UnitNameY.Text = m_ArbSetting.UserNameY;
                return;
            }

            m_ArbSetting.UserNameY = Txt_UnitNameY.Text;
        }

        #endregion
        #region Combobox Unit
        private void Cmb_UnitX_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is compared with enum values, so the combo item order must match the
            // enum's numeric order. An index of -1 matches no case and changes nothing.
            switch (Cmb_UnitX.SelectedIndex)
            {
                // Address mode leaves only the data count editable. Max frequency is disabled in
                // every mode because it is derived from the data count.
                case (int)EnumArbUnitTypeX.Addr: //Address
                    Txt_Freq.Enabled = false;

                    Txt_MinX.Enabled = false;
                    Txt_MaxX.Enabled = false;

                    Txt_UnitNameX.Enabled = false;

                    Txt_DataCont.Enabled = true;
                    Txt_MaxFreq.Enabled = false;

                    // Because the unit type is written here, the SelectedIndex assignment in
                    // InitAllConfig also writes the loaded type back to the setting.
                    m_ArbSetting.UnitTypeX = EnumArbUnitTypeX.Addr;
                    break;

                case (int)EnumArbUnitTypeX.Time: //Time
                    Txt_Freq.Enabled = true;
                    
                    Txt_MinX.Enabled = false;
                    Txt_MaxX.Enabled = false;
                    
                    Txt_UnitNameX.Enabled = false;
                    
                    Txt_DataCont.Enabled = true;
                    Txt_MaxFreq.Enabled = false;

                    m_ArbSetting.UnitTypeX = EnumArbUnitTypeX.Time;
                    break;

                // Only User mode enables the min/max range and the unit name field.
                case (int)EnumArbUnitTypeX.User: //User
                    Txt_Freq.Enabled = false;

                    Txt_MinX.Enabled = true;
                    Txt_MaxX.Enabled = true;

                    Txt_UnitNameX.Enabled = true;

                    Txt_DataCont.Enabled = true;
                    Txt_MaxFreq.Enabled = false;

                    m_ArbSetting.UnitTypeX = EnumArbUnitTypeX.User;
                    break;
            }
        }
        private void Cmb_UnitY_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (Cmb_UnitY.SelectedIndex)
            {
                // Data mode disables every Y-axis entry.
                case (int)EnumArbUnitTypeY.Data: //Data
                    Txt_Ampl.Enabled = false;
                    
                    Txt_MinY.Enabled = false;
                    Txt_MaxY.Enabled = false;
                    
                    Txt_UnitNameY.Enabled = false;
                    
                    m_ArbSetting.UnitTypeY = EnumArbUnitTypeY.Data;
                    break;
                    
                case (int)EnumArbUnitTypeY.Volt: //Volt
                    Txt_Ampl.Enabled = true;

                    Txt_MinY.Enabled = false;
                    Txt_MaxY.Enabled = false;

                    Txt_UnitNameY.Enabled = false;

                    m_ArbSetting.UnitTypeY = EnumArbUnitTypeY.Volt;
                    break;
                    
                // Only User mode enables the Y min/max range and the unit name field.
                case (int)EnumArbUnitTypeY.User: //User
                    Txt_Ampl.Enabled = false;

                    Txt_MinY.Enabled = true;
                    Txt_MaxY.Enabled = true;
                    
                    Txt_UnitNameY.Enabled = true;
                    
                    m_ArbSetting.UnitTypeY = EnumArbUnitTypeY.User;
                    break;
            }
        }
        #endregion

        #endregion

        #region Sub Function

        private void InitAllConfig()
        {
            // These assignments raise SelectedIndexChanged, which sets the enabled state of the
            // fields before their text is filled in.
            Cmb_UnitX.SelectedIndex = (int)m_ArbSetting.UnitTypeX;
            Cmb_UnitY.SelectedIndex = (int)m_ArbSetting.UnitTypeY;

            Txt_UnitNameX.Text = m_ArbSetting.UserNameX;
            Txt_UnitNameY.Text = m_ArbSetting.UserNameY;

            Txt_Freq.Text      = m_ArbSetting.Freq.ToString();
            Txt_Ampl.Text      = m_ArbSetting.Volt.ToString();
            Txt_DataCont.Text  = m_ArbSetting.DataCont.ToString();

            // Passes the stored data count to a DlgWaveMemOperation created with
            // EnumArbOpeCmd.Skip.
            int MemorySize = m_ArbSetting.DataCont;
            DlgWaveMemOperation Dlg = new DlgWaveMemOperation(EnumArbOpeCmd.Skip);
            Dlg.SetMemorySize(MemorySize);

            Txt_MaxFreq.Text   = m_ArbSetting.GetMaxFreq(8);

            // The initial min/max text is formatted with LocalFmt, while later edits are
            // redisplayed with EngNum2. Both use 8 digits.
            Txt_MinX.Text      = m_ArbSetting.LocalFmt(m_ArbSetting.UserMinX, 8);
            Txt_MaxX.Text      = m_ArbSetting.LocalFmt(m_ArbSetting.UserMaxX, 8);
            Txt_MinY.Text      = m_ArbSetting.LocalFmt(m_ArbSetting.UserMinY, 8);
            Txt_MaxY.Text      = m_ArbSetting.LocalFmt(m_ArbSetting.UserMaxY, 8);
        }

        /// <summary>
        /// Stores the reference itself, so setter calls from this dialog act on the caller's
        /// ArbSetting object. Call this before showing the form.
        /// </summary>
        public void SetReference(ArbSetting ArbSet)
        {
            m_ArbSetting = ArbSet;
        }
        #endregion

        #region Designer

        private IContainer components = null;
        private GroupBox Grp_UnitX;
        private Label Lbl_MaxMinX;
        private Label Lbl_UnitNameX;
        private Label Lbl_UnitX;
        private GroupBox Grp_UnitY;
        private Label Lbl_MaxMinY;
        private Label Lbl_UnitNameY;
        private Label Lbl_UnitY;
        private ComboBox Cmb_UnitX;
        private ComboBox Cmb_UnitY;
        private Label Lbl_ToX;
        private TextBox Txt_UnitNameX;
        private TextBox Txt_MaxX;
        private TextBox Txt_MinX;
        private Label Lbl_ToY;
        private TextBox Txt_MaxY;
        private TextBox Txt_MinY;
        private TextBox Txt_UnitNameY;
        private Label Lbl_Freq;
        private TextBox Txt_Freq;
        private Label Lbl_Ampl;
        private TextBox Txt_Ampl;
        private Label Lbl_Vpp;
        private CustomControl.CustomButton Btn_OK;
        private CustomControl.CustomButton Btn_Cancel;
        private Label Lbl_MaxFreq;
        private Label Lbl_DataCont;
        private TextBox Txt_MaxFreq;
        private TextBox Txt_DataCont;
        private Label label1;
        private Label Lbl_Hz;

        /// <summary>
        /// Disposes the designer component container, if one was created, along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout from localized resources. Each unit combo gets three items, in the
        /// order the unit switch cases assume. Leave handlers are attached here for frequency, data
        /// count, amplitude and both unit names.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DlgArbConfig));
            this.Grp_UnitX = new GroupBox();
            this.label1 = new Label();
            this.Lbl_MaxFreq = new Label();
            this.Lbl_DataCont = new Label();
            this.Txt_MaxFreq = new TextBox();
            this.Txt_DataCont = new TextBox();
            this.Lbl_Hz = new Label();
            this.Lbl_Freq = new Label();
            this.Txt_Freq = new TextBox();
            this.Lbl_ToX = new Label();
            this.Txt_UnitNameX = new TextBox();
            this.Txt_MaxX = new TextBox();
            this.Txt_MinX = new TextBox();
            this.Cmb_UnitX = new ComboBox();
            this.Lbl_MaxMinX = new Label();
            this.Lbl_UnitNameX = new Label();
            this.Lbl_UnitX = new Label();
            this.Grp_UnitY = new GroupBox();
            this.Lbl_Vpp = new Label();
            this.Lbl_Ampl = new Label();
            this.Txt_Ampl = new TextBox();
            this.Lbl_ToY = new Label();
            this.Txt_MaxY = new TextBox();
            this.Txt_MinY = new TextBox();
            this.Txt_UnitNameY = new TextBox();
            this.Cmb_UnitY = new ComboBox();
            this.Lbl_MaxMinY = new Label();
            this.Lbl_UnitNameY = new Label();
            this.Lbl_UnitY = new Label();
            this.Btn_Cancel = new CustomControl.CustomButton();
            this.Btn_OK = new CustomControl.CustomButton();
            this.Grp_UnitX.SuspendLayout();
            this.Grp_UnitY.SuspendLayout();
            this.SuspendLayout();
            // 
            // Grp_UnitX
            // 
            this.Grp_UnitX.Controls.Add(this.label1);
            this.Grp_UnitX.Controls.Add(this.Lbl_MaxFreq);
            this.Grp_UnitX.Controls.Add(this.Lbl_DataCont);
            this.Grp_UnitX.Controls.Add(this.Txt_MaxFreq);
            this.Grp_UnitX.Controls.Add(this.Txt_DataCont);
            this.Grp_UnitX.Controls.Add(this.Lbl_Hz);
            this.Grp_UnitX.Controls.Add(this.Lbl_Freq);
            this.Grp_UnitX.Controls.Add(this.Txt_Freq);
            this.Grp_UnitX.Controls.Add(this.Lbl_ToX);
            this.Grp_UnitX.Controls.Add(this.Txt_UnitNameX);
            this.Grp_UnitX.Controls.Add(this.Txt_MaxX);
            this.Grp_UnitX.Controls.Add(this.Txt_MinX);
            this.Grp_UnitX.Controls.Add(this.Cmb_UnitX);
            this.Grp_UnitX.Controls.Add(this.Lbl_MaxMinX);
            this.Grp_UnitX.Controls.Add(this.Lbl_UnitNameX);
            this.Grp_UnitX.Controls.Add(this.Lbl_UnitX);
            resources.ApplyResources(this.Grp_UnitX, "Grp_UnitX");
            this.Grp_UnitX.Name = "Grp_UnitX";
            this.Grp_UnitX.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // Lbl_MaxFreq
            // 
            resources.ApplyResources(this.Lbl_MaxFreq, "Lbl_MaxFreq");
            this.Lbl_MaxFreq.Name = "Lbl_MaxFreq";
            // 
            // Lbl_DataCont
            // 
            resources.ApplyResources(this.Lbl_DataCont, "Lbl_DataCont");
            this.Lbl_DataCont.Name = "Lbl_DataCont";
            // 
            // Txt_MaxFreq
            // 
            this.Txt_MaxFreq.BackColor = Color.AliceBlue;
            this.Txt_MaxFreq.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.Txt_MaxFreq, "Txt_MaxFreq");
            this.Txt_MaxFreq.Name = "Txt_MaxFreq";
            // 
            // Txt_DataCont
            // 
            resources.ApplyResources(this.Txt_DataCont, "Txt_DataCont");
            this.Txt_DataCont.Name = "Txt_DataCont";
            this.Txt_DataCont.Leave += new EventHandler(this.Txt_DataCont_Leave);
            // 
            // Lbl_Hz
            // 
            resources.ApplyResources(this.Lbl_Hz, "Lbl_Hz");
            this.Lbl_Hz.Name = "Lbl_Hz";
            // 
            // Lbl_Freq
            // 
            resources.ApplyResources(this.Lbl_Freq, "Lbl_Freq");
            this.Lbl_Freq.Name = "Lbl_Freq";
            // 
            // Txt_Freq
            // 
            resources.ApplyResources(this.Txt_Freq, "Txt_Freq");
            this.Txt_Freq.Name = "Txt_Freq";
            this.Txt_Freq.Leave += new EventHandler(this.Txt_Freq_Leave);
            // 
            // Lbl_ToX
            // 
            resources.ApplyResources(this.Lbl_ToX, "Lbl_ToX");
            this.Lbl_ToX.Name = "Lbl_ToX";
            // 
            // Txt_UnitNameX
            // 
            resources.ApplyResources(this.Txt_UnitNameX, "Txt_UnitNameX");
            this.Txt_UnitNameX.Name = "Txt_UnitNameX";
            this.Txt_UnitNameX.Leave += new EventHandler(this.Txt_UnitNameX_Leave);
            // 
            // Txt_MaxX
            // 
            resources.ApplyResources(this.Txt_MaxX, "Txt_MaxX");
            this.Txt_MaxX.Name = "Txt_MaxX";
            // 
            // Txt_MinX
            // 
            resources.ApplyResources(this.Txt_MinX, "Txt_MinX");
            this.Txt_MinX.Name = "Txt_MinX";
            // 
            // Cmb_UnitX
            // 
            this.Cmb_UnitX.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cmb_UnitX.FormattingEnabled = true;
            this.Cmb_UnitX.Items.AddRange(new object[] {
                resources.GetString("Cmb_UnitX.Items"),
                resources.GetString("Cmb_UnitX.Items1"),
                resources.GetString("Cmb_UnitX.Items2")});
            resources.ApplyResources(this.Cmb_UnitX, "Cmb_UnitX");
            this.Cmb_UnitX.Name = "Cmb_UnitX";
            this.Cmb_UnitX.SelectedIndexChanged += new EventHandler(this.Cmb_UnitX_SelectedIndexChanged);
            // 
            // Lbl_MaxMinX
            // 
            resources.ApplyResources(this.Lbl_MaxMinX, "Lbl_MaxMinX");
            this.Lbl_MaxMinX.Name = "Lbl_MaxMinX";
            // 
            // Lbl_UnitNameX
            // 
            resources.ApplyResources(this.Lbl_UnitNameX, "Lbl_UnitNameX");
            this.Lbl_UnitNameX.Name = "Lbl_UnitNameX";
            // 
            // Lbl_UnitX
            // 
            resources.ApplyResources(this.Lbl_UnitX, "Lbl_UnitX");
            this.Lbl_UnitX.Name = "Lbl_UnitX";
            // 
            // Grp_UnitY
            // 
            this.Grp_UnitY.Controls.Add(this.Lbl_Vpp);
            this.Grp_UnitY.Controls.Add(this.Lbl_Ampl);
            this.Grp_UnitY.Controls.Add(this.Txt_Ampl);
            this.Grp_UnitY.Controls.Add(this.Lbl_ToY);
            this.Grp_UnitY.Controls.Add(this.Txt_MaxY);
            this.Grp_UnitY.Controls.Add(this.Txt_MinY);
            this.Grp_UnitY.Controls.Add(this.Txt_UnitNameY);
            this.Grp_UnitY.Controls.Add(this.Cmb_UnitY);
            this.Grp_UnitY.Controls.Add(this.Lbl_MaxMinY);
            this.Grp_UnitY.Controls.Add(this.Lbl_UnitNameY);
            this.Grp_UnitY.Controls.Add(this.Lbl_UnitY);
            resources.ApplyResources(this.Grp_UnitY, "Grp_UnitY");
            this.Grp_UnitY.Name = "Grp_UnitY";
            this.Grp_UnitY.TabStop = false;
            // 
            // Lbl_Vpp
            // 
            resources.ApplyResources(this.Lbl_Vpp, "Lbl_Vpp");
            this.Lbl_Vpp.Name = "Lbl_Vpp";
            // 
            // Lbl_Ampl
            // 
            resources.ApplyResources(this.Lbl_Ampl, "Lbl_Ampl");
            this.Lbl_Ampl.Name = "Lbl_Ampl";
            // 
            // Txt_Ampl
            // 
            resources.ApplyResources(this.Txt_Ampl, "Txt_Ampl");
            this.Txt_Ampl.Name = "Txt_Ampl";
            this.Txt_Ampl.Leave += new EventHandler(this.Txt_Ampl_Leave);
            // 
            // Lbl_ToY
            // 
            resources.ApplyResources(this.Lbl_ToY, "Lbl_ToY");
            this.Lbl_ToY.Name = "Lbl_ToY";
            // 
            // Txt_MaxY
            // 
            resources.ApplyResources(this.Txt_MaxY, "Txt_MaxY");
            this.Txt_MaxY.Name = "Txt_MaxY";
            // 
            // Txt_MinY
            // 
            resources.ApplyResources(this.Txt_MinY, "Txt_MinY");
            this.Txt_MinY.Name = "Txt_MinY";
            // 
            // Txt_UnitNameY
            // 
            resources.ApplyResources(this.Txt_UnitNameY, "Txt_UnitNameY");
            this.Txt_UnitNameY.Name = "Txt_UnitNameY";
            this.Txt_UnitNameY.Leave += new EventHandler(this.Txt_UnitNameY_Leave);
            // 
            // Cmb_UnitY
            // 
            this.Cmb_UnitY.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cmb_UnitY.FormattingEnabled = true;
            this.Cmb_UnitY.Items.AddRange(new object[] {
                resources.GetString("Cmb_UnitY.Items"),
                resources.GetString("Cmb_UnitY.Items1"),
                resources.GetString("Cmb_UnitY.Items2")});
            resources.ApplyResources(this.Cmb_UnitY, "Cmb_UnitY");
            this.Cmb_UnitY.Name = "Cmb_UnitY";
            this.Cmb_UnitY.SelectedIndexChanged += new EventHandler(this.Cmb_UnitY_SelectedIndexChanged);
            // 
            // Lbl_MaxMinY
            // 
            resources.ApplyResources(this.Lbl_MaxMinY, "Lbl_MaxMinY");
            this.Lbl_MaxMinY.Name = "Lbl_MaxMinY";
            // 
            // Lbl_UnitNameY
            // 
            resources.ApplyResources(this.Lbl_UnitNameY, "Lbl_UnitNameY");
            this.Lbl_UnitNameY.Name = "Lbl_UnitNameY";
            // 
            // Lbl_UnitY
            // 
            resources.ApplyResources(this.Lbl_UnitY, "Lbl_UnitY");
            this.Lbl_UnitY.Name = "Lbl_UnitY";
            // 
            // Btn_Cancel
            // 
            resources.ApplyResources(this.Btn_Cancel, "Btn_Cancel");
            this.Btn_Cancel.DialogResult = DialogResult.Cancel;
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            this.Btn_Cancel.Click += new EventHandler(this.Btn_Cancel_Click);
            // 
            // Btn_OK
            // 
            resources.ApplyResources(this.Btn_OK, "Btn_OK");
            this.Btn_OK.DialogResult = DialogResult.OK;
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.UseVisualStyleBackColor = true;
            this.Btn_OK.Click += new EventHandler(this.Btn_OK_Click);
            // 
            // DlgArbConfig
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.AliceBlue;
            this.CancelButton = this.Btn_Cancel;
            this.ControlBox = false;
            this.Controls.Add(this.Grp_UnitX);
            this.Controls.Add(this.Grp_UnitY);
            this.Controls.Add(this.Btn_Cancel);
            this.Controls.Add(this.Btn_OK);
            this.ForeColor = Color.Black;
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgArbConfig";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.Load += new EventHandler(this.DlgArbSetting_Load);
            this.Grp_UnitX.ResumeLayout(false);
            this.Grp_UnitX.PerformLayout();
            this.Grp_UnitY.ResumeLayout(false);
            this.Grp_UnitY.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
