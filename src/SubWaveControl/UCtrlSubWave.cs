/*
 * Holds one waveform in a memory block owned by a Memory.MemoryManager, fills that block through
 * native DllFunc routines, and paints it with GDI onto a Graphics supplied by the caller. MakeWave
 * fills the block from a built-in shape, a user expression or a PWF formula. Expression and PWF
 * text is rewritten by AddOptionalParam and Insert_x, prefixed with a bracketed constant list, and
 * evaluated by EvalArray1 from StartX to EndX. The three mouse handlers share m_DragData, and each
 * drag step changes shape parameters and calls MakeWave again. SetReference must supply the
 * ArbSetting before expression, PWF, calculation, x-scaling or clipboard work, because those read
 * its units and DataCont.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DataArbMain;
using Declare;

namespace SubWaveControl
{
    public partial class UCtrlSubWave : UserControl
    {
        /// <summary>
        /// Stays null until SetReference is called. The expression path and CalcWave return early
        /// while it is null. The PWF path, Insert_x and GetClipBoard read it directly, so
        /// SetReference has to come first.
        /// </summary>
        private ArbSetting          m_ArbSetting = null;
        /// <summary>
        /// Drag state shared by MouseDownProcess, MouseMoveProcess and MouseUpProcess. It carries
        /// the last pointer position and the per-pixel step sizes from one mouse event to the next.
        /// </summary>
        private DragData            m_DragData   = new DragData();
        /// <summary>
        /// Starts as Unbalanced_Sine and is overwritten by each MakeWave call in PWF mode, even
        /// when that call later fails.
        /// </summary>
        private DataCommon.EnumPWFWaveformID m_PwfWaveform = DataCommon.EnumPWFWaveformID.Unbalanced_Sine;
        /// <summary>
        /// Optional callback, invoked after each drag step with the updated wave data and the
        /// active drag mode. When it is null, no notification is sent.
        /// </summary>
        public SetTextDelegateInfo  m_SetTextDelegate;
        /// <summary>
        /// Owns the memory block that every fill, copy, clear and draw in this control works on.
        /// MemHndl and the direct GetMemHndl calls in MakeWave both return its handle.
        /// </summary>
        private Memory.MemoryManager m_MemManager = new Memory.MemoryManager( 16777218 );

        public int MemHndl
        {
            // Passed as the memory handle to W_DrawWave2 in DrawWave_Create and as the third
            // handle to W_CalcWave.
            get { return m_MemManager.GetMemHndl(); }
        }

        //-------------------------------------------------------------------------
        //［機　　　能］構築
        //［引　　　数］なし
        //［戻　り　値］なし
        //-------------------------------------------------------------------------
        public UCtrlSubWave()
        {
            // Applies the designer settings (DPI scaling, white background, fixed 3D border) and
            // hooks SubWaveCtrl_Load.
            InitializeComponent();
        }

        //-------------------------------------------------------------------------
        //［機　　　能］ロード時の描画スタイル設定
        //［引　　　数］sender, e
        //［戻　り　値］なし
        //-------------------------------------------------------------------------
        private void SubWaveCtrl_Load(object sender, EventArgs e)
        {
            // These three styles together make painting go through a double-buffered,
            // WM_PAINT-only path, which limits flicker when the wave is repainted on every drag
            // step.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }

        //-------------------------------------------------------------------------
        //［機　　　能］作成波形を描く
        //［引　　　数］WaveData, Grph
        //［戻　り　値］なし
        //-------------------------------------------------------------------------
        public void DrawWave_Create( TypeWaveData WaveData, Graphics Grph )
        {
            // The handles start at zero so that the finally block can tell which ones were
            // actually obtained and release only those.
            IntPtr hdc = IntPtr.Zero;
            IntPtr hPenBlack = IntPtr.Zero;
            IntPtr hPenRed = IntPtr.Zero;
            try
            {
                // After GetHdc, the Graphics object is locked for GDI calls and cannot be used for
                // managed drawing until ReleaseHdc runs in finally.
                hdc = Grph.GetHdc();
                hPenBlack = DllFunc.CreatePen( 0, 1, 16777215 );
                hPenRed = DllFunc.CreatePen( 0, 1, 16711680 );
                // Keeps the pen that was selected before, so it can be put back before the created
                // pens are deleted. GDI objects should not be deleted while they are selected into
                // a device context.
                IntPtr WaveDataPen = DllFunc.SelectObject( hdc, hPenBlack );
                // The grid is drawn with hPenBlack across the full client size.
                DllFunc.W_DrawGrid( hdc, ClientSize.Width, ClientSize.Height );
                DllFunc.SelectObject( hdc, hPenRed );
                // Draws this control's memory starting at WaveData.StartX over a span of
                // Param[ParamSize], scaled to the client width and height, using hPenRed.
                DllFunc.W_DrawWave2( hdc, MemHndl, WaveData.StartX, 0, WaveData.Param[WaveParam.ParamSize], 0xFFFEu, ClientSize.Width, ClientSize.Height );
                // Restores the original pen so the two created pens are no longer selected when
                // finally deletes them.
                DllFunc.SelectObject( hdc, WaveDataPen );
            }
            catch
            {
                // Drawing errors are dropped silently. The finally block still runs on this path,
                // so the pens and the device context are released anyway.
                return;
            }
            finally
            {
                // The pens are deleted before the device context is released. Each is checked for
                // zero because an exception can arrive before it was created.
                if( hPenBlack != IntPtr.Zero ) DllFunc.DeleteObject( hPenBlack );
                if( hPenRed != IntPtr.Zero ) DllFunc.DeleteObject( hPenRed );
                if( hdc != IntPtr.Zero ) Grph.ReleaseHdc( hdc );
            }
        }

        //-------------------------------------------------------------------------
        //［機　　　能］演算結果を描く
        //［引　　　数］Grph, nMemHndl, dMarkPosA, dMarkWidth
        //［戻　り　値］なし
        //-------------------------------------------------------------------------
        public void DrawWave_Calc( Graphics Grph, int nMemHndl, double dMarkPosA, double dMarkWidth )
        {
            IntPtr hdc = IntPtr.Zero;
            IntPtr hPenBlack = IntPtr.Zero;
            IntPtr hPenRed = IntPtr.Zero;
            try
            {
                // Follows the same steps as DrawWave_Create, but draws from whatever memory handle
                // the caller passes in, not from this control's own block.
                hdc = Grph.GetHdc();
                hPenBlack = DllFunc.CreatePen( 0, 1, 16777215 );
                hPenRed = DllFunc.CreatePen( 0, 1, 16711680 );
                IntPtr WaveDataPen = DllFunc.SelectObject( hdc, hPenBlack );
                DllFunc.W_DrawGrid( hdc, ClientSize.Width, ClientSize.Height );
                DllFunc.SelectObject( hdc, hPenRed );
                // The drawn span starts at the mark position dMarkPosA and has width dMarkWidth,
                // not the StartX and ParamSize values of a wave definition.
                DllFunc.W_DrawWave2( hdc, nMemHndl, dMarkPosA, 0, dMarkWidth, 0xFFFEu, ClientSize.Width, ClientSize.Height );
                DllFunc.SelectObject( hdc, WaveDataPen );
            }
            catch
            {
                return;
            }
            finally
            {
                if( hPenBlack != IntPtr.Zero ) DllFunc.DeleteObject( hPenBlack );
                if( hPenRed != IntPtr.Zero ) DllFunc.DeleteObject( hPenRed );
                if( hdc != IntPtr.Zero ) Grph.ReleaseHdc( hdc );
            }
        }

        //-------------------------------------------------------------------------
        //［機　　　能］PWFのパラメータを作る
        //［引　　　数］Param, WaveData
        //［戻　り　値］パラメータ文字列
        //-------------------------------------------------------------------------
        private static string CreatePwfParam( string[] Param, TypeWaveData WaveData )
        {
            string tmpVar;
            string createPwfParam = "";
            int nStart = 0;
            int nEnd = Param.Length - 1;
            // Pairs each name with the value field at the same index: index 0 takes param1, up to
            // index 5 taking param6, and any later index gets an empty value. For example, names
            // {"Amptd1","Amptd2"} with param1 "50" and param2 "100" give "Amptd1=50;Amptd2=100;".
            // An empty name array gives an empty string.
            for( int nIdx = nStart; nIdx <= nEnd; nIdx += 1 )
            {
                switch( nIdx )
                {
                    case 0:
                        tmpVar = WaveData.param1;
                        break;
                    case 1:
                        tmpVar = WaveData.param2;
                        break;
                    case 2:
                        tmpVar = WaveData.param3;
                        break;
                    case 3:
                        tmpVar = WaveData.param4;
                        break;
                    case 4:
                        tmpVar = WaveData.param5;
                        break;
                    case 5:
                        tmpVar = WaveData.param6;
                        break;
                    default:
                        tmpVar = "";
                        break;
                }
                // Each pair ends in ';', so the result can go directly into the square-bracketed
                // constant list that MakeWave puts in front of the formula.
                createPwfParam = createPwfParam + Param[nIdx] + "=" + tmpVar + ";";
            }
            return createPwfParam;
        }

        //-------------------------------------------------------------------------
        //［機　　　能］波形を作る
        //［引　　　数］WaveData, bExpr, waveform
        //［戻　り　値］波形作成処理の戻り値（エラー時は-1）
        //-------------------------------------------------------------------------
        public int MakeWave( TypeWaveData WaveData, bool bExpr, DataCommon.EnumPWFWaveformID waveform )
        {
            // Holds the native return code. It is 0 after a successful expression or PWF
            // evaluation, and whatever the routine returns for the built-in shapes.
            int nResult = 0;
            try
            {
                // WaveType selects a built-in shape routine, a user expression, or a PWF formula.
                // A type matching none of the cases writes nothing, but the control is still
                // repainted and 0 is returned.
                switch( WaveData.WaveType )
                {
                    case CreateMode.Mode_Sin:
                        // Each built-in shape receives StartX and a length of EndX minus StartX.
                        // For example, StartX 100 and EndX 600 give a length of 500.
                        nResult = DllFunc.W_MakeSin( m_MemManager.GetMemHndl(), WaveData.StartX, WaveData.EndX - WaveData.StartX,
                                        WaveData.Param[WaveParam.ParamOffset], WaveData.Param[WaveParam.ParamAmplitude],
                                        WaveData.Param[WaveParam.ParamPeriod], WaveData.Param[WaveParam.ParamPhase] );
                        break;

                    case CreateMode.Mode_Triangle:
                        nResult = DllFunc.W_MakeTriangle( m_MemManager.GetMemHndl(), WaveData.StartX, WaveData.EndX - WaveData.StartX,
                                        WaveData.Param[WaveParam.ParamOffset], WaveData.Param[WaveParam.ParamAmplitude],
                                        WaveData.Param[WaveParam.ParamPeriod], WaveData.Param[WaveParam.ParamPhase],
                                        WaveData.Param[WaveParam.ParamSymmetry] );
                        break;

                    case CreateMode.Mode_Square:
                        nResult = DllFunc.W_MakeSquare( m_MemManager.GetMemHndl(), WaveData.StartX, WaveData.EndX - WaveData.StartX,
                                        WaveData.Param[WaveParam.ParamOffset], WaveData.Param[WaveParam.ParamAmplitude],
                                        WaveData.Param[WaveParam.ParamPeriod], WaveData.Param[WaveParam.ParamPhase],
                                        WaveData.Param[WaveParam.ParamDuty], WaveData.Param[WaveParam.ParamTrtf] );
                        break;

                    case CreateMode.Mode_Noise:
                        nResult = DllFunc.W_MakeNoise( m_MemManager.GetMemHndl(), WaveData.StartX, WaveData.EndX - WaveData.StartX,
                                        WaveData.Param[WaveParam.ParamOffset], WaveData.Param[WaveParam.ParamAmplitude] );
                        break;

                    case CreateMode.Mode_DC:
                        nResult = DllFunc.W_MakeDC( m_MemManager.GetMemHndl(), WaveData.StartX, WaveData.EndX - WaveData.StartX,
                                        WaveData.Param[WaveParam.ParamOffset] );
                        break;

                    case CreateMode.Mode_Expression:
                        string strEval;
                        string strExpr;
                        int nErrPos;
                        // The expression path needs ArbSetting for unit conversion and x scaling,
                        // so without SetReference it returns -1 before evaluating anything.
                        if( m_ArbSetting == null ) return -1;
                        // With bExpr set, an empty expression clears the target range and repaints
                        // instead of evaluating, and still reports -1.
                        if( bExpr && WaveData.MathExp == "" )
                        {
                            ClearMemory( WaveData.StartX, WaveData.EndX - WaveData.StartX );
                            Refresh();
                            return -1;
                        }
                        // Constant definitions can rewrite StartX and EndX through SetAddress.
                        // SetAddress shows its own message on failure, so here the method only
                        // returns -1.
                        if( WaveData.ConstExp != "" && !SetAddress( ref WaveData ) )
                            return -1;

                        strEval = "";
                        strExpr = "";
                        // With Y in data units, the expression already gives raw sample values.
                        // Otherwise, the unit values of data 32767 and -32767 define the range:
                        // the expression minus their midpoint is multiplied by 65534 over their
                        // difference. For example, if they convert to 10 and -10, the midpoint is
                        // 0 and the factor is 3276.7, so 10 maps to 32767 and -10 to -32767.
                        if( m_ArbSetting.UnitTypeY == EnumArbUnitTypeY.Data )
                            strExpr = WaveData.MathExp;
                        else
                            strExpr = "((" + WaveData.MathExp + ")-" +
                                        "((" + m_ArbSetting.DataToUnit( 32767d, 0, false ) +
                                        "+" + m_ArbSetting.DataToUnit( -32767d, 0, false ) + ")/2))*" +
                                        "(65534/" +
                                             "(" + m_ArbSetting.DataToUnit( 32767d, 0, false ) +
                                             "-" + m_ArbSetting.DataToUnit( -32767d, 0, false ) + "))";

                        // AddOptionalParam runs before lowercasing, so only a lowercase rnd gets x
                        // inserted. Insert_x then depends on the lowercased text to recognise
                        // identifiers.
                        string tmpstr = AddOptionalParam( strExpr );
                        tmpstr = tmpstr.ToLower();
                        tmpstr = Insert_x( tmpstr, false );
                        // The evaluator input is the constant list in square brackets followed by
                        // the expression. The whole string is lowercased again so that constant
                        // names and their uses match regardless of how they were typed.
                        strEval = "[" + WaveData.ConstExp + "]" + tmpstr;
                        strEval = strEval.ToLower();
                        nErrPos = 0;
                        // EvalArray1 evaluates from StartX over EndX minus StartX into this
                        // control's memory. A nonzero result is treated as an error code.
                        nResult = DllFunc.EvalArray1( WaveData.StartX, WaveData.EndX - WaveData.StartX,
                                        m_MemManager.GetMemHndl(), ref nErrPos, strEval );
                        if( nResult != 0 )
                        {
                            // The code is cast to ArbMain.ErrorCode to look up its text. The user
                            // sees a warning, and MakeWave returns -1 without repainting.
                            Utility.UserMessage.UserMessageBox( this, ArbMain.ErrorMsgManager.GetErrorMsg( (ArbMain.ErrorCode)nResult ),
                                Utility.EnumIconType.ICON_WARNING, Utility.EnumBtnType.BTN_OKONLY );
                            return -1;
                        }

                        break;

                    case CreateMode.PWF:
                        // Recorded before anything else is checked, so a failed PWF call still
                        // changes the waveform that later drags use.
                        m_PwfWaveform = waveform;
                        string Val = "";
                        string strWave = "";
                        string strEvalPwf = "";
                        string expr = Convert.ToString( m_ArbSetting.DataCont );
                        // Defaults to a single empty name. Each listed waveform replaces it with
                        // the parameter names its formula uses.
                        string[] Datas = { "" };
                        string strConst = "";
                        // Marks that the Oscillation_Surge normalisation pass has already run, so
                        // the loop below stops after the second evaluation.
                        bool bYpkSet = false;

                        // Each case sets parameter names filled from param1 onward, constant
                        // definitions built from them, and a formula in x. Insert_x later divides
                        // x by DataCont, so x equal to DataCont becomes 1, and the formulas
                        // compare x with fractions such as 0.5.
                        switch( waveform )
                        {
                            // The amplitudes are percentages. Below x 0.5 the sine is scaled by
                            // Amptd1/100, and above it by Amptd2/100, so 80 and 40 give peaks of
                            // 0.8 and 0.4.
                            case DataCommon.EnumPWFWaveformID.Unbalanced_Sine:
                                Datas = new string[] { "Amptd1", "Amptd2" };
                                strConst = "p=2*pi;AMP1=Amptd1/100;AMP2=Amptd2/100;";
                                strWave = "(x< (0.5))?AMP1*sin(p*x):AMP2*sin(p*x)";
                                break;

                            // The sine is clipped at CP = 1 - Clip/100 and then divided by CP, so
                            // the clipped top reaches 1. For example, Clip 20 clips at 0.8 and
                            // scales by 1.25.
                            case DataCommon.EnumPWFWaveformID.Clipped_Sine:
                                Datas = new string[] { "Clip" };
                                strConst = "p=2*pi;CP=(1-Clip/100);";
                                strWave = "max(-CP,min(CP,sin(p*x)))/CP";
                                break;

                            // The formula is zero outside two windows bounded by PHIW, and inside
                            // them it is the sine shifted by ALPH and scaled by K.
                            case DataCommon.EnumPWFWaveformID.CF_Ctrl_Sine:
                                Datas = new string[] { "CF" };
                                strConst = "p=2*pi;CF2=CF*CF;PHI=1.56782-2.83109*(1+0.204496/CF2)/CF2;" + "ALPH=sin(PHI);K=1/(1-ALPH);PHIW=PHI/p;";
                                strWave = "((PHIW<x)&&(x<(0.5-PHIW)))?(K*(sin(p*x)-ALPH)):(((0.5+PHIW)<x)&&(x<(1-PHIW)))?(K*(sin(p*x)+ALPH)):0";
                                break;

                            // A non-negative Angle zeroes each half-cycle until DA1 into it, while
                            // a negative Angle keeps only the start of each half, up to DA2. For
                            // example, Angle 90 gives DA1 0.25, so x from 0 to 0.25 and from 0.5
                            // to 0.75 is zero.
                            case DataCommon.EnumPWFWaveformID.Angle_Ctrl_Sine:
                                Datas = new string[] { "Angle" };
                                strConst = "p=2*pi;DA1=(180-Angle)/360;DA2=-Angle/360;";
                                strWave = "(0<=Angle)?((((DA1<x)&&(x<0.5))||((0.5+DA1)<x))?(sin(p*x)):(0)):(((x<DA2)||((0.5<x)&&(x<(0.5+DA2))))?(sin(p*x)):(0))";
                                break;

                            case DataCommon.EnumPWFWaveformID.Staircase_Sine:
                                int nStairMode = 0;
                                Datas = new string[] { "XSteps", "YSteps" };
                                // inf1 and inf2 choose one of four formulas. With neither set,
                                // both XSteps and YSteps quantise the sine. inf1 alone drops the
                                // XSteps quantisation, inf2 alone drops the YSteps quantisation,
                                // and both together give a plain sine.
                                if( !WaveData.inf1 && !WaveData.inf2 )
                                    nStairMode = 0;
                                else if( WaveData.inf1 && !WaveData.inf2 )
                                    nStairMode = 1;
                                else if( !WaveData.inf1 && WaveData.inf2 )
                                    nStairMode = 2;
                                else if( WaveData.inf1 && WaveData.inf2 )
                                    nStairMode = 3;

                                // The if chain above covers all four flag combinations, so the
                                // default branch is not reached.
                                switch( nStairMode )
                                {
                                    case 0:
                                        // Both axes are quantised. For example, XSteps 8 and
                                        // YSteps 5 give Apk 2, Ts pi/4 and Ats sin(2.5*pi/4), and
                                        // dividing by Apk*Ats scales the stepped result so the
                                        // peak step sits at plus or minus 1.
                                        strConst = "p=2*pi;Apk=(YSteps-1)/2;Ts=p/XSteps;Ats=sin(Ts*(floor(XSteps/4)+0.5));";
                                        strWave = "(floor(Apk*(1+sin(Ts*(floor(XSteps*x)+0.5)))+0.5)-Apk)/(Apk*Ats)";
                                        break;

                                    case 1:
                                        strConst = "p=2*pi;Apk=(YSteps-1)/2;";
                                        strWave = "(floor(Apk*(1+sin(p*x))+0.5)-Apk)/Apk";
                                        break;

                                    case 2:
                                        strConst = "p=2*pi;Ts=p/XSteps;Ats=sin(Ts*(floor(XSteps/4)+0.5));";
                                        strWave = "(sin(Ts*(floor(XSteps*x)+0.5)))/Ats";
                                        break;

                                    case 3:
                                        strConst = "p=2*pi;";
                                        strWave = "sin(p*x)";
                                        break;

                                    default:
                                        strConst = "";
                                        strWave = "";
                                        break;
                                }
                                break;

                            // SPhase is given in degrees: SPhase/180 times pi is the start phase
                            // in radians, so SPhase 90 starts at pi/2. Cycles sets how many sine
                            // periods fit into x from 0 to 1.
                            case DataCommon.EnumPWFWaveformID.Multi_Cycle_Sine:
                                Datas = new string[] { "Cycles", "SPhase" };
                                strConst = "p=2*pi;PHI=SPhase/180;";
                                strWave = "sin(p*x*Cycles+pi*PHI)";
                                break;

                            // The output is zero until X0, then a straight ramp that meets the
                            // sine at X1, then the sine itself. For example, OnPhase 90 and SlopeT
                            // 5 give X1 0.25 and X0 0.2.
                            case DataCommon.EnumPWFWaveformID.On_Ph_Ctrl_Sine:
                                Datas = new string[] { "OnPhase", "SlopeT" };
                                strConst = "p=2*pi;X1=OnPhase/360;X0=X1-SlopeT/100;Y1=sin(p*X1);";
                                strWave = "(x<X0)?(0):((x<X1)?(Y1*100*(x-X0)/SlopeT):(sin(p*x)))";
                                break;

                            // The mirror of the on-phase case: the sine runs until X1, then ramps
                            // from sin(p*X1) down to zero at X2 = X1 + SlopeT/100, then stays at
                            // zero.
                            case DataCommon.EnumPWFWaveformID.Off_Ph_Ctrl_Sine:
                                Datas = new string[] { "OffPhase", "SlopeT" };
                                strConst = "p=2*pi;X1=OffPhase/360;X2=X1+SlopeT/100;";
                                strWave = "(x<X1)?(sin(p*x)):((x<X2)?(-sin(p*X1)*100*(x-X1)/SlopeT+sin(p*X1)):(0))";
                                break;

                            // After X1 the sine is switched on for Ton percent of each period T
                            // and off for Toff percent, N times, and then runs continuously. For
                            // example, Ton 2 and Toff 3 give T 0.05.
                            case DataCommon.EnumPWFWaveformID.Chattering_On_Sine:
                                Datas = new string[] { "OnPhase", "ChatterN", "Ton", "Toff" };
                                strConst = "p=2*pi;T=(Ton+Toff)/100;N=ChatterN;X1=OnPhase/360;";
                                strWave = "(x<X1)?0:(((x-X1)>=N*T)?sin(2*pi*x):(((x-X1)-floor((x-X1)/T)*T<Ton/100)?sin(2*pi*x):0))";
                                break;

                            // The reverse of the chattering-on case: the sine runs until X1, then
                            // it is gated off for Toff and on for the rest of each period T, N
                            // times, and is zero afterwards.
                            case DataCommon.EnumPWFWaveformID.Chattering_Off_Sine:
                                Datas = new string[] { "OffPhase", "ChatterN", "Ton", "Toff" };
                                strConst = "p=2*pi;T=(Ton+Toff)/100;N=ChatterN;X1=OffPhase/360;";
                                strWave = "(x<X1)?sin(2*pi*x):(((x-X1)>=N*T)?0:(((x-X1)-floor((x-X1)/T)*T<Toff/100)?0:sin(2*pi*x)))";
                                break;

                            // The value is 1 at x 0.5 and falls toward -1 on both sides. Sigma is
                            // a percentage of the range.
                            case DataCommon.EnumPWFWaveformID.Gaussian_Pulse:
                                Datas = new string[] { "Sigma" };
                                strConst = "";
                                strWave = "2*exp(-((100/Sigma*(x-0.5))^2)/2)-1";
                                break;

                            // Equals 1 at the centre. At a distance of HW from the centre,
                            // 0.25/1.25 gives 0.2, so the output is -0.6.
                            case DataCommon.EnumPWFWaveformID.Lorentz_Pulse:
                                Datas = new string[] { "HalfWidth" };
                                strConst = "HW = HalfWidth / 100;";
                                strWave = "2*(0.25/((((x-0.5)/HW)^2)+0.25))-1";
                                break;

                            // Inside a window of width WD centred on 0.5, the expression reduces
                            // to cos(p*(x-0.5)/WD), which is 1 at the centre and -1 at the edges,
                            // matching the -1 outside. For example, Width 20 gives a window from
                            // 0.4 to 0.6.
                            case DataCommon.EnumPWFWaveformID.Haversine:
                                Datas = new string[] { "Width" };
                                strConst = "p = 2 * pi; WD = Width / 100; ";
                                strWave = "(((0.5-0.5*WD)<x)&&(x<(0.5+0.5*WD)))?((1+cos(p*(x-0.5)/WD))-1):(-1)";
                                break;

                            // WD is half the pulse width. At x = 0.5 plus or minus WD, the cosine
                            // argument is pi/2, so the pulse meets the -1 baseline without a jump.
                            case DataCommon.EnumPWFWaveformID.Half_Sine_Pulse:
                                Datas = new string[] { "Width" };
                                strConst = "WD = Width / 200; ";
                                strWave = "((0.5-WD<x)&&(x<0.5+WD))?2*cos(pi*100/Width*(0.5-x))-1:-1";
                                break;

                            // UpperBase is split evenly around 0.5, with a ramp of RiseFall on
                            // each side. For example, RiseFall 10 and UpperBase 20 give X1 0.3, X2
                            // 0.4, X3 0.6 and X4 0.7.
                            case DataCommon.EnumPWFWaveformID.Trapezoid_Pulse:
                                Datas = new string[] { "RiseFall", "UpperBase" };
                                strConst = "SLT = RiseFall / 100; UBT = UpperBase / 200; X1 = 0.5 - UBT - SLT; X2 = 0.5 - UBT; X3 = 0.5 + UBT; X4 = 0.5 + UBT + SLT; ";
                                strWave = "(x<X1)?(-1):((x<X2)?(2*(x-X1)/SLT-1):((x<X3)?(1):((x<X4)?2*(1-(x-X3)/SLT)-1:(-1))))";
                                break;

                            // x equal to 0.5 is handled separately because the quotient would be
                            // 0/0 there. The limit value 1 is used instead.
                            case DataCommon.EnumPWFWaveformID.Sin_x_x:
                                Datas = new string[] { "ZeroCross" };
                                strConst = "p = 2 * pi; ";
                                strWave = "(x==0.5)?1:sin(p*ZeroCross*(x-0.5))/(p*ZeroCross*(x-0.5))";
                                break;

                            // TC is a percentage of the range. At x = TC/100 the output is 2*(1 -
                            // e^-1) - 1, about 0.264.
                            case DataCommon.EnumPWFWaveformID.Exponential_Rise:
                                Datas = new string[] { "TC" };
                                strConst = "";
                                strWave = "2*(1-exp(-100/TC*x))-1";
                                break;

                            case DataCommon.EnumPWFWaveformID.Exponential_Fall:
                                Datas = new string[] { "TC" };
                                strConst = "";
                                strWave = "2*exp(-100/TC*x)-1";
                                break;

                            // The branch on Q is inside the formula: Q above 0.5 uses the sine
                            // form, and anything else uses the (1+Wn*x) form. The lowercase z in
                            // the formula matches the constant Z only because the whole text is
                            // lowercased before evaluation.
                            case DataCommon.EnumPWFWaveformID.Second_LPF_Step:
                                Datas = new string[] { "Fn", "Q" };
                                strConst = "ZETA = 1 / (2 * Q); Z = sqr(1 - ZETA ^ 2); PHI = atn(Z / ZETA); Wn = 2 * pi * Fn; ";
                                strWave = "(0.5<Q)?((1-1/z*exp(-ZETA*Wn*x)*sin(Z*Wn*x+PHI))-1):((1-(1+Wn*x)*exp(-Wn*x))-1)";
                                break;

                            // K is chosen so that the value at Xpk is exactly 1. A negative DampTC
                            // switches to the second form, whose envelope 1 - exp(x/DTC) grows
                            // from 0 toward 1.
                            case DataCommon.EnumPWFWaveformID.Damped_Oscillation:
                                Datas = new string[] { "OscFreq", "DampTC" };
                                strConst = "p = 2 * pi; DTC = DampTC / 100; Xpk = -atn(-p * OscFreq * DTC) / (p * OscFreq); K = 1 / (exp(-Xpk / DTC) * sin(p * OscFreq * Xpk)); ";
                                strWave = "(0<=DTC)?(K*exp(-x/DTC)*sin(p*OscFreq*x)):((1-exp(x/DTC))*sin(p*OscFreq*x))";
                                break;

                            // The formula divides by Ypk, which is not defined in strConst. It
                            // comes from Val, which is set just after this switch and replaced
                            // inside the loop.
                            case DataCommon.EnumPWFWaveformID.Oscillation_Surge:
                                Datas = new string[] { "OscFreq", "DampTC", "TrailTC" };
                                strConst = "p = 2 * pi; FR = OscFreq; DTC = DampTC / 100; ZETA = 1 / ((sqr(p * FR * DTC)) ^ 2 + 1);" +
                                    " Wn = ((sqr(p * FR * DTC)) ^ 2 + 1) / DTC; T = TrailTC / 100; PHI = phase(Wn * T * sqr(1 - ZETA ^ 2), (Wn * T * ZETA - 1));" +
                                    " K1 = ((Wn * T) ^ 2) / (1 - 2 * ZETA * Wn * T + (Wn * T) ^ 2); K2 = sqr(1 - 2 * ZETA * Wn * T + (Wn * T) ^ 2) / (Wn * T * sqr(1 - ZETA ^ 2)); ";
                                strWave = "K1*(exp(-x/T)-K2*exp(-x/DTC)*sin(p*FR*x+PHI))/Ypk";
                                break;

                            // The reference timings are stretched by K_pre, which is derived from
                            // Tr. If K_post is not positive, everything after Tpk is held at -1.
                            case DataCommon.EnumPWFWaveformID.Pulse_Surge:
                                Datas = new string[] { "Tr", "Td" };
                                strConst = "Tr_ref = 0.026943; Tpk_ref = 0.051169; Trise10_ref = 0.0016187; Tfall10_ref = 0.53276;" +
                                    " TC1_ref = 0.2; TC2_ref = 0.02; Kamp = 1.4351; K_pre = Tr / (Tr_ref * 100); Tpk = Tpk_ref * K_pre;" +
                                    " Trise10 = Trise10_ref * K_pre; K_post = (Td / 100 - (Tpk_ref - Trise10_ref) * K_pre) / (Tfall10_ref - Tpk_ref); ";
                                strWave = "(x<Tpk)?(2*Kamp*(exp(-x/(TC1_ref*K_pre))-exp(-x/(TC2_ref*K_pre)))-1):((0<K_post)?(2*Kamp*(exp(-(Tpk_ref+(x-Tpk)/K_post)/TC1_ref)-exp(-(Tpk_ref+(x-Tpk)/K_post)/TC2_ref))-1):(-1))";
                                break;

                            // Delay, Rise, UpperBase and Fall are consecutive percentages, and
                            // both ramps start from Offset percent rather than from the bottom.
                            // For example, 10, 10, 30 and 10 give X1 0.1, X2 0.2, X3 0.5 and X4
                            // 0.6.
                            case DataCommon.EnumPWFWaveformID.Trapezoid_with_Offset:
                                Datas = new string[] { "Delay", "Rise", "UpperBase", "Fall", "Offset" };
                                strConst = "X1 = Delay / 100; X2 = (Delay + Rise) / 100; X3 = (Delay + Rise + UpperBase) / 100; X4 = (Delay + Rise + UpperBase + Fall) / 100;";
                                strWave = "(x<X1)?(-1):((x<X2)?(2*((100-Offset)/Rise*(x-X1)+Offset/100)-1):((x<X3)?(1):((x<X4)?(2*(-(100-Offset)/Fall*(x-X3)+1)-1):(-1))))";
                                break;

                            // The edges are half cosines whose widths are LE and TE percent times
                            // K, and Duty sets where the flat top ends.
                            case DataCommon.EnumPWFWaveformID.Half_Sine_Edge_Pulse:
                                Datas = new string[] { "LE", "TE", "Duty" };
                                strConst = "K = 1.694; TRNR = K * LE / 100; TRNF = K * TE / 100; PW = Duty / 100; X1 = TRNR; X2 = PW + TRNR / 2 - TRNF / 2; X3 = PW + TRNR / 2 + TRNF / 2; ";
                                strWave = "(x<X1)?((-cos(pi*x/TRNR))):((x<X2)?(1):((x<X3)?((cos(pi*(x-X2)/TRNF))):(-1)))";
                                break;

                            // Eight breakpoints are laid end to end from the six percentages.
                            // Unlike most cases here, the formula runs from 0 to 1 rather than
                            // from -1 to 1.
                            case DataCommon.EnumPWFWaveformID.Double_Pulse:
                                Datas = new string[] { "LwrBase1", "LE", "UprBase1", "TE", "LwrBase2", "UprBase2" };
                                strConst = "TRNR = LE / 100 ; TRNF = TE / 100 ; X1 = LwrBase1 / 100; X2 = X1 + TRNR; X3 = X2 + UprBase1 / 100; X4 = X3 + TRNF ; X5 = X4 + LwrBase2 / 100; X6 = X5 + TRNR ; X7 = X6 + UprBase2 / 100 ; X8 = X7 + TRNF ;";
                                strWave = "(x<X1)?(0):((x<X2)?((x-X1)/TRNR):((x<X3)?(1):((x<X4)?(1+(X3-x)/TRNF):((x<X5)?(0):((x<X6)?((x-X5)/TRNR):((x<X7)?(1):((x<X8)?(1+(X7-x)/TRNF):0)))))))";
                                break;

                            // Rises from -1 at x 0 to 1 at SYM, then falls back to -1 at x 1. Symm
                            // 50 gives a symmetric triangle.
                            case DataCommon.EnumPWFWaveformID.Bottom_Referenced_Ramp:
                                Datas = new string[] { "Symm" };
                                strConst = "SYM = Symm / 100; ";
                                strWave = "(x<SYM)?2*(x/SYM)-1:2*(x-SYM)/(SYM-1)+1";
                                break;
                        }
                        // A placeholder Ypk of 2 lets the first Oscillation_Surge evaluation run.
                        // The loop below replaces it with a value measured from the written
                        // memory.
                        if( waveform == DataCommon.EnumPWFWaveformID.Oscillation_Surge )
                            Val = "Ypk=2;";

                        // Runs once for every other waveform. Oscillation_Surge runs twice: first
                        // with Ypk 2, then with Ypk derived from the memory just written, and the
                        // second pass overwrites the first.
                        while( true )
                        {
                            // Between passes Val holds only the Ypk line, so the names and
                            // constants are appended again each time without being duplicated.
                            Val = Val + CreatePwfParam( Datas, WaveData ) + strConst;
                            // Uses the same unit-to-data mapping as the expression path, but
                            // through DataToUnitPWF, and it is applied whatever UnitTypeY is.
                            strExpr = "((" + strWave + ")-" + "((" + m_ArbSetting.DataToUnitPWF( 32767d, 0, false ) + "+" + m_ArbSetting.DataToUnitPWF( -32767d, 0, false ) + ")/2))*" + "(65534/" + "(" + m_ArbSetting.DataToUnitPWF( 32767d, 0, false ) + "-" + m_ArbSetting.DataToUnitPWF( -32767d, 0, false ) + "))";
                            strExpr = AddOptionalParam( strExpr );
                            strExpr = strExpr.ToLower();
                            // With IsPwf set to true, Insert_x divides x by DataCont regardless of
                            // the X unit type.
                            strExpr = Insert_x( strExpr, true );
                            strEvalPwf = "[" + Val + "]" + strExpr;
                            strEvalPwf = strEvalPwf.ToLower();
                            nErrPos = 0;
                            nResult = DllFunc.EvalArray1( WaveData.StartX, WaveData.EndX - WaveData.StartX, m_MemManager.GetMemHndl(), ref nErrPos, strEvalPwf );
                            if( nResult != 0 )
                            {
                                Utility.UserMessage.UserMessageBox( this, ArbMain.ErrorMsgManager.GetErrorMsg( (ArbMain.ErrorCode)nResult ), Utility.EnumIconType.ICON_WARNING, Utility.EnumBtnType.BTN_OKONLY );
                                return -1;
                            }
                            if( ( waveform != DataCommon.EnumPWFWaveformID.Oscillation_Surge ) || bYpkSet )
                                break;

                            // Takes what GetMaxMin reports for the range just written (with
                            // argument 1) and multiplies it by 2 over 32767. For example, 16384
                            // gives 32768/32767, about 1.00003.
                            double dYpk = ( ( ( (double)m_MemManager.GetMaxMin( WaveData.StartX, WaveData.EndX - WaveData.StartX, 1 ) ) * 2.0 ) / 32767.0 );
                            // Val is replaced rather than appended, so the second pass starts from
                            // the measured Ypk line only.
                            Val = "Ypk=" + Convert.ToString( dYpk ) + ";";
                            bYpkSet = true;
                        }

                        break;
                }
            }
            catch
            {
                // Any exception, such as a null ArbSetting in the PWF path or a failure in a
                // native call, ends with -1 and no repaint.
                return -1;
            }
            // Reached after a successful fill, or after an unmatched WaveType. The control
            // repaints before the native code is returned.
            Refresh();
            return nResult;
        }

        //-------------------------------------------------------------------------
        //［機　　　能］演算を行う
        //［引　　　数］nSrcMemHndl, nDstMemHndl, dStartX, dWaveWidth, Ope
        //［戻　り　値］なし
        //-------------------------------------------------------------------------
        public void CalcWave( int nSrcMemHndl, int nDstMemHndl, double dStartX, double dWaveWidth, CalcControl.Operation Ope )
        {
            // The data limits come from ArbSetting, so nothing is calculated until SetReference
            // has been called.
            if( m_ArbSetting == null )
                return;

            try
            {
                // The limits are the unit values of data -32767 and 32767, parsed back from
                // strings with double.Parse. A parse failure or any other exception is swallowed
                // by the empty catch, so the caller gets no signal.
                DllFunc.W_CalcWave( nSrcMemHndl, nDstMemHndl, MemHndl, dStartX, dWaveWidth, double.Parse( m_ArbSetting.DataToUnit( -32767d, 8, false ) ), double.Parse( m_ArbSetting.DataToUnit( 32767d, 8, false ) ), (int)Ope );
            }
            catch
            { }
        }

        //-------------------------------------------------------------------------
        //［機　　　能］rndが式に存在するときに，()内にxを追加する
        //［引　　　数］strExpr
        //［戻　り　値］変換後の式
        //-------------------------------------------------------------------------
        private string AddOptionalParam( string strExpr )
        {
            int nPos = -1;
            // Only the first rnd is handled, and IndexOf is case-sensitive. If an opening bracket
            // follows (spaces are skipped), x is inserted as the first argument: rnd() becomes
            // rnd(x), and rnd( 5) becomes rnd( x,5).
            nPos = strExpr.IndexOf( "rnd" );
            if( nPos > -1 )
            {
                for( nPos += 3; strExpr.Substring( nPos, 1 ) == " "; nPos += 1 )
                { }
                // When no bracket follows rnd, the text is returned unchanged.
                if( strExpr.Substring( nPos, 1 ) == "(" )
                {
                    for( nPos += 1; strExpr.Substring( nPos, 1 ) == " "; nPos += 1 )
                    { }
                    if( strExpr.Substring( nPos, 1 ) == ")" )
                        strExpr = strExpr.Substring( 0, nPos ) + "x" + strExpr.Substring( nPos );
                    else
                        strExpr = strExpr.Substring( 0, nPos ) + "x," + strExpr.Substring( nPos );
                }
            }
            return strExpr;
        }

        //-------------------------------------------------------------------------
        //［機　　　能］挿入'x'
        //［引　　　数］strExpr, IsPwf
        //［戻　り　値］変換後の式
        //-------------------------------------------------------------------------
        private string Insert_x( string strExpr, bool IsPwf )
        {
            int nPos;
            char chNear;
            char ch;
            bool bAfterOk = false;
            bool bBeforeOk = false;
            string strResult = "";
            // Empty input returns early; any other text is trimmed before scanning.
            if( strExpr == "" )
                return "";

            strExpr = strExpr.Trim();
            int length = strExpr.Length;
            // Copies the text one character at a time and rewrites only an x that stands alone,
            // meaning neither neighbour is a digit or a lowercase letter. In exp or max, the x
            // touches letters and stays unchanged.
            for( nPos = 0; nPos < length; nPos += 1 )
            {
                ch = strExpr.ToCharArray( nPos, 1 )[0];
                if( ch != 'x' )
                    strResult = strResult + ch.ToString();
                else
                {
                    // The start of the string counts as a valid left edge, and the end of the
                    // string as a valid right edge.
                    if( nPos > 0 )
                    {
                        chNear = strExpr.ToCharArray( nPos - 1, 1 )[0];
                        // Relies on lowercased input: an uppercase letter next to x would count as
                        // a boundary.
                        if( ( ( chNear < '0' ) || ( chNear > '9' ) ) && ( ( chNear < 'a' ) || ( chNear > 'z' ) ) )
                            bBeforeOk = true;
                    }
                    else
                        bBeforeOk = true;
                    if( nPos < ( length - 1 ) )
                    {
                        chNear = strExpr.ToCharArray( nPos + 1, 1 )[0];
                        if( ( ( chNear < '0' ) || ( chNear > '9' ) ) && ( ( chNear < 'a' ) || ( chNear > 'z' ) ) )
                            bAfterOk = true;
                    }
                    else
                        bAfterOk = true;
                    if( bAfterOk && bBeforeOk )
                    {
                        // On the expression path, x is scaled according to the X unit type. Unit
                        // types other than Time and User leave x unchanged.
                        if( !IsPwf )
                        {
                            switch( m_ArbSetting.UnitTypeX )
                            {
                                case EnumArbUnitTypeX.Time:
                                    // For Time units, x is multiplied by the period 1/Freq divided
                                    // by DataCont, so x equal to DataCont maps to one full period.
                                    // For example, Freq 1000 inserts (x*(0.001/DataCont)).
                                    strResult = strResult + "(" + ch.ToString() + "*(" + ( 1.0 / m_ArbSetting.Freq ) + "/" + m_ArbSetting.DataCont + "))";
                                    break;

                                case EnumArbUnitTypeX.User:
                                    // For User units, x is multiplied by the unit span of
                                    // addresses 0 to DataCont per point, and UserMinX is added.
                                    // The converted values are inserted into the expression as
                                    // text.
                                    strResult = strResult + "(" + ch.ToString() + "*((" + m_ArbSetting.AddrToUnit( m_ArbSetting.DataCont, 0, false ) + "-" + m_ArbSetting.AddrToUnit( 0.0, 0, false ) + ")/" + m_ArbSetting.DataCont + ")+(" + m_ArbSetting.UserMinX + "))";
                                    break;

                                default:
                                    strResult = strResult + ch.ToString();
                                    break;
                            }
                        }
                        else
                            strResult = strResult + "(" + ch.ToString() + "/" + m_ArbSetting.DataCont + ")";
                    }
                    else
                        strResult = strResult + ch.ToString();
                    // Both flags are reset after each x so that one occurrence's checks cannot
                    // carry over to the next.
                    bAfterOk = false;
                    bBeforeOk = false;
                }
            }
            return strResult;
        }

        //-------------------------------------------------------------------------
        //［機　　　能］シンボルの入ったポイントを代入する
        //［引　　　数］WaveData
        //［戻　り　値］true:成功 false:失敗
        //-------------------------------------------------------------------------
        private bool SetAddress( ref TypeWaveData WaveData )
        {
            // A null ConstExp means there is nothing to apply, and the range is accepted as it is.
            if( WaveData.ConstExp == null )
                return true;

            string Expr, strEval;
            int Value = (int)WaveData.StartX;
            int Error = 0;
            // Each end point is evaluated as the constant list followed by its own number, for
            // example "[n=10]250" for StartX 250. EvalOneL returns the integer result in Value.
            Expr = "[" + WaveData.ConstExp.Trim() + "]";
            strEval = Expr.Trim() + WaveData.StartX.ToString().Trim();
            try
            {
                // A nonzero return from EvalOneL is reported to the user as a wrong-constant
                // message.
                if( DllFunc.EvalOneL( strEval, ref Value, ref Error ) != 0 )
                {
                    Utility.UserMessage.UserMessageBox( this, ArbMain.ErrorMsgManager.GetErrorMsg( ArbMain.ErrorCode.WrongConst ), Utility.EnumIconType.ICON_WARNING, Utility.EnumBtnType.BTN_OKONLY );
                    return false;
                }
                // StartX is replaced before EndX is evaluated, so a failure on EndX leaves
                // WaveData with the new StartX and the old EndX.
                WaveData.StartX = Value;
                Value = (int)WaveData.EndX;
                strEval = Expr.Trim() + WaveData.EndX.ToString().Trim();
                if( DllFunc.EvalOneL( strEval, ref Value, ref Error ) != 0 )
                {
                    Utility.UserMessage.UserMessageBox( this, ArbMain.ErrorMsgManager.GetErrorMsg( ArbMain.ErrorCode.WrongConst ), Utility.EnumIconType.ICON_WARNING, Utility.EnumBtnType.BTN_OKONLY );
                    return false;
                }
            }
            catch
            {
                return false;
            }
            // EndX is written only after both evaluations have succeeded.
            WaveData.EndX = Value;
            return true;
        }

        //-------------------------------------------------------------------------
        //［機　　　能］マウス＿ダウン時の処理
        //［引　　　数］WaveData, e
        //［戻　り　値］なし
        //-------------------------------------------------------------------------
        public void MouseDownProcess( TypeWaveData WaveData, MouseEventArgs e )
        {
            // Expression waves have no draggable parameters, so no drag is started for them.
            if( WaveData.WaveType == CreateMode.Mode_Expression )
                return;

            // Only a plain left-button press starts a drag. Other buttons, or held modifier keys,
            // leave m_DragData unchanged.
            if( ( e.Button == MouseButtons.Left ) && ( ModifierKeys == Keys.None ) )
            {
                // The top and bottom quarters of the height drag period and amplitude. The middle
                // half drags phase and offset, except in its right half for triangle and square
                // waves, where it drags symmetry or duty.
                double dQuarterH = ( ClientSize.Height / 4.0 );
                double dHalfW = ( ClientSize.Width / 2.0 );
                if( ( e.Y >= ( ClientSize.Height - dQuarterH ) ) || ( e.Y <= dQuarterH ) )
                {
                    m_DragData.DragMode = DrugMode.PERIOD_AMP;
                    // The period changes by 0.02 per pixel of horizontal movement.
                    m_DragData.IncX = 0.02;
                }
                else if( ( e.Y < ( ClientSize.Height - dQuarterH ) ) && ( e.Y > dQuarterH ) )
                {
                    // 360 degrees spread over the width and then quartered. For example, a width
                    // of 720 gives 0.125 per pixel.
                    m_DragData.IncX = ( ( 360.0 / ClientSize.Width ) / 4.0 );
                    if( ( e.X > dHalfW ) && ( ( WaveData.WaveType == CreateMode.Mode_Triangle ) || ( WaveData.WaveType == CreateMode.Mode_Square ) ) )
                        m_DragData.DragMode = DrugMode.SYM_DUTY;
                    else
                        m_DragData.DragMode = DrugMode.OFF_PHASE;
                }
                m_DragData.X = e.X;
                m_DragData.Y = e.Y;
                // The 65534-wide data span spread over the height and then quartered. For example,
                // a height of 400 gives about 40.97 per pixel.
                m_DragData.IncY = ( ( 65534.0 / ClientSize.Height ) / 4.0 );
                m_DragData.bDrag = true;
            }
        }

        //-------------------------------------------------------------------------
        //［機　　　能］マウス＿ムーブ時の処理
        //［引　　　数］WaveData, e
        //［戻　り　値］なし
        //-------------------------------------------------------------------------
        public void MouseMoveProcess( ref TypeWaveData WaveData, MouseEventArgs e )
        {
            if( WaveData.WaveType == CreateMode.Mode_Expression )
                return;

            // The cursor zones match those in MouseDownProcess, so the cursor shows what a press
            // at this point would drag. They update even when no drag is active.
            double dQuarterH = ( ClientSize.Height / 4.0 );
            double dHalfW = ( ClientSize.Width / 2.0 );
            if( ( e.Y >= ( ClientSize.Height - dQuarterH ) ) || ( e.Y <= dQuarterH ) )
                Cursor = Cursors.SizeNWSE;
            else if( ( e.Y < ( ClientSize.Height - dQuarterH ) ) && ( e.Y > dQuarterH ) )
            {
                if( ( e.X > dHalfW ) && ( ( WaveData.WaveType == CreateMode.Mode_Triangle ) || ( WaveData.WaveType == CreateMode.Mode_Square ) ) )
                    Cursor = Cursors.SizeWE;
                else
                    Cursor = Cursors.SizeAll;
            }
            // Each change uses the pixel distance from the previous event, not from the original
            // press, because X and Y are updated below after every step.
            if( m_DragData.bDrag )
            {
                if( m_DragData.DragMode == DrugMode.PERIOD_AMP )
                {
                    // Moving right shortens the period, and moving up raises the amplitude, since
                    // screen Y grows downward. For example, 10 pixels to the right with IncX 0.02
                    // lowers Period by 0.2.
                    WaveData.Param[WaveParam.ParamPeriod] -= ( m_DragData.IncX * ( e.X - m_DragData.X ) );
                    WaveData.Param[WaveParam.ParamAmplitude] += ( m_DragData.IncY * ( m_DragData.Y - e.Y ) );
                }
                else if( m_DragData.DragMode == DrugMode.OFF_PHASE )
                {
                    // Moving left increases the phase, and moving up raises the offset.
                    WaveData.Param[WaveParam.ParamPhase] += ( m_DragData.IncX * ( m_DragData.X - e.X ) );
                    WaveData.Param[WaveParam.ParamOffset] += ( m_DragData.IncY * ( m_DragData.Y - e.Y ) );
                }
                else if( m_DragData.DragMode == DrugMode.SYM_DUTY )
                {
                    // Moving right increases Symmetry for a triangle wave, or increases Duty and
                    // Trtf by the same amount for a square wave.
                    if( WaveData.WaveType == CreateMode.Mode_Triangle )
                        WaveData.Param[WaveParam.ParamSymmetry] -= ( m_DragData.IncX * ( m_DragData.X - e.X ) );
                    else
                    {
                        WaveData.Param[WaveParam.ParamDuty] -= ( m_DragData.IncX * ( m_DragData.X - e.X ) );
                        WaveData.Param[WaveParam.ParamTrtf] -= ( m_DragData.IncX * ( m_DragData.X - e.X ) );
                    }
                }
                // Storing the current point keeps the next move's deltas incremental.
                m_DragData.X = e.X;
                m_DragData.Y = e.Y;
                // The waveform ID passed here is the last one used in PWF mode, so a drag keeps
                // the selected PWF shape.
                MakeWave( WaveData, false, m_PwfWaveform );
                // Passes the updated parameters and the drag mode to the owner, if a delegate has
                // been set.
                if( m_SetTextDelegate != null )
                    m_SetTextDelegate.Invoke( WaveData, m_DragData.DragMode );

                this.Refresh();
            }
        }

        //-------------------------------------------------------------------------
        //［機　　　能］マウス＿アップ時の処理
        //［引　　　数］なし
        //［戻　り　値］なし
        //-------------------------------------------------------------------------
        public void MouseUpProcess()
        {
            // Ends the drag. DragMode and the step sizes keep their values until the next press
            // overwrites them.
            m_DragData.bDrag = false;
        }

        //-------------------------------------------------------------------------
        //［機　　　能］メモリクリア
        //［引　　　数］dStartX, dLength
        //［戻　り　値］なし
        //-------------------------------------------------------------------------
        public void ClearMemory( double dStartX, double dLength )
        {
            // Clears the given range of this control's memory without repainting. MakeWave calls
            // Refresh itself after using this method.
            m_MemManager.ClearMemory( dStartX, dLength );
        }

        //-------------------------------------------------------------------------
        //［機　　　能］メモリ解放
        //［引　　　数］なし
        //［戻　り　値］なし
        //-------------------------------------------------------------------------
        public void FreeMemory()
        {
            // Releases the block held by m_MemManager.
            m_MemManager.FreeMemory();
        }

        //-------------------------------------------------------------------------
        //［機　　　能］コピー
        //［引　　　数］SrcMemHndl, dStartX, dDstStartX, dLength
        //［戻　り　値］なし
        //-------------------------------------------------------------------------
        public void AcceptWaveData( int SrcMemHndl, double dStartX, double dDstStartX, double dLength )
        {
            // Copies dLength from the source handle, starting at dStartX, into this control's
            // memory at dDstStartX, then repaints.
            m_MemManager.CopyMemory( SrcMemHndl, dStartX, dDstStartX, dLength );
            Refresh();
        }

        //-------------------------------------------------------------------------
        //［機　　　能］クリップボード取得
        //［引　　　数］nWindowHndl, nClipLength
        //［戻　り　値］なし
        //-------------------------------------------------------------------------
        public void GetClipBoard( int nWindowHndl, ref int nClipLength )
        {
            // Passes 0 and DataCont twice as range arguments, so it needs SetReference first.
            // nClipLength is returned by reference.
            m_MemManager.GetClipBoard( nWindowHndl, 0, m_ArbSetting.DataCont, m_ArbSetting.DataCont, ref nClipLength );
        }

        //-------------------------------------------------------------------------
        //［機　　　能］ArbSettingの位置を参照する
        //［引　　　数］ArbSet
        //［戻　り　値］なし
        //-------------------------------------------------------------------------
        public void SetReference( ArbSetting ArbSet )
        {
            // Must be called before any expression, PWF, calculation, x-scaling or clipboard work,
            // all of which read units and DataCont from this object.
            m_ArbSetting = ArbSet;
        }

        //-------------------------------------------------------------------------
        //［機　　　能］ドラッグ情報を入れるクラス
        //［引　　　数］なし
        //［戻　り　値］なし
        //-------------------------------------------------------------------------
        private class DragData
        {
            /// <summary>
            /// The last pointer position in client pixels. It is set on press and on every move, so
            /// drag deltas are measured per event.
            /// </summary>
            public double X;
            public double Y;
            /// <summary>
            /// Parameter change per pixel for each axis, chosen on press according to the zone that
            /// was clicked.
            /// </summary>
            public double IncX;
            public double IncY;
            /// <summary>
            /// True from a qualifying press until MouseUpProcess. MouseMoveProcess changes
            /// parameters only while it is true.
            /// </summary>
            public bool bDrag;
            /// <summary>
            /// Set on press to the parameter pair being dragged, and MODE_NONE until the first
            /// press.
            /// </summary>
            public DrugMode DragMode;

            public DragData()
            {
                X = 0;
                Y = 0;
                IncX = 0;
                IncY = 0;
                bDrag = false;
                DragMode = DrugMode.MODE_NONE;
            }
        }
    }
}
