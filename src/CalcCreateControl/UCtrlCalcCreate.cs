/*
 * Builds a waveform segment, either from parameters (sine, triangle, square, noise, DC) or from
 * constant and math expressions, and previews it in an embedded UCtrlSubWave. All edits go into
 * the single m_WaveData value: text boxes, the type combo box and mouse drags on the preview
 * change it, and most of these edits then call MakeWave to rebuild the preview. SetReference must
 * run before the control is shown, because VisibleChanged does nothing until the settings object
 * and both wave controls are set. Each showing then runs InitAllParam, which copies the main
 * control's A/B marker range into the data and fills the fields. OK passes the preview's memory
 * handle to the outer sub-wave control at marker A, and OK or Cancel report closing through
 * m_CloseBtnHdr.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using DataCommon;
using Declare;
using DataArbMain;
using MainWaveControl;
using SubWaveControl;
using CreateWaveControl;
using ArbMain;

namespace CalcCreateControl
{
    /// <summary>計算式作成画面</summary>
    public class UCtrlCalcCreate : UserControl
    {
        #region "メンバー変数"
        /// <summary>
        /// Used for every unit/data conversion here (UnitToData, DataToUnit, AddrToUnit, EngVal,
        /// RInt), and its DataCont is passed on OK; null until SetReference.
        /// </summary>
        private ArbSetting m_ArbSetting;
        /// <summary>
        /// Source of marker positions A and B and the marker width, read by InitAllParam; OK also
        /// reads MarkPosA as the target start.
        /// </summary>
        private UCtrlMainWave m_MainWaveCtrl;
        /// <summary>
        /// Receives the built wave data when OK is pressed.
        /// </summary>
        private UCtrlSubWave m_SubWaveCtrl;
        /// <summary>
        /// Working wave definition shared by every handler and passed to the preview's draw, mouse
        /// and MakeWave calls.
        /// </summary>
        private TypeWaveData m_WaveData;
        /// <summary>
        /// Indexed by WaveParam values cast to int, so box i edits parameter i.
        /// </summary>
        private TextBox[] Txt_Param;
        /// <summary>
        /// Lbl_Param1..Lbl_Param8 fill slots 0..7, so Lbl_Param[i] is the label beside Txt_Param[i]
        /// and both are shown or hidden together.
        /// </summary>
        private Label[] Lbl_Param;
        private DragData m_DragData = new DragData();
        /// <summary>
        /// Close notification; OK and Cancel invoke it with this control and the clicked button,
        /// and nothing is sent when it is null.
        /// </summary>
        public UCtrlButtonHdrInfo m_CloseBtnHdr;
        /// <summary>
        /// Waveform id passed to every MakeWave call; set from outside.
        /// </summary>
        public EnumPWFWaveformID WaveForm;
        #endregion

        #region "コンストラクタ"
        /// <summary>コンストラクタ</summary>
        public UCtrlCalcCreate()
        {
            // Must run first: the arrays and handler hookups below refer to controls the designer
            // code creates.
            InitializeComponent();

            // Defaults before any showing: amplitude 65534 is the top of the range clamped in
            // Txt_Param_Leave, symmetry and duty start at 50, and period at 1.
            m_WaveData.ResetParam();
            m_WaveData.nPage = 0;
            m_WaveData.Param[WaveParam.ParamAmplitude] = 65534;
            m_WaveData.Param[WaveParam.ParamPeriod] = 1;
            m_WaveData.Param[WaveParam.ParamSymmetry] = 50;
            m_WaveData.Param[WaveParam.ParamDuty] = 50;
            // Sine is the initial type; InitAllParam later selects the combo entry from this
            // value.
            m_WaveData.WaveType = CreateMode.Mode_Sin;

            // The order fixes the index mapping, because Txt_Param_Leave casts the array index
            // straight to WaveParam.
            Txt_Param = new TextBox[] { Txt_Param0, Txt_Param1, Txt_Param2, Txt_Param3, Txt_Param4, 
                                        Txt_Param5, Txt_Param6, Txt_Param7 };
            for (int i = 0; i < Txt_Param.Length; i++)
            {
                // Leave commits a typed value; KeyPress turns Enter into a focus move, which in
                // turn fires Leave.
                Txt_Param[i].Leave += new EventHandler(Txt_Param_Leave);
                Txt_Param[i].KeyPress += new KeyPressEventHandler(Txt_KeyPress);
            }
            Txt_StartX.KeyPress += new KeyPressEventHandler(Txt_KeyPress);
            Txt_EndX.KeyPress += new KeyPressEventHandler(Txt_KeyPress);
            Lbl_Param = new Label[] { Lbl_Param1, Lbl_Param2, Lbl_Param3, Lbl_Param4, Lbl_Param5, 
                                      Lbl_Param6, Lbl_Param7, Lbl_Param8 };

            // The range boxes and Txt_Param[1] are disabled, so the user can't edit them; the
            // range text is filled from the main control's markers.
            Txt_StartX.Enabled = false;
            Txt_EndX.Enabled = false;
            Txt_Param[1].Enabled = false;

            // Registers OnSetText with the preview, so that dragging on the preview can update the
            // matching text boxes.
            UCtrl_SubWave.m_SetTextDelegate = new SetTextDelegateInfo(this, new SetTextDelegate(OnSetText));
        }

        /// <summary>表示イベントハンドラ</summary>
        private void UCtrlCalcCreate_VisibleChanged(object sender, System.EventArgs e)
        {
            // Until SetReference has supplied all three references, showing the control does
            // nothing; InitAllParam dereferences them.
            if (m_ArbSetting == null || m_MainWaveCtrl == null || m_SubWaveCtrl == null)
                return;

            // VisibleChanged also fires when the control is hidden; initialization runs only on
            // show, so each showing re-reads the current markers.
            if (!this.Visible)
                return;

            InitAllParam();
        }
        #endregion

        #region "コントロールイベントハンドラ"
        /// <summary>波形画面描画処理</summary>
        private void UCtrl_SubWave_Paint(object sender, PaintEventArgs e)
        {
            // Redraws from the current m_WaveData on every paint.
            UCtrl_SubWave.DrawWave_Create(m_WaveData, e.Graphics);
        }

        /// <summary>波形描画マウスダウン処理</summary>
        private void UCtrl_SubWave_MouseDown(object sender, MouseEventArgs e)
        {
            UCtrl_SubWave.MouseDownProcess(m_WaveData, e);
        }

        /// <summary>波形描画マウスムーブ処理</summary>
        private void UCtrl_SubWave_MouseMove(object sender, MouseEventArgs e)
        {
            // Passed by ref here, unlike MouseDown, so the drag handling can change m_WaveData
            // itself.
            UCtrl_SubWave.MouseMoveProcess(ref m_WaveData, e);
        }

        /// <summary>波形描画マウスアップ処理</summary>
        private void UCtrl_SubWave_MouseUp(object sender, MouseEventArgs e)
        {
            UCtrl_SubWave.MouseUpProcess();
        }

        /// <summary>OK ボタン押下処理</summary>
        private void Btn_OK_Click(object sender, System.EventArgs e)
        {
            // In expression mode the wave is built here from the stored expressions. Parameter
            // modes were already rebuilt on each edit.
            if (m_WaveData.WaveType == CreateMode.Mode_Expression)
                UCtrl_SubWave.MakeWave(m_WaveData, false, WaveForm);

            // Hands the preview's memory handle to the outer sub-wave control, placed at marker A.
            m_SubWaveCtrl.AcceptWaveData(UCtrl_SubWave.MemHndl, m_MainWaveCtrl.MarkPosA, 0, m_ArbSetting.DataCont);

            if (m_CloseBtnHdr != null)
                m_CloseBtnHdr.Invoke(this, (Button)sender);
        }

        /// <summary>Cancel ボタン押下処理</summary>
        private void Btn_Cancel_Click(object sender, System.EventArgs e)
        {
            // If ClearConstant throws, the handler returns without sending the close notice, so
            // the control stays open.
            try
            {
                DllFunc.ClearConstant();
            }
            catch
            {
                return;
            }

            if (m_CloseBtnHdr != null)
                m_CloseBtnHdr.Invoke(this, (Button)sender);
        }

        /// <summary>計算ボタン押下処理</summary>
        private void Btn_Comp_Click(object sender, System.EventArgs e)
        {
            // Builds the wave from the current data, which in expression mode uses ConstExp and
            // MathExp as last stored by the Leave handlers.
            UCtrl_SubWave.MakeWave(m_WaveData, false, WaveForm);
        }

        /// <summary>キー押下処理</summary>
        private void Txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter is handled; every other key passes through to the text box.
            if (e.KeyChar != '\r')
                return;

            // Enter moves focus forward, or backward when Shift alone is the held modifier. The
            // focus move fires Leave, which commits the value.
            this.ProcessTabKey((Control.ModifierKeys != Keys.Shift));
        }

        /// <summary>パラメータエリアイベントハンドラ</summary>
        private void Txt_Param_Leave(object sender, EventArgs e)
        {
            // The sender is found by searching the array; the handler is attached only to these
            // boxes.
            int nIdx = -1;
            double dValue;

            for (int i = 0; i < Txt_Param.Length; i++)
            {
                if (Txt_Param[i].Equals(sender) == true)
                {
                    nIdx = i;
                    break;
                }
            }

            // An empty box is reset to zero text and the method returns. m_WaveData is left
            // unchanged and the wave is not rebuilt.
            if (Txt_Param[nIdx].TextLength < 1)
            {
                Txt_Param[nIdx].Text = "0.000000";
                return;
            }

            switch (nIdx)
            {
                case (int)WaveParam.ParamOffset:
                    // Offset: the text is converted to data units, rounded and clamped to ±32767,
                    // then written back so the box shows the stored value. For example, text that
                    // converts to 40000 is stored and shown as 32767.
                    dValue = m_ArbSetting.RInt(m_ArbSetting.UnitToData(Txt_Param[nIdx].Text)); //[STEP]10mV
                    if (dValue > 32767)
                        dValue = 32767;
                    else if (dValue < -32767)
                        dValue = -32767;
                    Txt_Param[nIdx].Text = m_ArbSetting.DataToUnit(dValue, 8, true);            //[COM]10000uV
                    m_WaveData.Param[(WaveParam)nIdx] = dValue;

                    break;


                // Size is not read from the box here, but the wave is still rebuilt below.
                case (int)WaveParam.ParamSize:
                    break;


                case (int)WaveParam.ParamAmplitude:
                    // Amplitude: converted with the extra true flag and clamped to 0..65534. For
                    // example, a result of -5 is stored as 0.
                    dValue = m_ArbSetting.RInt(m_ArbSetting.UnitToData(Txt_Param[nIdx].Text, true)); //[STEP]10mV
                    if (dValue > 65534)
                        dValue = 65534;
                    else if (dValue < 0)
                        dValue = 0;
                    Txt_Param[nIdx].Text = m_ArbSetting.DataToUnit(dValue, 8, true, true);            //[COM]10000uV
                    m_WaveData.Param[(WaveParam)nIdx] = dValue;

                    break;


                case (int)WaveParam.ParamPeriod:
                    // Period: a negative result is rejected. The box shows the previous value
                    // again and the wave is not rebuilt. Zero is accepted.
                    dValue = m_ArbSetting.EngVal(Txt_Param[nIdx].Text);
                    if (dValue < 0)
                    {
                        Txt_Param[nIdx].Text = m_WaveData.Param[(WaveParam)nIdx].ToString();
                        return;
                    }
                    Txt_Param[nIdx].Text = dValue.ToString();
                    m_WaveData.Param[(WaveParam)nIdx] = dValue;
                    break;


                // The remaining parameters are stored as parsed, with no range check.
                default:
                    dValue = m_ArbSetting.EngVal(Txt_Param[nIdx].Text);
                    Txt_Param[nIdx].Text = dValue.ToString();
                    m_WaveData.Param[(WaveParam)nIdx] = dValue;
                    break;
            }

            // Rebuilds the preview after each accepted change.
            UCtrl_SubWave.MakeWave(m_WaveData, false, WaveForm);
        }

        /// <summary>定数ボックスイベントハンドラ</summary>
        private void Txt_Const_Leave(object sender, EventArgs e)
        {
            // Stored trimmed and not checked here; it takes effect on the next MakeWave (Compute
            // or OK).
            m_WaveData.ConstExp = Txt_Const.Text.Trim();
        }

        /// <summary>算術式ボックスイベントハンドラ</summary>
        private void Txt_Expr_Leave(object sender, EventArgs e)
        {
            m_WaveData.MathExp = Txt_Expr.Text.Trim();
        }

        /// <summary>波形種類リスト変更イベントハンドラ</summary>
        private void Cmb_WaveType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo index is cast directly to CreateMode, so the six item order must match the
            // enum values.
            m_WaveData.WaveType = (CreateMode)Cmb_WaveType.SelectedIndex;

            // Expression mode swaps the parameter group for the expression group.
            if (m_WaveData.WaveType == CreateMode.Mode_Expression)
            {
                Grp_Param.Visible = false;
                Grp_Expr.Visible = true;
            }
            else
            {
                Grp_Param.Visible = true;
                Grp_Expr.Visible = false;
            }


            // Per-type field visibility. Boxes 0 and 1 stay visible in every listed case, box 2 is
            // hidden only for DC, box 5 shows only for triangle, and boxes 6 and 7 only for
            // square. Expression mode has no case, because its group is already hidden.
            switch (m_WaveData.WaveType)
            {
                case CreateMode.Mode_Sin:
                    Txt_Param[2].Visible = true; Lbl_Param[2].Visible = true;
                    Txt_Param[0].Visible = true; Lbl_Param[0].Visible = true;
                    Txt_Param[1].Visible = true; Lbl_Param[1].Visible = true;
                    Txt_Param[3].Visible = true; Lbl_Param[3].Visible = true;
                    Txt_Param[4].Visible = true; Lbl_Param[4].Visible = true;
                    Txt_Param[5].Visible = false; Lbl_Param[5].Visible = false;
                    Txt_Param[6].Visible = false; Lbl_Param[6].Visible = false;
                    Txt_Param[7].Visible = false; Lbl_Param[7].Visible = false;
                    break;


                case CreateMode.Mode_Triangle:
                    Txt_Param[2].Visible = true; Lbl_Param[2].Visible = true;
                    Txt_Param[0].Visible = true; Lbl_Param[0].Visible = true;
                    Txt_Param[1].Visible = true; Lbl_Param[1].Visible = true;
                    Txt_Param[3].Visible = true; Lbl_Param[3].Visible = true;
                    Txt_Param[4].Visible = true; Lbl_Param[4].Visible = true;
                    Txt_Param[5].Visible = true; Lbl_Param[5].Visible = true;
                    Txt_Param[6].Visible = false; Lbl_Param[6].Visible = false;
                    Txt_Param[7].Visible = false; Lbl_Param[7].Visible = false;
                    break;


                case CreateMode.Mode_Square:
                    Txt_Param[2].Visible = true; Lbl_Param[2].Visible = true;
                    Txt_Param[0].Visible = true; Lbl_Param[0].Visible = true;
                    Txt_Param[1].Visible = true; Lbl_Param[1].Visible = true;
                    Txt_Param[3].Visible = true; Lbl_Param[3].Visible = true;
                    Txt_Param[4].Visible = true; Lbl_Param[4].Visible = true;
                    Txt_Param[5].Visible = false; Lbl_Param[5].Visible = false;
                    Txt_Param[6].Visible = true; Lbl_Param[6].Visible = true;
                    Txt_Param[7].Visible = true; Lbl_Param[7].Visible = true;
                    break;


                case CreateMode.Mode_Noise:
                    Txt_Param[2].Visible = true; Lbl_Param[2].Visible = true;
                    Txt_Param[0].Visible = true; Lbl_Param[0].Visible = true;
                    Txt_Param[1].Visible = true; Lbl_Param[1].Visible = true;
                    Txt_Param[3].Visible = false; Lbl_Param[3].Visible = false;
                    Txt_Param[4].Visible = false; Lbl_Param[4].Visible = false;
                    Txt_Param[5].Visible = false; Lbl_Param[5].Visible = false;
                    Txt_Param[6].Visible = false; Lbl_Param[6].Visible = false;
                    Txt_Param[7].Visible = false; Lbl_Param[7].Visible = false;
                    break;


                case CreateMode.Mode_DC:
                    Txt_Param[2].Visible = false; Lbl_Param[2].Visible = false;
                    Txt_Param[0].Visible = true; Lbl_Param[0].Visible = true;
                    Txt_Param[1].Visible = true; Lbl_Param[1].Visible = true;
                    Txt_Param[3].Visible = false; Lbl_Param[3].Visible = false;
                    Txt_Param[4].Visible = false; Lbl_Param[4].Visible = false;
                    Txt_Param[5].Visible = false; Lbl_Param[5].Visible = false;
                    Txt_Param[6].Visible = false; Lbl_Param[6].Visible = false;
                    Txt_Param[7].Visible = false; Lbl_Param[7].Visible = false;
                    break;
            }

            // Rebuilds with the true flag, as InitAllParam does; parameter edits pass false.
            UCtrl_SubWave.MakeWave(m_WaveData, true, WaveForm);
        }
        #endregion

        #region "インターフェイス"
        /// <summary>参照情報設定</summary>
        public void SetReference(ArbSetting ArbSet, UCtrlMainWave MainCtrl, UCtrlSubWave SubCtrl)
        {
            // Must be called before the first showing; VisibleChanged checks these three fields.
            this.m_ArbSetting = ArbSet;
            this.m_MainWaveCtrl = MainCtrl;
            this.m_SubWaveCtrl = SubCtrl;
            // The preview uses the same settings object for its own conversions.
            this.UCtrl_SubWave.SetReference(m_ArbSetting);
        }

        /// <summary>参照情報設定</summary>
        public void SetDataCont(ArbSetting ArbSet)
        {

        }

        /// <summary>メモリ解放</summary>
        public void FreeMemory()
        {
            // Releases the preview's memory; the owner calls this.
            this.UCtrl_SubWave.FreeMemory();
        }
        #endregion

        #region "プライベートメソッド"
        /// <summary>全パラメータ情報を初期化する</summary>
        private void InitAllParam()
        {
            // Range and size come from the main control's markers: StartX from A, EndX from B,
            // size from MarkWidth.
            if (m_MainWaveCtrl == null)
                return;

            m_WaveData.StartX = m_MainWaveCtrl.MarkPosA;
            m_WaveData.EndX = m_MainWaveCtrl.MarkPosB;
            m_WaveData.Param[WaveParam.ParamSize] = m_MainWaveCtrl.MarkWidth;
            m_WaveData.bEnable = true;

            // Fills every parameter box from the stored data, with the same formatting that
            // Txt_Param_Leave writes back.
            Txt_Param[(int)WaveParam.ParamAmplitude].Text = m_ArbSetting.DataToUnit(m_WaveData.Param[WaveParam.ParamAmplitude], 8, true, true);
            Txt_Param[(int)WaveParam.ParamOffset].Text = m_ArbSetting.DataToUnit(m_WaveData.Param[WaveParam.ParamOffset], 8, true);
            Txt_Param[(int)WaveParam.ParamSize].Text = m_ArbSetting.AddrToUnit(m_WaveData.Param[WaveParam.ParamSize], 11, true);
            Txt_Param[(int)WaveParam.ParamPeriod].Text = m_WaveData.Param[WaveParam.ParamPeriod].ToString();
            Txt_Param[(int)WaveParam.ParamPhase].Text = m_WaveData.Param[WaveParam.ParamPhase].ToString();
            Txt_Param[(int)WaveParam.ParamSymmetry].Text = m_WaveData.Param[WaveParam.ParamSymmetry].ToString();
            Txt_Param[(int)WaveParam.ParamDuty].Text = m_WaveData.Param[WaveParam.ParamDuty].ToString();
            Txt_Param[(int)WaveParam.ParamTrtf].Text = m_WaveData.Param[WaveParam.ParamTrtf].ToString();

            Txt_StartX.Text = m_ArbSetting.AddrToUnit(m_WaveData.StartX, 11, true);
            Txt_EndX.Text = m_ArbSetting.AddrToUnit(m_WaveData.EndX, 11, true);

            Txt_Const.Text = m_WaveData.ConstExp;
            Txt_Expr.Text = m_WaveData.MathExp;

            // Assigning the index raises SelectedIndexChanged only when it differs, and that
            // handler rebuilds the wave. The group visibility below covers the case where the
            // index is unchanged.
            Cmb_WaveType.SelectedIndex = (int)m_WaveData.WaveType;

            if (m_WaveData.WaveType == CreateMode.Mode_Expression)
            {
                Grp_Param.Visible = false;
                Grp_Expr.Visible = true;
            }
            else
            {
                Grp_Param.Visible = true;
                Grp_Expr.Visible = false;
            }

            m_MainWaveCtrl.MarkPosA = m_WaveData.StartX;
            m_MainWaveCtrl.MarkPosB = m_WaveData.EndX;

            //[Y 値]
            Lbl_MaxY.Text = m_ArbSetting.DataToUnit(32767, 8, true);
            // The Y-axis labels show the full data range, ±32767, and zero, the same bounds as the
            // offset clamp.
            Lbl_MinY.Text = m_ArbSetting.DataToUnit(-32767, 8, true);
            double dZeroLevel = 0;
            Lbl_CenterY.Text = m_ArbSetting.DataToUnit(dZeroLevel, 8, true);
            
            //[DA 変換値出力实行]
            UCtrl_SubWave.MakeWave(m_WaveData, true, WaveForm);

            // Refreshes the main control's marker text, with no menu type given.
            m_MainWaveCtrl.SetMarkPosText(EnumMenuType.None);
        }

        /// <summary>パラメータ表示を更新する</summary>
        private void DispWaveParam()
        {
            // Refreshes the text from m_WaveData as InitAllParam does, but shows size as the
            // StartX–EndX width through WidthToUnit. It doesn't touch the markers or rebuild the
            // wave.
            Txt_Param[(int)WaveParam.ParamAmplitude].Text = m_ArbSetting.DataToUnit(m_WaveData.Param[WaveParam.ParamAmplitude], 8, true, true);
            Txt_Param[(int)WaveParam.ParamOffset].Text = m_ArbSetting.DataToUnit(m_WaveData.Param[WaveParam.ParamOffset], 8, true);

            Txt_Param[(int)WaveParam.ParamSize].Text = m_ArbSetting.WidthToUnit(m_WaveData.StartX, m_WaveData.EndX, 11, true);
            Txt_Param[(int)WaveParam.ParamPeriod].Text = m_WaveData.Param[WaveParam.ParamPeriod].ToString();
            Txt_Param[(int)WaveParam.ParamPhase].Text = m_WaveData.Param[WaveParam.ParamPhase].ToString();
            Txt_Param[(int)WaveParam.ParamSymmetry].Text = m_WaveData.Param[WaveParam.ParamSymmetry].ToString();
            Txt_Param[(int)WaveParam.ParamDuty].Text = m_WaveData.Param[WaveParam.ParamDuty].ToString();
            Txt_Param[(int)WaveParam.ParamTrtf].Text = m_WaveData.Param[WaveParam.ParamTrtf].ToString();

            Txt_StartX.Text = m_ArbSetting.AddrToUnit(m_WaveData.StartX, 11, true);
            Txt_EndX.Text = m_ArbSetting.AddrToUnit(m_WaveData.EndX, 11, true);

            Txt_Const.Text = m_WaveData.ConstExp;
            Txt_Expr.Text = m_WaveData.MathExp;
            Cmb_WaveType.SelectedIndex = (int)m_WaveData.WaveType;
        }

        /// <summary>ドラッグ時のパラメータテキスト更新</summary>
        private void OnSetText(TypeWaveData WaveData, SubWaveControl.DrugMode Mode)
        {
            // Preview drag callback. Mode says which pair of values the drag changed. Only the
            // text boxes are written, read from the WaveData argument.
            if (Mode == SubWaveControl.DrugMode.PERIOD_AMP)
            {
                Txt_Param[(int)WaveParam.ParamPeriod].Text = WaveData.Param[WaveParam.ParamPeriod].ToString();
                Txt_Param[(int)WaveParam.ParamAmplitude].Text = m_ArbSetting.DataToUnit(WaveData.Param[WaveParam.ParamAmplitude], 8, true, true);
            }
            else if (Mode == SubWaveControl.DrugMode.OFF_PHASE)
            {
                Txt_Param[(int)WaveParam.ParamPhase].Text = WaveData.Param[WaveParam.ParamPhase].ToString();
                Txt_Param[(int)WaveParam.ParamOffset].Text = m_ArbSetting.DataToUnit(WaveData.Param[WaveParam.ParamOffset], 8, true);
            }
            else if (Mode == SubWaveControl.DrugMode.SYM_DUTY)
            {
                // For a symmetry/duty drag, a triangle shows symmetry; any other type shows duty
                // and the Trtf value.
                if (WaveData.WaveType == CreateMode.Mode_Triangle)
                    Txt_Param[(int)WaveParam.ParamSymmetry].Text = WaveData.Param[WaveParam.ParamSymmetry].ToString();
                else
                {
                    Txt_Param[(int)WaveParam.ParamDuty].Text = WaveData.Param[WaveParam.ParamDuty].ToString();
                    Txt_Param[(int)WaveParam.ParamTrtf].Text = WaveData.Param[WaveParam.ParamTrtf].ToString();
                }
            }
        }
        #endregion

        #region "プライベート変数"
        /// <summary> 必要なデザイナ変数です。</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer-created controls, assigned in InitializeComponent.
        /// </summary>
        private TextBox Txt_StartX;
        private ComboBox Cmb_WaveType;
        private Label Lbl_MinY;
        private Label Lbl_CenterY;
        private Label Lbl_MaxY;
        private UCtrlSubWave UCtrl_SubWave;
        private TextBox Txt_EndX;
        private CustomControl.CustomButton Btn_Cancel;
        private CustomControl.CustomButton Btn_OK;
        private Label Lbl_WaveType;
        private Label Lbl_To;
        private Label Lbl_Scope;
        private GroupBox Grp_Param;
        private TextBox Txt_Param2;
        private TextBox Txt_Param1;
        private TextBox Txt_Param0;
        private TextBox Txt_Param4;
        private TextBox Txt_Param5;
        private Label Lbl_Param2;
        private Label Lbl_Param6;
        private Label Lbl_Param5;
        private Label Lbl_Param1;
        private TextBox Txt_Param7;
        private TextBox Txt_Param3;
        private Label Lbl_Param3;
        private Label Lbl_Param4;
        private TextBox Txt_Param6;
        private Label Lbl_Param7;
        private Label Lbl_Param8;
        private GroupBox Grp_Expr;
        private CustomControl.CustomButton Btn_Comp;
        private Label Lbl_Expr;
        private TextBox Txt_Expr;
        private TextBox Txt_Const;
        private Label Lbl_Const;
        #endregion

        #region "プライベートメソッド"
        /// <summary>使用されているリソースをクリーンアップします。</summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container only on an explicit dispose, then lets the
            // base class release the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region "コンポーネント デザイナで生成されたコード"

        /// <summary>
        /// Designer layout: texts and positions come from the resource file, and the combo items
        /// come from six resource strings whose order must match CreateMode. Handlers for paint,
        /// mouse, buttons, expression boxes and VisibleChanged are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCtrlCalcCreate));
            this.Txt_StartX = new System.Windows.Forms.TextBox();
            this.Cmb_WaveType = new System.Windows.Forms.ComboBox();
            this.Lbl_MinY = new System.Windows.Forms.Label();
            this.Lbl_CenterY = new System.Windows.Forms.Label();
            this.Lbl_MaxY = new System.Windows.Forms.Label();
            this.Txt_EndX = new System.Windows.Forms.TextBox();
            this.Lbl_WaveType = new System.Windows.Forms.Label();
            this.Lbl_To = new System.Windows.Forms.Label();
            this.Lbl_Scope = new System.Windows.Forms.Label();
            this.Grp_Param = new System.Windows.Forms.GroupBox();
            this.Txt_Param2 = new System.Windows.Forms.TextBox();
            this.Txt_Param1 = new System.Windows.Forms.TextBox();
            this.Txt_Param0 = new System.Windows.Forms.TextBox();
            this.Txt_Param4 = new System.Windows.Forms.TextBox();
            this.Txt_Param5 = new System.Windows.Forms.TextBox();
            this.Lbl_Param2 = new System.Windows.Forms.Label();
            this.Lbl_Param6 = new System.Windows.Forms.Label();
            this.Lbl_Param5 = new System.Windows.Forms.Label();
            this.Lbl_Param1 = new System.Windows.Forms.Label();
            this.Txt_Param7 = new System.Windows.Forms.TextBox();
            this.Txt_Param3 = new System.Windows.Forms.TextBox();
            this.Lbl_Param3 = new System.Windows.Forms.Label();
            this.Lbl_Param4 = new System.Windows.Forms.Label();
            this.Txt_Param6 = new System.Windows.Forms.TextBox();
            this.Lbl_Param7 = new System.Windows.Forms.Label();
            this.Lbl_Param8 = new System.Windows.Forms.Label();
            this.Grp_Expr = new System.Windows.Forms.GroupBox();
            this.Lbl_Expr = new System.Windows.Forms.Label();
            this.Txt_Expr = new System.Windows.Forms.TextBox();
            this.Txt_Const = new System.Windows.Forms.TextBox();
            this.Lbl_Const = new System.Windows.Forms.Label();
            this.Btn_Comp = new CustomControl.CustomButton();
            this.UCtrl_SubWave = new SubWaveControl.UCtrlSubWave();
            this.Btn_Cancel = new CustomControl.CustomButton();
            this.Btn_OK = new CustomControl.CustomButton();
            this.Grp_Param.SuspendLayout();
            this.Grp_Expr.SuspendLayout();
            this.SuspendLayout();
            // 
            // Txt_StartX
            // 
            resources.ApplyResources(this.Txt_StartX, "Txt_StartX");
            this.Txt_StartX.Name = "Txt_StartX";
            // 
            // Cmb_WaveType
            // 
            this.Cmb_WaveType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_WaveType.FormattingEnabled = true;
            this.Cmb_WaveType.Items.AddRange(new object[] {
            resources.GetString("Cmb_WaveType.Items"),
            resources.GetString("Cmb_WaveType.Items1"),
            resources.GetString("Cmb_WaveType.Items2"),
            resources.GetString("Cmb_WaveType.Items3"),
            resources.GetString("Cmb_WaveType.Items4"),
            resources.GetString("Cmb_WaveType.Items5")});
            resources.ApplyResources(this.Cmb_WaveType, "Cmb_WaveType");
            this.Cmb_WaveType.Name = "Cmb_WaveType";
            this.Cmb_WaveType.SelectedIndexChanged += new System.EventHandler(this.Cmb_WaveType_SelectedIndexChanged);
            // 
            // Lbl_MinY
            // 
            resources.ApplyResources(this.Lbl_MinY, "Lbl_MinY");
            this.Lbl_MinY.Name = "Lbl_MinY";
            // 
            // Lbl_CenterY
            // 
            resources.ApplyResources(this.Lbl_CenterY, "Lbl_CenterY");
            this.Lbl_CenterY.Name = "Lbl_CenterY";
            // 
            // Lbl_MaxY
            // 
            resources.ApplyResources(this.Lbl_MaxY, "Lbl_MaxY");
            this.Lbl_MaxY.Name = "Lbl_MaxY";
            // 
            // Txt_EndX
            // 
            resources.ApplyResources(this.Txt_EndX, "Txt_EndX");
            this.Txt_EndX.Name = "Txt_EndX";
            // 
            // Lbl_WaveType
            // 
            resources.ApplyResources(this.Lbl_WaveType, "Lbl_WaveType");
            this.Lbl_WaveType.Name = "Lbl_WaveType";
            // 
            // Lbl_To
            // 
            resources.ApplyResources(this.Lbl_To, "Lbl_To");
            this.Lbl_To.Name = "Lbl_To";
            // 
            // Lbl_Scope
            // 
            resources.ApplyResources(this.Lbl_Scope, "Lbl_Scope");
            this.Lbl_Scope.Name = "Lbl_Scope";
            // 
            // Grp_Param
            // 
            this.Grp_Param.Controls.Add(this.Txt_Param2);
            this.Grp_Param.Controls.Add(this.Txt_Param1);
            this.Grp_Param.Controls.Add(this.Txt_Param0);
            this.Grp_Param.Controls.Add(this.Txt_Param4);
            this.Grp_Param.Controls.Add(this.Txt_Param5);
            this.Grp_Param.Controls.Add(this.Lbl_Param2);
            this.Grp_Param.Controls.Add(this.Lbl_Param6);
            this.Grp_Param.Controls.Add(this.Lbl_Param5);
            this.Grp_Param.Controls.Add(this.Lbl_Param1);
            this.Grp_Param.Controls.Add(this.Txt_Param7);
            this.Grp_Param.Controls.Add(this.Txt_Param3);
            this.Grp_Param.Controls.Add(this.Lbl_Param3);
            this.Grp_Param.Controls.Add(this.Lbl_Param4);
            this.Grp_Param.Controls.Add(this.Txt_Param6);
            this.Grp_Param.Controls.Add(this.Lbl_Param7);
            this.Grp_Param.Controls.Add(this.Lbl_Param8);
            resources.ApplyResources(this.Grp_Param, "Grp_Param");
            this.Grp_Param.Name = "Grp_Param";
            this.Grp_Param.TabStop = false;
            // 
            // Txt_Param2
            // 
            resources.ApplyResources(this.Txt_Param2, "Txt_Param2");
            this.Txt_Param2.Name = "Txt_Param2";
            // 
            // Txt_Param1
            // 
            resources.ApplyResources(this.Txt_Param1, "Txt_Param1");
            this.Txt_Param1.Name = "Txt_Param1";
            // 
            // Txt_Param0
            // 
            resources.ApplyResources(this.Txt_Param0, "Txt_Param0");
            this.Txt_Param0.Name = "Txt_Param0";
            // 
            // Txt_Param4
            // 
            resources.ApplyResources(this.Txt_Param4, "Txt_Param4");
            this.Txt_Param4.Name = "Txt_Param4";
            // 
            // Txt_Param5
            // 
            resources.ApplyResources(this.Txt_Param5, "Txt_Param5");
            this.Txt_Param5.Name = "Txt_Param5";
            // 
            // Lbl_Param2
            // 
            resources.ApplyResources(this.Lbl_Param2, "Lbl_Param2");
            this.Lbl_Param2.Name = "Lbl_Param2";
            // 
            // Lbl_Param6
            // 
            resources.ApplyResources(this.Lbl_Param6, "Lbl_Param6");
            this.Lbl_Param6.Name = "Lbl_Param6";
            // 
            // Lbl_Param5
            // 
            resources.ApplyResources(this.Lbl_Param5, "Lbl_Param5");
            this.Lbl_Param5.Name = "Lbl_Param5";
            // 
            // Lbl_Param1
            // 
            resources.ApplyResources(this.Lbl_Param1, "Lbl_Param1");
            this.Lbl_Param1.Name = "Lbl_Param1";
            // 
            // Txt_Param7
            // 
            resources.ApplyResources(this.Txt_Param7, "Txt_Param7");
            this.Txt_Param7.Name = "Txt_Param7";
            // 
            // Txt_Param3
            // 
            resources.ApplyResources(this.Txt_Param3, "Txt_Param3");
            this.Txt_Param3.Name = "Txt_Param3";
            // 
            // Lbl_Param3
            // 
            resources.ApplyResources(this.Lbl_Param3, "Lbl_Param3");
            this.Lbl_Param3.Name = "Lbl_Param3";
            // 
            // Lbl_Param4
            // 
            resources.ApplyResources(this.Lbl_Param4, "Lbl_Param4");
            this.Lbl_Param4.Name = "Lbl_Param4";
            // 
            // Txt_Param6
            // 
            resources.ApplyResources(this.Txt_Param6, "Txt_Param6");
            this.Txt_Param6.Name = "Txt_Param6";
            // 
            // Lbl_Param7
            // 
            resources.ApplyResources(this.Lbl_Param7, "Lbl_Param7");
            this.Lbl_Param7.Name = "Lbl_Param7";
            // 
            // Lbl_Param8
            // 
            resources.ApplyResources(this.Lbl_Param8, "Lbl_Param8");
            this.Lbl_Param8.Name = "Lbl_Param8";
            // 
            // Grp_Expr
            // 
            this.Grp_Expr.Controls.Add(this.Btn_Comp);
            this.Grp_Expr.Controls.Add(this.Lbl_Expr);
            this.Grp_Expr.Controls.Add(this.Txt_Expr);
            this.Grp_Expr.Controls.Add(this.Txt_Const);
            this.Grp_Expr.Controls.Add(this.Lbl_Const);
            resources.ApplyResources(this.Grp_Expr, "Grp_Expr");
            this.Grp_Expr.Name = "Grp_Expr";
            this.Grp_Expr.TabStop = false;
            // 
            // Lbl_Expr
            // 
            resources.ApplyResources(this.Lbl_Expr, "Lbl_Expr");
            this.Lbl_Expr.Name = "Lbl_Expr";
            // 
            // Txt_Expr
            // 
            resources.ApplyResources(this.Txt_Expr, "Txt_Expr");
            this.Txt_Expr.Name = "Txt_Expr";
            this.Txt_Expr.Leave += new System.EventHandler(this.Txt_Expr_Leave);
            // 
            // Txt_Const
            // 
            this.Txt_Const.AcceptsReturn = true;
            resources.ApplyResources(this.Txt_Const, "Txt_Const");
            this.Txt_Const.Name = "Txt_Const";
            this.Txt_Const.Leave += new System.EventHandler(this.Txt_Const_Leave);
            // 
            // Lbl_Const
            // 
            resources.ApplyResources(this.Lbl_Const, "Lbl_Const");
            this.Lbl_Const.Name = "Lbl_Const";
            // 
            // Btn_Comp
            // 
            resources.ApplyResources(this.Btn_Comp, "Btn_Comp");
            this.Btn_Comp.Name = "Btn_Comp";
            this.Btn_Comp.UseVisualStyleBackColor = true;
            this.Btn_Comp.Click += new System.EventHandler(this.Btn_Comp_Click);
            // 
            // UCtrl_SubWave
            // 
            this.UCtrl_SubWave.BackColor = System.Drawing.Color.White;
            this.UCtrl_SubWave.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.UCtrl_SubWave.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.UCtrl_SubWave, "UCtrl_SubWave");
            this.UCtrl_SubWave.Name = "UCtrl_SubWave";
            this.UCtrl_SubWave.Paint += new System.Windows.Forms.PaintEventHandler(this.UCtrl_SubWave_Paint);
            this.UCtrl_SubWave.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UCtrl_SubWave_MouseDown);
            this.UCtrl_SubWave.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UCtrl_SubWave_MouseMove);
            this.UCtrl_SubWave.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UCtrl_SubWave_MouseUp);
            // 
            // Btn_Cancel
            // 
            resources.ApplyResources(this.Btn_Cancel, "Btn_Cancel");
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // Btn_OK
            // 
            resources.ApplyResources(this.Btn_OK, "Btn_OK");
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.UseVisualStyleBackColor = true;
            this.Btn_OK.Click += new System.EventHandler(this.Btn_OK_Click);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.Grp_Param);
            this.Controls.Add(this.Grp_Expr);
            this.Controls.Add(this.Txt_StartX);
            this.Controls.Add(this.Txt_EndX);
            this.Controls.Add(this.Lbl_To);
            this.Controls.Add(this.Lbl_Scope);
            this.Controls.Add(this.Cmb_WaveType);
            this.Controls.Add(this.Lbl_MinY);
            this.Controls.Add(this.Lbl_CenterY);
            this.Controls.Add(this.Lbl_MaxY);
            this.Controls.Add(this.UCtrl_SubWave);
            this.Controls.Add(this.Btn_Cancel);
            this.Controls.Add(this.Btn_OK);
            this.Controls.Add(this.Lbl_WaveType);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "UCtrlCalcCreate";
            this.VisibleChanged += new System.EventHandler(this.UCtrlCalcCreate_VisibleChanged);
            this.Grp_Param.ResumeLayout(false);
            this.Grp_Param.PerformLayout();
            this.Grp_Expr.ResumeLayout(false);
            this.Grp_Expr.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
    }
}
