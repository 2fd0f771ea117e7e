/*
 * Holds one waveform sequence in m_Setting and moves it between a settings XML file, a binary
 * memory file of constant layout, an INI-style import file and a command text block, while the UI
 * edits it step by step. m_Table supplies each field's range, display digits and default.
 * InitTableData turns those defaults into m_DefaultStepData, which new, padded and cleared steps
 * copy. Edits and imports parse text through DataRangeChecker, and loaders fill a temporary
 * setting that replaces m_Setting only after every check passes. Most members lock this, often
 * re-entrantly. Initialize must run before any file, import or run-state call.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Windows.Forms;
using DataCommon;
using Utility;

namespace DataSequence
{

    /// <summary>
    /// Owns the step list and sequence parameters, the clipboard used by grid copy and paste, and
    /// the counters that follow the step being run. MAX_STEP_NUM caps the list for AddStepData,
    /// InsertStepData and LoadFileSetting. The binary memory file code loops over the literal 1024
    /// instead of reading that field, so the two agree only while the field keeps the value 1024.
    /// </summary>
    public class DataSequenceMgr
    {
        // 最大数
        public static int MAX_STEP_NUM = 1024;
        public const  int MemoryNoMax = 5;

        /// <summary>
        /// Initialize and Exit append this name directly to m_pCmnData.AppDataDir. The leading
        /// backslash supplies the separator, so AppDataDir is expected to end without one.
        /// </summary>
        private const string SEQ_SETTING_FILE = @"\DataSeqSetting.xml";      // シーケンスのファイル名（固定）

        // 実行状態
        private enum EnumSeqOpeStatus : byte
        {
            /// <summary>
            /// Stop is zero, so a freshly reset m_BackUpStatus reads as stopped.
            /// UpdateSequenceRunState compares the status it derives from the shared operation bits
            /// with the last one stored here to detect moves between Stop, Run and Hold.
            /// </summary>
            Seq_Stop = 0,
            Seq_Run,
            Seq_Hold,
            TermCnt,
        }

        // ファイル名
        protected tagDataTable m_Table = new tagDataTable();        // 初期値ファイル

        // 選択ステップ
        private int m_SelStep = 0;

        // 操作ステータス
        private int m_RunStep = 0;
        /// <summary>
        /// The last operation status UpdateSequenceRunState acted on. Some transitions return
        /// before it is overwritten, so it can lag behind the live status.
        /// </summary>
        private EnumSeqOpeStatus m_BackUpStatus = EnumSeqOpeStatus.Seq_Stop;
        /// <summary>
        /// Tick of the previous counted update. Zero means there is no baseline yet: the next
        /// running update only records its tick and returns, so elapsed time is measured from the
        /// second update onward.
        /// </summary>
        private long m_BackUpTick = 0;
        /// <summary>
        /// Length of the current step in ticks. It is set when the reported step changes, from that
        /// step's time field multiplied by 10000.0, so a time of 3 gives 30000.
        /// </summary>
        private long m_RunStepTargetTick = 0;
        /// <summary>
        /// Ticks spent in the current step. Once the count passes the target length it is wound
        /// back by that length, so a repeating step restarts its count instead of growing without
        /// bound.
        /// </summary>
        private long m_RunStepElapTick = 0;
        /// <summary>
        /// Ticks since the run started. Every update gap is added to it, including gaps shorter
        /// than UPDATE_TICK that move nothing else.
        /// </summary>
        private long m_RunTotalElapTick = 0;
        /// <summary>
        /// Smallest gap in ticks between updates before the step counters move and the form is
        /// notified. A gap of 60 still adds to the total but changes nothing else.
        /// </summary>
        private const long UPDATE_TICK = 100;

        // 設定内容
        protected tagDataSetting m_Setting = new tagDataSetting();

        // 親フォーム
        protected System.Windows.Forms.Form m_frmParent;

        // 共通データ参照
        protected DataCommon.DataCommonMgr m_pCmnData;

        // デフォルトステップ
        private tagStepData m_DefaultStepData = new tagStepData();

        // コピーバッファ
        private List<tagStepData> m_CopyBuff = new List<tagStepData>();
        /// <summary>
        /// Field lists remembered by GridCmnCopy and GridAreaCopy. Together with m_CopyBuff, which
        /// holds the steps taken at copy time, they let a paste check that its selection names the
        /// same fields in the same order and covers the same number of steps. Both kinds of copy
        /// share m_CopyBuff, so a common copy replaces the steps of an earlier area copy but leaves
        /// that copy's field list in place.
        /// </summary>
        private List<EnumCmnDataID> m_CopyCmnParamList = new List<EnumCmnDataID>();
        /// <summary>
        /// For area copies the buffered steps always carry the chosen channel's values in their
        /// area part, whichever channel those values came from.
        /// </summary>
        private List<EnumAreaDataID> m_CopyAreaParamList = new List<EnumAreaDataID>();

        // イベント
        public UpdateSequenceHdr m_SeqRunUpdateEvent = null;
        /// <summary>
        /// Delegates posted to the parent form with BeginInvoke: m_SeqRunUpdateEvent after the run
        /// counters change, and m_SeqPrmUpdateEvent from UpdateSequenceParam. BeginInvoke queues
        /// them for the form's UI thread and returns at once, so the posting method does not wait
        /// for the handler.
        /// </summary>
        public UpdateSequenceHdr m_SeqPrmUpdateEvent = null;

        //コンストラクタ
        public DataSequenceMgr()
        {
            // Builds m_DefaultStepData from the table the field initializer has just created, so
            // AddStepData works even before any table file is loaded.
            InitTableData();
        }

        // デストラクタ
        ~DataSequenceMgr()
        {
        }

        // 初期化
        public void Initialize(System.Windows.Forms.Form Parent, ref DataCommon.DataCommonMgr CmnData)
        {
            // 親フォーム
            m_frmParent = Parent;

            // 共通データ参照
            m_pCmnData = CmnData;
            // Stamps the common data's model into the setting before the settings file is read.
            // LoadFileSetting compares the file's model with the same common data and refuses a
            // file made for another model.
            ChangeModelDataType(CmnData.Model);

            // The failure reason is not shown to anyone. A missing or refused settings file leaves
            // m_Setting as it was before the call.
            string err = "";
            // m_frmParent and m_pCmnData are assigned before this call because the load passes the
            // form to CheckValidate and reads both the model and the data folder from the common
            // data.
            LoadFileSetting(m_pCmnData.AppDataDir + SEQ_SETTING_FILE, ref err);
        }

        // 終了処理
        public void Exit()
        {
            // Writes the current sequence back to the file Initialize read, so the session's edits
            // are what loads next time. The boolean result of the save is ignored.
            SaveFileSetting(m_pCmnData.AppDataDir + SEQ_SETTING_FILE);
        }

        // ファイルテーブル読み込み
        public bool LoadFileTable(string filepath)
        {
            // Replaces the table of ranges and defaults with one read from XML. A missing file,
            // one that does not deserialize, or one failing CheckValidate returns false and keeps
            // the current table.
            tagDataTable f;

            lock (this)
            {
                // ファイルがあるか確認
                if (!File.Exists(filepath))
                {
                    return false;
                }

                // ファイル読み込み
                f = (tagDataTable)Tool.LoadXmlEx(filepath, typeof(tagDataTable));
                if (f == null)
                {
                    return false;
                }

                // 整合性チェック
                if (!f.CheckValidate())
                {
                    return false;
                }
                m_Table = f;

                // Rebuilds the default step from the new table. InitTableData takes the same lock
                // again, which the re-entrant lock allows. Existing steps keep their values; only
                // steps created, padded or cleared later see the new defaults.
                InitTableData();
            }
            return true;
        }

        // ファイルテーブル書き込み
        public bool SaveFileTable(string filepath)
        {
            lock (this)
            {
                // The table is written while the lock is held, so LoadFileTable cannot swap it out
                // in the middle of the write. The result of Tool.SaveXmlEx is passed straight
                // back.
                if (!Tool.SaveXmlEx(filepath, this.m_Table, 1))
                {
                    return false;
                }
            }
            return true;
        }

        // ファイル設定読み込み
        public bool LoadFileSetting(string filepath, ref string err_reason)
        {
            // Loads a sequence saved by SaveFileSetting. A file replaces m_Setting only if it
            // exists, deserializes, passes CheckValidate, holds at most MAX_STEP_NUM steps and
            // carries the current model. Each refusal fills err_reason with a message for the
            // caller and leaves m_Setting unchanged.
            tagDataSetting f;

            lock (this)
            {
                // ファイルがあるか確認
                if (!File.Exists(filepath))
                {
                    // err_reason carries a resource text for the caller to show; this method shows
                    // nothing itself.
                    err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_NotExist;//ファイルが存在しません。
                    return false;
                }

                // ファイル読み込み
                f = (tagDataSetting)Tool.LoadXmlEx(filepath, typeof(tagDataSetting));
                if (f == null)
                {
                    err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                    return false;
                }

                // CheckValidate receives the parent form. The step count limit is checked
                // separately, so a file of 1025 steps is refused even when every field passes.
                if ((!f.CheckValidate(this.m_frmParent)) || (f.datalist.Count > MAX_STEP_NUM))
                {
                    err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                    return false;
                }
                // The model named in the message is the file's, turned into display text, so the
                // user sees which model the file was made for.
                if (f.model != m_pCmnData.Model)
                {
                    err_reason = string.Format(CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Model, EnumTextMgr.GetDispText(f.model));//{0}シリーズのシーケンスファイルが開かれました。
                    return false;
                }

                // ステップ番号を再計算
                int i = 0;
                // The step numbers stored in the file are not trusted. Each step's no is rewritten
                // from its list position starting at 0, so a file with steps numbered out of order
                // still loads in list order.
                foreach (tagStepData d in f.datalist)
                {
                    d.no = i++;
                }
                // The new setting is assigned only after every check, so a refused file never
                // leaves a half-loaded sequence behind.
                m_Setting = f;
            }
            return true;
        }

        // メモリファイルのヘッダ読み込み
        bool LoadFileMemoryHeader(ref BinaryReader reader, out int version, ref ushort sum, ref string err_reason)
        {
            // Reads the binary header and starts the running checksum. sum is zeroed here and
            // every Tool read updates it; LoadFileMemory later passes that total to the footer
            // check as the header sum.
            version = 0;
            sum = 0;

            // ファイル名
            string model = Tool.ReadMemoryStr(ref reader, ref sum, 16);
            // The name field, read with length 16, must be one of the two model names
            // SaveFileMemoryHeader can write. Any other name is reported back as it was read.
            if ((model != "WF1983") && (model != "WF1984"))
            {
                err_reason = string.Format(CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Model, model);//他機種で生成したシーケンスファイルです。
                return false;
            }

            // フォーマット番号
            int f = Tool.ReadMemoryInt32(ref reader, ref sum);
            // Only format number 1 is accepted, the value SaveFileMemoryHeader always writes.
            if (f != 1)
            {
                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                return false;
            }

            // バージョン番号
            version = Tool.ReadMemoryInt32(ref reader, ref sum);

            // 未使用
            Tool.ReadMemoryInt32(ref reader, ref sum);

            // 未使用
            Tool.ReadMemoryInt32(ref reader, ref sum);
            return true;
        }

        // メモリファイルのデータ読み込み
        bool LoadFileMemoryData(ref BinaryReader reader, int version, ref tagDataSetting tmp, ref ushort sum, ref string err_reason)
        {
            // Reads the data block into tmp. The read order must match SaveFileMemoryData field
            // for field, because nothing in the file marks where a field starts. Any exception,
            // such as reading past the end of a short file, is turned into a format error by the
            // catch below.
            try
            {
                // Padding
                Tool.SkipMemory(ref reader, ref sum, 12);

                // SEQ
                tmp.seq.startstep = (int)Tool.ReadMemoryInt32(ref reader, ref sum);
                // Enumerated fields are stored as 32-bit words and narrowed to byte before the
                // enum cast, so a stored 257 becomes 1 instead of causing a failure.
                tmp.seq.trigMode = (DataCommon.EnumSeqParamTrigMode)(byte)Tool.ReadMemoryInt32(ref reader, ref sum);
                tmp.seq.trigLevel = (DataCommon.EnumSeqParamTrigLevel)(byte)Tool.ReadMemoryInt32(ref reader, ref sum);
                tmp.seq.trigData = Tool.ReadMemoryDbl(ref reader, ref sum);
                tmp.seq.extctrl = (DataCommon.EnumSeqParamExtCtrl)(byte)Tool.ReadMemoryInt32(ref reader, ref sum);
                tmp.seq.multi = (DataCommon.EnumSeqParamMulti)(byte)Tool.ReadMemoryInt32(ref reader, ref sum);
                // Sync output is held as an enum in memory but as a code in the file: 0 maps to
                // Sync and every other code to StepCodeLSB. The writer stores 6 for anything that
                // is not Sync.
                switch ((int)Tool.ReadMemoryInt32(ref reader, ref sum))
                {
                    case 0: tmp.seq.syncout = DataCommon.EnumSeqParamSyncOut.Sync; break;
                    default: tmp.seq.syncout = DataCommon.EnumSeqParamSyncOut.StepCodeLSB; break;
                }
                tmp.seq.extaddCH1 = (DataCommon.EnumSeqParamExtAdd)(byte)Tool.ReadMemoryInt32(ref reader, ref sum);
                tmp.seq.extaddCH2 = (DataCommon.EnumSeqParamExtAdd)(byte)Tool.ReadMemoryInt32(ref reader, ref sum);
                // Noise bandwidth codes 0 to 5 map from Full down to kHz_300; 6 and any other
                // value fall into kHz_100. SaveFileMemoryData uses the same table in reverse, so
                // every value round-trips.
                switch ((int)Tool.ReadMemoryInt32(ref reader, ref sum))
                {
                    case 0: tmp.seq.noiseBW_ch1 = DataCommon.EnumSeqParamNoiseBW.Full; break;
                    case 1: tmp.seq.noiseBW_ch1 = DataCommon.EnumSeqParamNoiseBW.MHz_30; break;
                    case 2: tmp.seq.noiseBW_ch1 = DataCommon.EnumSeqParamNoiseBW.MHz_10; break;
                    case 3: tmp.seq.noiseBW_ch1 = DataCommon.EnumSeqParamNoiseBW.MHz_3; break;
                    case 4: tmp.seq.noiseBW_ch1 = DataCommon.EnumSeqParamNoiseBW.MhHz_1; break;
                    case 5: tmp.seq.noiseBW_ch1 = DataCommon.EnumSeqParamNoiseBW.kHz_300; break;
                    default: tmp.seq.noiseBW_ch1 = DataCommon.EnumSeqParamNoiseBW.kHz_100; break;
                }
                switch ((int)Tool.ReadMemoryInt32(ref reader, ref sum))
                {
                    case 0: tmp.seq.noiseBW_ch2 = DataCommon.EnumSeqParamNoiseBW.Full; break;
                    case 1: tmp.seq.noiseBW_ch2 = DataCommon.EnumSeqParamNoiseBW.MHz_30; break;
                    case 2: tmp.seq.noiseBW_ch2 = DataCommon.EnumSeqParamNoiseBW.MHz_10; break;
                    case 3: tmp.seq.noiseBW_ch2 = DataCommon.EnumSeqParamNoiseBW.MHz_3; break;
                    case 4: tmp.seq.noiseBW_ch2 = DataCommon.EnumSeqParamNoiseBW.MhHz_1; break;
                    case 5: tmp.seq.noiseBW_ch2 = DataCommon.EnumSeqParamNoiseBW.kHz_300; break;
                    default: tmp.seq.noiseBW_ch2 = DataCommon.EnumSeqParamNoiseBW.kHz_100; break;
                }
                // Step-off flags, load modes and load values for both channels follow as plain
                // words, in the same order SaveFileMemoryData writes them.
                tmp.seq.stepOffCH1 = (DataCommon.EnumSeqOffOn)(byte)Tool.ReadMemoryInt32(ref reader, ref sum);
                tmp.seq.stepOffCH2 = (DataCommon.EnumSeqOffOn)(byte)Tool.ReadMemoryInt32(ref reader, ref sum);
                tmp.seq.loadCH1 = (DataCommon.EnumSeqParamLoad)(byte)Tool.ReadMemoryInt32(ref reader, ref sum);
                tmp.seq.loadCH2 = (DataCommon.EnumSeqParamLoad)(byte)Tool.ReadMemoryInt32(ref reader, ref sum);
                tmp.seq.load_dataCH1 = (int)Tool.ReadMemoryInt32(ref reader, ref sum);
                tmp.seq.load_dataCH2 = (int)Tool.ReadMemoryInt32(ref reader, ref sum);

                // Passes over a span of constant values that the loaded setting does not hold. Its
                // size must match what SaveFileMemoryData writes between the sequence parameters
                // and the step data.
                Tool.SkipMemory(ref reader, ref sum, 596);

                // Data
                Tool.SkipMemory(ref reader, ref sum, 4096);
                // Always reads 1024 step records whatever MAX_STEP_NUM holds, so a loaded memory
                // file yields a 1024-step list. The skip of 4096 just before passes over the run
                // of zero words the writer puts ahead of the records.
                for (int i = 0; i < 1024; i++)
                {
                    // time
                    tmp.datalist.Add(new tagStepData());
                    // Doubles in the file become scaled integers in memory. Time is multiplied by
                    // 100000 and truncated, so 1.5 becomes 150000; the writer divides by the same
                    // factor.
                    tmp.datalist[i].cmn.time = (int)(Tool.ReadMemoryDbl(ref reader, ref sum) * 100000);
                    //Auto_Hold
                    tmp.datalist[i].cmn.AutoHold = (DataCommon.EnumSeqOffOn)(byte)Tool.ReadMemoryInt32(ref reader, ref sum);
                    // jump_step_enable
                    tmp.datalist[i].cmn.jump_step_enable = (Tool.ReadMemoryInt32(ref reader, ref sum) != 0);
                    // jump_step
                    tmp.datalist[i].cmn.jump_step = (int)Tool.ReadMemoryInt32(ref reader, ref sum);
                    // jump_num_enable
                    tmp.datalist[i].cmn.jump_num_enable = (Tool.ReadMemoryInt32(ref reader, ref sum) != 0);
                    // jump_num
                    tmp.datalist[i].cmn.jump_num = (int)Tool.ReadMemoryInt32(ref reader, ref sum);
                    // state_branch_enable
                    tmp.datalist[i].cmn.state_branch_enable = (Tool.ReadMemoryInt32(ref reader, ref sum) != 0);
                    // state_branch
                    tmp.datalist[i].cmn.state_branch = (int)Tool.ReadMemoryInt32(ref reader, ref sum);
                    // event_branch_enable
                    tmp.datalist[i].cmn.event_branch_enable = (Tool.ReadMemoryInt32(ref reader, ref sum) != 0);
                    // event_branch
                    tmp.datalist[i].cmn.event_branch = (int)Tool.ReadMemoryInt32(ref reader, ref sum);
                    // step_mode
                    tmp.datalist[i].cmn.step_mode = (EnumSeqStepMode)(byte)Tool.ReadMemoryInt32(ref reader, ref sum);
                    // step_code
                    tmp.datalist[i].cmn.step_code = (EnumSeqStepCode)(byte)Tool.ReadMemoryInt32(ref reader, ref sum);

                    // end_phase_enable
                    tmp.datalist[i].cmn.end_phase_enable = (Tool.ReadMemoryInt32(ref reader, ref sum) != 0);
                    // end_phase
                    tmp.datalist[i].cmn.end_phase = (int)(Tool.ReadMemoryDbl(ref reader, ref sum) * 1000);

                    // 波形種類
                    switch ((int)Tool.ReadMemoryInt32(ref reader, ref sum))
                    {
                        // Wave codes 0, 1, 3, 5 and 6 name specific waves. Every other code,
                        // including 7, which SaveFileMemoryData writes for ARB, loads as ARB.
                        case 0: tmp.datalist[i].area.wave = DataCommon.EnumWaveType.Sin; break;
                        case 1: tmp.datalist[i].area.wave = DataCommon.EnumWaveType.Squ; break;
                        case 3: tmp.datalist[i].area.wave = DataCommon.EnumWaveType.Ramp; break;
                        case 5: tmp.datalist[i].area.wave = DataCommon.EnumWaveType.Noise; break;
                        case 6: tmp.datalist[i].area.wave = DataCommon.EnumWaveType.DC; break;
                        default: tmp.datalist[i].area.wave = DataCommon.EnumWaveType.ARB; break;
                    }
                    switch ((int)Tool.ReadMemoryInt32(ref reader, ref sum))
                    {
                        case 0: tmp.datalist[i].areaCh2.wave = DataCommon.EnumWaveType.Sin; break;
                        case 1: tmp.datalist[i].areaCh2.wave = DataCommon.EnumWaveType.Squ; break;
                        case 3: tmp.datalist[i].areaCh2.wave = DataCommon.EnumWaveType.Ramp; break;
                        case 5: tmp.datalist[i].areaCh2.wave = DataCommon.EnumWaveType.Noise; break;
                        case 6: tmp.datalist[i].areaCh2.wave = DataCommon.EnumWaveType.DC; break;
                        default: tmp.datalist[i].areaCh2.wave = DataCommon.EnumWaveType.ARB; break;
                    }
                    // 振幅レンジ
                    tmp.datalist[i].area.amplt_range = (DataCommon.EnumSepAmpltRangeMode)(byte)Tool.ReadMemoryInt32(ref reader, ref sum);
                    tmp.datalist[i].areaCh2.amplt_range = (DataCommon.EnumSepAmpltRangeMode)(byte)Tool.ReadMemoryInt32(ref reader, ref sum);
                    // 周波数
                    tmp.datalist[i].area.freq = (long)(Tool.ReadMemoryDbl(ref reader, ref sum) * 100000000);
                    // Frequency is scaled by 100000000 and kept in a long because scaled
                    // frequencies pass the int range: 20000000 scales to 2000000000000000.
                    tmp.datalist[i].areaCh2.freq = (long)(Tool.ReadMemoryDbl(ref reader, ref sum) * 100000000);
                    // The skip of 8 passes over the two constant words SaveFileMemoryData writes
                    // after each channel pair. The same pattern follows the amplitude, offset,
                    // phase and duty pairs.
                    Tool.SkipMemory(ref reader, ref sum, 8);
                    // 周波数設定
                    tmp.datalist[i].area.freq_mode = (DataCommon.EnumSeqCtrlMode)(byte)Tool.ReadMemoryInt32(ref reader, ref sum);
                    tmp.datalist[i].areaCh2.freq_mode = (DataCommon.EnumSeqCtrlMode)(byte)Tool.ReadMemoryInt32(ref reader, ref sum);
                    // 振幅
                    tmp.datalist[i].area.amplt = (int)(Tool.ReadMemoryDbl(ref reader, ref sum) * 10000);
                    // Amplitude, offset and duty are scaled by 10000, phase and end phase by 1000,
                    // symmetry by 100. An amplitude of 0.25 becomes 2500.
                    tmp.datalist[i].areaCh2.amplt = (int)(Tool.ReadMemoryDbl(ref reader, ref sum) * 10000);
                    Tool.SkipMemory(ref reader, ref sum, 8);
                    // 振幅設定
                    tmp.datalist[i].area.amplt_mode = (DataCommon.EnumSeqCtrlMode)(byte)Tool.ReadMemoryInt32(ref reader, ref sum);
                    tmp.datalist[i].areaCh2.amplt_mode = (DataCommon.EnumSeqCtrlMode)(byte)Tool.ReadMemoryInt32(ref reader, ref sum);
                    // DCｵﾌｾｯﾄ
                    tmp.datalist[i].area.offset = (int)(Tool.ReadMemoryDbl(ref reader, ref sum) * 10000);
                    tmp.datalist[i].areaCh2.offset = (int)(Tool.ReadMemoryDbl(ref reader, ref sum) * 10000);
                    Tool.SkipMemory(ref reader, ref sum, 8);
                    // DCｵﾌｾｯﾄ設定
                    tmp.datalist[i].area.offset_mode = (DataCommon.EnumSeqCtrlMode)(byte)Tool.ReadMemoryInt32(ref reader, ref sum);
                    tmp.datalist[i].areaCh2.offset_mode = (DataCommon.EnumSeqCtrlMode)(byte)Tool.ReadMemoryInt32(ref reader, ref sum);

                    // At this position SaveFileMemoryData writes six range words: the output
                    // range, AC and DC codes for both channels, all derived through SelectRange.
                    // Loading skips them, and every save works them out again from amplitude and
                    // offset.
                    Tool.SkipMemory(ref reader, ref sum, 24);

                    // 位相
                    tmp.datalist[i].area.phase_start = (int)(Tool.ReadMemoryDbl(ref reader, ref sum) * 1000);
                    tmp.datalist[i].areaCh2.phase_start = (int)(Tool.ReadMemoryDbl(ref reader, ref sum) * 1000);
                    Tool.SkipMemory(ref reader, ref sum, 8);
                    // 位相設定
                    tmp.datalist[i].area.phase_start_mode = (DataCommon.EnumSeqCtrlMode)(byte)Tool.ReadMemoryInt32(ref reader, ref sum);
                    tmp.datalist[i].areaCh2.phase_start_mode = (DataCommon.EnumSeqCtrlMode)(byte)Tool.ReadMemoryInt32(ref reader, ref sum);
                    // Duty
                    tmp.datalist[i].area.duty = (int)(Tool.ReadMemoryDbl(ref reader, ref sum) * 10000);
                    tmp.datalist[i].areaCh2.duty = (int)(Tool.ReadMemoryDbl(ref reader, ref sum) * 10000);
                    Tool.SkipMemory(ref reader, ref sum, 8);
                    // Duty拡張
                    tmp.datalist[i].area.duty_extend = (DataCommon.EnumSeqOffOn)(byte)Tool.ReadMemoryInt32(ref reader, ref sum);
                    tmp.datalist[i].areaCh2.duty_extend = (DataCommon.EnumSeqOffOn)(byte)Tool.ReadMemoryInt32(ref reader, ref sum);
                    // Duty設定
                    tmp.datalist[i].area.duty_mode = (DataCommon.EnumSeqCtrlMode)(byte)Tool.ReadMemoryInt32(ref reader, ref sum);
                    tmp.datalist[i].areaCh2.duty_mode = (DataCommon.EnumSeqCtrlMode)(byte)Tool.ReadMemoryInt32(ref reader, ref sum);
                    // Symm
                    tmp.datalist[i].area.symm = (int)(Tool.ReadMemoryDbl(ref reader, ref sum) * 100);
                    tmp.datalist[i].areaCh2.symm = (int)(Tool.ReadMemoryDbl(ref reader, ref sum) * 100);
                    // ArbNo.
                    tmp.datalist[i].area.arb = (int)Tool.ReadMemoryInt32(ref reader, ref sum);
                    tmp.datalist[i].areaCh2.arb = (int)Tool.ReadMemoryInt32(ref reader, ref sum);

                    // Skips the four zero words that close each step record in SaveFileMemoryData.
                    Tool.SkipMemory(ref reader, ref sum, 16);
                }
            }
            catch
            {
                // tmp may already hold some steps at this point. LoadFileMemory drops it on
                // failure, so a partly read file never reaches m_Setting.
                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                return false;
            }
            return true;
        }

        // メモリファイルのフッタ読み込み
        bool LoadFileMemoryFooter(ref BinaryReader reader, ushort data_sum, ushort file_sum, ref string err_reason)
        {
            // データ部SUM
            UInt16 f = 0;
            // The stored data-part sum must equal the total built while the data block was read.
            // The footer words are read into the throwaway f, so they do not disturb either
            // checksum.
            if (data_sum != (UInt16)Tool.ReadMemoryInt16(ref reader, ref f))
            {
                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                return false;
            }
            // file_sum is a copy, so these additions stay inside this method. ushort arithmetic
            // wraps modulo 65536: a header sum of 60000 plus a data sum of 10000 gives 4464, and
            // adding 42330 then gives 46794.
            file_sum += data_sum;

            // シーケンス用ID
            if ((UInt16)Tool.ReadMemoryInt16(ref reader, ref f) != 42330)
            {
                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                return false;
            }
            // The identifier checked just before is folded into the running sum in the same way
            // the writer does it, so the final word checks the header sum, the data sum and the
            // identifier together.
            file_sum += 42330;

            // ファイルSUM
            if ((UInt16)Tool.ReadMemoryInt16(ref reader, ref f) != file_sum)
            {
                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                return false;
            }
            return true;
        }

        // ファイルメモリ読み込み
        public bool LoadFileMemory(string filepath, ref string err_reason)
        {
            // Reads a binary memory file as header, data and footer, in that order; each stage
            // must find the reader where the previous one stopped. The header sum carries into the
            // footer check, while the data sum starts again at zero. m_Setting is replaced only
            // after the footer check passes, and the finally block closes the reader on every path
            // through the try.
            lock (this)
            {
                // ファイルがあるか確認
                if (!File.Exists(filepath))
                {
                    err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_NotExist;//ファイルが存在しません。
                    return false;
                }

                // リーダーオープン
                var reader = new BinaryReader(new FileStream(filepath, FileMode.Open, FileAccess.Read));
                // Inside this block tmp takes its model from the common data, not from the file,
                // whose header is only checked against the two accepted names.
                try
                {
                    // テンポラリ作成
                    var tmp = new tagDataSetting();

                    // 型番セット
                    tmp.model = m_pCmnData.Model;

                    // ヘッダ読み込み
                    int version;
                    // Header checksum. LoadFileMemoryHeader zeroes and fills it, and it reaches
                    // the footer check unchanged.
                    ushort file_sum = 0;
                    if (!LoadFileMemoryHeader(ref reader, out version, ref file_sum, ref err_reason))
                    {
                        return false;
                    }

                    // データ読み込み
                    ushort data_sum = 0;
                    // The data reader fills tmp's sequence block and step list and builds
                    // data_sum, which the footer's first word must match.
                    if (!LoadFileMemoryData(ref reader, version, ref tmp, ref data_sum, ref err_reason))
                    {
                        return false;
                    }

                    // フッタ読み込み
                    if (!LoadFileMemoryFooter(ref reader, data_sum, file_sum, ref err_reason))
                    {
                        return false;
                    }

                    // 設定コピー
                    m_Setting = tmp;
                }
                finally
                {
                    // オープン解除
                    reader.Close();
                }
            }
            return true;
        }

        // メモリファイルのヘッダ書き込み
        bool SaveFileMemoryHeader(ref BinaryWriter w, ref ushort file_sum)
        {
            // Writes the header and adds it to file_sum. Format 1 is the only value
            // LoadFileMemoryHeader accepts; the two words after it are constants, followed by one
            // reserved zero.
            try
            {
                // ファイル名
                switch (m_Setting.model)
                {
                    case DataCommon.EnumModel.WF1983:
                        // Only the two listed model values write a name. The name is padded with
                        // zero characters to 16 so the field keeps its width.
                        Tool.WriteMemoryStr(ref w, "WF1983".PadRight(16, (char)0), ref file_sum);
                        break;
                    case DataCommon.EnumModel.WF1984:
                        Tool.WriteMemoryStr(ref w, "WF1984".PadRight(16, (char)0), ref file_sum);
                        break;
                }

                // フォーマット番号
                Tool.WriteMemoryInt32(ref w, 1, ref file_sum);

                // バージョン番号
                Tool.WriteMemoryInt32(ref w, 9, ref file_sum);

                // サイズ
                Tool.WriteMemoryInt32(ref w, 324264, ref file_sum);

                // 予約
                Tool.WriteMemoryInt32(ref w, 0, ref file_sum);
            }
            catch
            {
                return false;
            }
            return true;
        }

        // メモリファイルのデータ書き込み
        bool SaveFileMemoryData(ref BinaryWriter w, ref ushort data_sum)
        {
            // Writes the data block in exactly the order LoadFileMemoryData reads it, adding every
            // word to data_sum. Any exception aborts with false, and SaveFileMemory's finally
            // still trims the padding steps.
            try
            {
                // Padding
                Tool.WriteMemoryInt32(ref w, 0, ref data_sum);
                // Three zero words of padding; the reader skips the same span before the sequence
                // parameters.
                Tool.WriteMemoryInt32(ref w, 0, ref data_sum);
                Tool.WriteMemoryInt32(ref w, 0, ref data_sum);

                // SEQ
                Tool.WriteMemoryInt32(ref w, (uint)m_Setting.seq.startstep, ref data_sum);
                Tool.WriteMemoryInt32(ref w, (uint)m_Setting.seq.trigMode, ref data_sum);
                Tool.WriteMemoryInt32(ref w, (uint)m_Setting.seq.trigLevel, ref data_sum);
                Tool.WriteMemoryDbl(ref w, m_Setting.seq.trigData, ref data_sum);
                Tool.WriteMemoryInt32(ref w, (uint)m_Setting.seq.extctrl, ref data_sum);
                Tool.WriteMemoryInt32(ref w, (uint)m_Setting.seq.multi, ref data_sum);
                // Only Sync has its own code. Every other sync mode is written as 6, which the
                // reader turns back into StepCodeLSB.
                switch (m_Setting.seq.syncout)
                {
                    case DataCommon.EnumSeqParamSyncOut.Sync: Tool.WriteMemoryInt32(ref w, 0, ref data_sum); break;
                    default: Tool.WriteMemoryInt32(ref w, 6, ref data_sum); break;
                }
                Tool.WriteMemoryInt32(ref w, (uint)m_Setting.seq.extaddCH1, ref data_sum);
                Tool.WriteMemoryInt32(ref w, (uint)m_Setting.seq.extaddCH2, ref data_sum);
                // Reverse of the reader's table: Full is 0 through kHz_300 as 5, and kHz_100 or
                // any other value is 6.
                switch (m_Setting.seq.noiseBW_ch1)
                {
                    case DataCommon.EnumSeqParamNoiseBW.Full: Tool.WriteMemoryInt32(ref w, 0, ref data_sum); break;
                    case DataCommon.EnumSeqParamNoiseBW.MHz_30: Tool.WriteMemoryInt32(ref w, 1, ref data_sum); break;
                    case DataCommon.EnumSeqParamNoiseBW.MHz_10: Tool.WriteMemoryInt32(ref w, 2, ref data_sum); break;
                    case DataCommon.EnumSeqParamNoiseBW.MHz_3: Tool.WriteMemoryInt32(ref w, 3, ref data_sum); break;
                    case DataCommon.EnumSeqParamNoiseBW.MhHz_1: Tool.WriteMemoryInt32(ref w, 4, ref data_sum); break;
                    case DataCommon.EnumSeqParamNoiseBW.kHz_300: Tool.WriteMemoryInt32(ref w, 5, ref data_sum); break;
                    default: Tool.WriteMemoryInt32(ref w, 6, ref data_sum); break;
                }
                switch (m_Setting.seq.noiseBW_ch2)
                {
                    case DataCommon.EnumSeqParamNoiseBW.Full: Tool.WriteMemoryInt32(ref w, 0, ref data_sum); break;
                    case DataCommon.EnumSeqParamNoiseBW.MHz_30: Tool.WriteMemoryInt32(ref w, 1, ref data_sum); break;
                    case DataCommon.EnumSeqParamNoiseBW.MHz_10: Tool.WriteMemoryInt32(ref w, 2, ref data_sum); break;
                    case DataCommon.EnumSeqParamNoiseBW.MHz_3: Tool.WriteMemoryInt32(ref w, 3, ref data_sum); break;
                    case DataCommon.EnumSeqParamNoiseBW.MhHz_1: Tool.WriteMemoryInt32(ref w, 4, ref data_sum); break;
                    case DataCommon.EnumSeqParamNoiseBW.kHz_300: Tool.WriteMemoryInt32(ref w, 5, ref data_sum); break;
                    default: Tool.WriteMemoryInt32(ref w, 6, ref data_sum); break;
                }
                Tool.WriteMemoryInt32(ref w, (uint)m_Setting.seq.stepOffCH1, ref data_sum);
                Tool.WriteMemoryInt32(ref w, (uint)m_Setting.seq.stepOffCH2, ref data_sum);
                Tool.WriteMemoryInt32(ref w, (uint)m_Setting.seq.loadCH1, ref data_sum);
                Tool.WriteMemoryInt32(ref w, (uint)m_Setting.seq.loadCH2, ref data_sum);
                Tool.WriteMemoryInt32(ref w, (uint)m_Setting.seq.load_dataCH1, ref data_sum);
                Tool.WriteMemoryInt32(ref w, (uint)m_Setting.seq.load_dataCH2, ref data_sum);

                // From here to the step data the writer puts out constant words that carry no
                // setting: one word, four counters, then two channel groups.
                Tool.WriteMemoryInt32(ref w, 1, ref data_sum);
                for (uint i = 0; i < 4; i++)
                {
                    Tool.WriteMemoryInt32(ref w, i, ref data_sum);
                }
                // Each channel group holds six pairs of four constant codes followed by four zero
                // doubles. Together with the five words before the loop, this comes to 596 bytes
                // if words take 4 bytes and doubles 8, the amount LoadFileMemoryData skips after
                // the sequence parameters.
                for (int j = 0; j < 2; j++)
                {
                    for (uint i = 0; i < 4; i++)
                    {
                        Tool.WriteMemoryInt32(ref w, 30, ref data_sum);
                    }
                    for (uint i = 0; i < 4; i++)
                    {
                        Tool.WriteMemoryDbl(ref w, 0, ref data_sum);
                    }
                    for (uint i = 0; i < 4; i++)
                    {
                        Tool.WriteMemoryInt32(ref w, 9, ref data_sum);
                    }
                    for (uint i = 0; i < 4; i++)
                    {
                        Tool.WriteMemoryDbl(ref w, 0, ref data_sum);
                    }
                    for (uint i = 0; i < 4; i++)
                    {
                        Tool.WriteMemoryInt32(ref w, 9, ref data_sum);
                    }
                    for (uint i = 0; i < 4; i++)
                    {
                        Tool.WriteMemoryDbl(ref w, 0, ref data_sum);
                    }
                    for (uint i = 0; i < 4; i++)
                    {
                        Tool.WriteMemoryInt32(ref w, 17, ref data_sum);
                    }
                    for (uint i = 0; i < 4; i++)
                    {
                        Tool.WriteMemoryDbl(ref w, 0, ref data_sum);
                    }
                    for (uint i = 0; i < 4; i++)
                    {
                        Tool.WriteMemoryInt32(ref w, 15, ref data_sum);
                    }
                    for (uint i = 0; i < 4; i++)
                    {
                        Tool.WriteMemoryDbl(ref w, 0, ref data_sum);
                    }
                    for (uint i = 0; i < 4; i++)
                    {
                        Tool.WriteMemoryInt32(ref w, 15, ref data_sum);
                    }
                    for (uint i = 0; i < 4; i++)
                    {
                        Tool.WriteMemoryDbl(ref w, 0, ref data_sum);
                    }
                }

                // Data
                for (int i = 0; i < 1024; i++)
                {
                    // Writing pads m_Setting.datalist to 1024 entries with default steps;
                    // SaveFileMemory removes them again when it ends. AddStepData takes the same
                    // lock again, which is allowed because Monitor locks are re-entrant.
                    if (m_Setting.datalist.Count <= i)
                    {
                        AddStepData();
                    }
                    // One zero word per step slot, 1024 in all, ahead of the step records.
                    // LoadFileMemoryData passes over this run with its skip of 4096.
                    Tool.WriteMemoryInt32(ref w, 0, ref data_sum);
                }
                // Every slot writes a full record, so steps past the user's list go out with
                // default values and the file always holds 1024 records.
                for (int i = 0; i < 1024; i++)
                {
                    // 共通
                    var cmn = m_Setting.datalist[i].cmn;
                    // 波形Ch1
                    var area = m_Setting.datalist[i].area;
                    // 波形Ch2
                    var areaCh2 = m_Setting.datalist[i].areaCh2;

                    // 振幅からオフセットの設定に変換
                    uint ch1_og, ch1_ac, ch1_dc;
                    // The range codes are derived from the amplitude and the offset in volts (both
                    // stored in units of 1e-4 V).
                    SelectRange((double)area.amplt / 10000, (double)area.offset / 10000, out ch1_og, out ch1_ac, out ch1_dc);
                    uint ch2_og, ch2_ac, ch2_dc;
                    // Ch2 gets its own range codes from its own amplitude and offset. The six
                    // results go out after the two offset modes.
                    SelectRange((double)areaCh2.amplt / 10000, (double)areaCh2.offset / 10000, out ch2_og, out ch2_ac, out ch2_dc);

                    // time
                    Tool.WriteMemoryDbl(ref w, (double)cmn.time / 100000, ref data_sum);
                    //Auto_Hold
                    Tool.WriteMemoryInt32(ref w, (uint)cmn.AutoHold, ref data_sum);
                    // jump_step_enable
                    Tool.WriteMemoryInt32(ref w, Convert.ToUInt32(cmn.jump_step_enable), ref data_sum);
                    // jump_step
                    Tool.WriteMemoryInt32(ref w, (uint)cmn.jump_step, ref data_sum);
                    // jump_num_enable
                    Tool.WriteMemoryInt32(ref w, Convert.ToUInt32(cmn.jump_num_enable), ref data_sum);
                    // jump_num
                    Tool.WriteMemoryInt32(ref w, (uint)cmn.jump_num, ref data_sum);
                    // state_branch_enable
                    Tool.WriteMemoryInt32(ref w, Convert.ToUInt32(cmn.state_branch_enable), ref data_sum);
                    // state_branch
                    Tool.WriteMemoryInt32(ref w, (uint)cmn.state_branch, ref data_sum);
                    // event_branch_enable
                    Tool.WriteMemoryInt32(ref w, Convert.ToUInt32(cmn.event_branch_enable), ref data_sum);
                    // event_branch
                    Tool.WriteMemoryInt32(ref w, (uint)cmn.event_branch, ref data_sum);
                    // step_mode
                    Tool.WriteMemoryInt32(ref w, (uint)cmn.step_mode, ref data_sum);
                    // step_code
                    Tool.WriteMemoryInt32(ref w, (uint)cmn.step_code, ref data_sum);

                    // end_phase_enable
                    Tool.WriteMemoryInt32(ref w, Convert.ToUInt32(cmn.end_phase_enable), ref data_sum);
                    // end_phase
                    Tool.WriteMemoryDbl(ref w, (double)cmn.end_phase / 1000, ref data_sum);

                    // 波形種類
                    switch (area.wave)
                    {
                        // Same code table as the reader. ARB is written as 7, which the reader
                        // maps back to ARB through its default case.
                        case DataCommon.EnumWaveType.Sin: Tool.WriteMemoryInt32(ref w, 0, ref data_sum); break;
                        case DataCommon.EnumWaveType.Squ: Tool.WriteMemoryInt32(ref w, 1, ref data_sum); break;
                        case DataCommon.EnumWaveType.Ramp: Tool.WriteMemoryInt32(ref w, 3, ref data_sum); break;
                        case DataCommon.EnumWaveType.Noise: Tool.WriteMemoryInt32(ref w, 5, ref data_sum); break;
                        case DataCommon.EnumWaveType.DC: Tool.WriteMemoryInt32(ref w, 6, ref data_sum); break;
                        case DataCommon.EnumWaveType.ARB: Tool.WriteMemoryInt32(ref w, 7, ref data_sum); break;
                    }
                    switch (areaCh2.wave)
                    {
                        case DataCommon.EnumWaveType.Sin: Tool.WriteMemoryInt32(ref w, 0, ref data_sum); break;
                        case DataCommon.EnumWaveType.Squ: Tool.WriteMemoryInt32(ref w, 1, ref data_sum); break;
                        case DataCommon.EnumWaveType.Ramp: Tool.WriteMemoryInt32(ref w, 3, ref data_sum); break;
                        case DataCommon.EnumWaveType.Noise: Tool.WriteMemoryInt32(ref w, 5, ref data_sum); break;
                        case DataCommon.EnumWaveType.DC: Tool.WriteMemoryInt32(ref w, 6, ref data_sum); break;
                        case DataCommon.EnumWaveType.ARB: Tool.WriteMemoryInt32(ref w, 7, ref data_sum); break;
                    }
                    // 振幅レンジ
                    Tool.WriteMemoryInt32(ref w, (uint)area.amplt_range, ref data_sum);
                    Tool.WriteMemoryInt32(ref w, (uint)areaCh2.amplt_range, ref data_sum);
                    // 周波数
                    Tool.WriteMemoryDbl(ref w, (double)area.freq / 100000000, ref data_sum);
                    Tool.WriteMemoryDbl(ref w, (double)areaCh2.freq / 100000000, ref data_sum);
                    // Two zero words after the frequency pair match the reader's skip of 8. The
                    // amplitude, offset, phase and duty pairs each get two constant words (3, 8, 9
                    // and 10) in the same place.
                    Tool.WriteMemoryInt32(ref w, 0, ref data_sum);
                    Tool.WriteMemoryInt32(ref w, 0, ref data_sum);
                    // 周波数設定
                    Tool.WriteMemoryInt32(ref w, (uint)area.freq_mode, ref data_sum);
                    Tool.WriteMemoryInt32(ref w, (uint)areaCh2.freq_mode, ref data_sum);
                    // 振幅
                    Tool.WriteMemoryDbl(ref w, (double)area.amplt / 10000, ref data_sum);
                    Tool.WriteMemoryDbl(ref w, (double)areaCh2.amplt / 10000, ref data_sum);
                    Tool.WriteMemoryInt32(ref w, 3, ref data_sum);
                    Tool.WriteMemoryInt32(ref w, 3, ref data_sum);
                    // 振幅設定
                    Tool.WriteMemoryInt32(ref w, (uint)area.amplt_mode, ref data_sum);
                    Tool.WriteMemoryInt32(ref w, (uint)areaCh2.amplt_mode, ref data_sum);
                    // DCｵﾌｾｯﾄ
                    Tool.WriteMemoryDbl(ref w, (double)area.offset / 10000, ref data_sum);
                    Tool.WriteMemoryDbl(ref w, (double)areaCh2.offset / 10000, ref data_sum);
                    Tool.WriteMemoryInt32(ref w, 8, ref data_sum);
                    Tool.WriteMemoryInt32(ref w, 8, ref data_sum);
                    // DCｵﾌｾｯﾄ設定
                    Tool.WriteMemoryInt32(ref w, (uint)area.offset_mode, ref data_sum);
                    Tool.WriteMemoryInt32(ref w, (uint)areaCh2.offset_mode, ref data_sum);
                    // 出力端子、オフセットレンジ
                    Tool.WriteMemoryInt32(ref w, ch1_og, ref data_sum);
                    // Range codes from SelectRange, one word per channel for each of output range,
                    // AC and DC. The reader skips these 24 bytes.
                    Tool.WriteMemoryInt32(ref w, ch2_og, ref data_sum);
                    // AC設定
                    Tool.WriteMemoryInt32(ref w, ch1_ac, ref data_sum);
                    Tool.WriteMemoryInt32(ref w, ch2_ac, ref data_sum);
                    // DC設定
                    Tool.WriteMemoryInt32(ref w, ch1_dc, ref data_sum);
                    Tool.WriteMemoryInt32(ref w, ch2_dc, ref data_sum);

                    // 位相
                    Tool.WriteMemoryDbl(ref w, (double)area.phase_start / 1000, ref data_sum);
                    Tool.WriteMemoryDbl(ref w, (double)areaCh2.phase_start / 1000, ref data_sum);
                    Tool.WriteMemoryInt32(ref w, 9, ref data_sum);
                    Tool.WriteMemoryInt32(ref w, 9, ref data_sum);
                    // 位相設定
                    Tool.WriteMemoryInt32(ref w, (uint)area.phase_start_mode, ref data_sum);
                    Tool.WriteMemoryInt32(ref w, (uint)areaCh2.phase_start_mode, ref data_sum);
                    // Duty
                    Tool.WriteMemoryDbl(ref w, (double)area.duty / 10000, ref data_sum);
                    Tool.WriteMemoryDbl(ref w, (double)areaCh2.duty / 10000, ref data_sum);
                    Tool.WriteMemoryInt32(ref w, 10, ref data_sum);
                    Tool.WriteMemoryInt32(ref w, 10, ref data_sum);
                    // Duty拡張
                    Tool.WriteMemoryInt32(ref w, (uint)area.duty_extend, ref data_sum);
                    Tool.WriteMemoryInt32(ref w, (uint)areaCh2.duty_extend, ref data_sum);
                    // Duty設定
                    Tool.WriteMemoryInt32(ref w, (uint)area.duty_mode, ref data_sum);
                    Tool.WriteMemoryInt32(ref w, (uint)areaCh2.duty_mode, ref data_sum);
                    // Symm
                    Tool.WriteMemoryDbl(ref w, (double)area.symm / 100, ref data_sum);
                    Tool.WriteMemoryDbl(ref w, (double)areaCh2.symm / 100, ref data_sum);
                    // ArbNo.
                    Tool.WriteMemoryInt32(ref w, (uint)area.arb, ref data_sum);
                    Tool.WriteMemoryInt32(ref w, (uint)areaCh2.arb, ref data_sum);
                    // Four zero words end each record, the span the reader skips with 16.
                    Tool.WriteMemoryInt32(ref w, 0, ref data_sum);
                    Tool.WriteMemoryInt32(ref w, 0, ref data_sum);
                    Tool.WriteMemoryInt32(ref w, 0, ref data_sum);
                    Tool.WriteMemoryInt32(ref w, 0, ref data_sum);
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        // メモリファイルのフッタ書き込み
        bool SaveFileMemoryFooter(ref BinaryWriter w, ushort data_sum, ushort file_sum)
        {
            // Writes the footer: data sum, the constant identifier, file sum and 13 zero words.
            // tmp absorbs the checksum updates of these writes, so they do not feed back into the
            // sums being written.
            ushort tmp = 0;
            try
            {
                // データ部SUM
                Tool.WriteMemoryInt16(ref w, data_sum, ref tmp);

                // シーケンス用ID
                Tool.WriteMemoryInt16(ref w, 42330, ref tmp);
                // file_sum arrives holding the header sum. Adding the data sum and the identifier
                // with ushort wrap-around gives the value LoadFileMemoryFooter works out again and
                // compares.
                file_sum += data_sum;
                file_sum += 42330;

                // ファイルSUM
                Tool.WriteMemoryInt16(ref w, file_sum, ref tmp);

                // 予約
                for (int i = 0; i < 13; i++)
                {
                    Tool.WriteMemoryInt16(ref w, 0, ref tmp);
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        // ファイルメモリ書き込み
        public bool SaveFileMemory(string filepath)
        {
            // Writes a binary memory file under the lock: header, data and footer, each stage
            // passing its checksum on. nStepCount remembers the user's step count, so the default
            // steps SaveFileMemoryData appends to reach 1024 are removed in finally, whether the
            // save succeeds, fails or throws.
            lock (this)
            {
                BinaryWriter w = null;
                int nStepCount = m_Setting.datalist.Count;
                try
                {
                    // チェックサムを取るための変数
                    ushort fileSum = 0;
                    ushort dataSum = 0;

                    // ライター作成
                    w = new BinaryWriter(new FileStream(filepath, FileMode.Create, FileAccess.Write));

                    // ヘッダ書き込み
                    if (!SaveFileMemoryHeader(ref w, ref fileSum))
                    {
                        // A failed stage returns false and leaves whatever was written so far in
                        // the file; finally still trims the step list and closes the writer.
                        return false;
                    }

                    // データ書き込み
                    if (!SaveFileMemoryData(ref w, ref dataSum))
                    {
                        return false;
                    }

                    // フッタ書き込み
                    if (!SaveFileMemoryFooter(ref w, dataSum, fileSum))
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
                finally
                {
                    // The padding steps leave the sequence again.
                    m_Setting.datalist.RemoveRange(nStepCount, m_Setting.datalist.Count - nStepCount);
                    // w stays null when the FileStream could not be created, and only then is
                    // there nothing to close.
                    if (w != null)
                    {
                        // オープン解除
                        w.Close();
                    }
                }
            }
            return true;
        }

        // ファイル設定書き込み
        public bool SaveFileSetting(string filepath)
        {
            // Stamps the current model into the setting before writing, so the file always carries
            // the model LoadFileSetting will compare against.
            lock (this)
            {
                // 型番セット
                m_Setting.model = m_pCmnData.Model;

                if (!Tool.SaveXmlEx(filepath, this.m_Setting, 1))
                {
                    return false;
                }
            }
            return true;
        }

        // シーケンス設定保存処理
        public void SaveSeqSetting(SeqSetting seq)
        {
            // Copies every sequence parameter from the SeqSetting object in one locked block, so
            // callers that take the lock never see a mix of old and new values.
            lock (this)
            {
                m_Setting.seq.startstep = seq.StartStep;
                m_Setting.seq.trigMode = seq.TrigMode;
                m_Setting.seq.trigLevel = seq.TrigLevel;
                m_Setting.seq.trigData = seq.TrigData;
                m_Setting.seq.extctrl = seq.ExlCtrl;
                m_Setting.seq.multi = seq.Multi;
                m_Setting.seq.syncout = seq.SyncOut;
                m_Setting.seq.noiseBW_ch1 = seq.NoiseCH1;
                m_Setting.seq.noiseBW_ch2 = seq.NoiseCH2;
                m_Setting.seq.loadCH1 = seq.LoadCH1;
                m_Setting.seq.loadCH2 = seq.LoadCH2;
                m_Setting.seq.load_dataCH1 = seq.LoadDataCH1;
                m_Setting.seq.load_dataCH2 = seq.LoadDataCH2;
                m_Setting.seq.extaddCH1 = seq.ExtAddCH1;
                m_Setting.seq.extaddCH2 = seq.ExtAddCH2;
                m_Setting.seq.stepOffCH1 = seq.StepOffCH1;
                m_Setting.seq.stepOffCH2 = seq.StepOffCH2;
            }
        }

        // チャンネルアサイン情報ファイルからのインポートデバイス数取得処理
        public bool GetImportFileDeviceCount(string filePath, out int devCount, ref string err_reason)
        {
            // Scans an INI-style channel assignment file only for the device count in SS_CNT,
            // checking the sections on the way. devCount stays 0 when no SS_CNT line appears, and
            // a later SS_CNT overrides an earlier one. Reading takes no lock and does not change
            // m_Setting.
            devCount = 0;

            // ファイル有無の確認
            if (!File.Exists(filePath))
            {
                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_NotExist; //ファイルが存在しません。
                return false;
            }

            // ファイル読込
            using (StreamReader file = new StreamReader(filePath, Encoding.Default))
            {
                // セクション名
                string section = "";

                string readStr = "";
                // '#', '=' and ',' all split, so SS_CNT=2 gives the two parts SS_CNT and 2, and a
                // key with an index, such as ST_SETVAL#3=..., gives the key, the index and then
                // each value.
                char[] delimiterChars = { '#', '=', ',' };

                // Reads line by line to the end of the stream; the using block closes the file on
                // every return.
                while ((readStr = file.ReadLine()) != null)
                {
                    // 空行、コメント行はスキップする
                    if ((readStr == "") || (readStr.StartsWith(";")))
                    {
                        // A line counts as blank only when it is truly empty. A line of spaces is
                        // still ignored, because it splits into a single part and the part count
                        // check skips it.
                        continue;
                    }

                    // セクション行の場合セクション名を読み込む
                    if (readStr.StartsWith("[") && readStr.EndsWith("]"))
                    {
                        // A section header must fill the whole line, brackets included. The stored
                        // text keeps the brackets, which is why the comparisons below use "[FILE]"
                        // and the like; matching is exact and case-sensitive.
                        section = readStr;
                        continue;
                    }

                    string[] split_str = readStr.Split(delimiterChars);
                    // Lines that split into fewer than two parts carry no key and value and are
                    // ignored wherever they appear.
                    if (split_str == null || split_str.Length < 2)
                    {
                        continue;
                    }

                    // データ読み込み
                    if (section == "[FILE]")			// ファイル情報
                    {
                        // [FILE] accepts only PROGID and VERNO; any other key there fails the
                        // whole file. PROGID must split into exactly two parts, so a value
                        // containing '#', '=' or ',' is refused.
                        if (split_str[0] == "PROGID")
                        {
                            // PROGID="198x"
                            if (split_str.Length != 2)
                            {
                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                return false;
                            }
                            continue;
                        }
                        else if (split_str[0] == "VERNO")
                        {
                            // VERNO="1.0"
                            continue;
                        }
                        else
                        {
                            err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                            return false;
                        }
                    }
                    else if (section == "[SYSTEM]")	// システム情報
                    {
                        // Within [SYSTEM] the model name must be one of the two names paired with
                        // the current model, and an unknown current model refuses every file. Keys
                        // other than SS_MODEL and SS_CNT are ignored by this scan.
                        if (split_str[0] == "SS_MODEL")
                        {
                            if (split_str.Length != 2)
                            {
                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                return false;
                            }

                            string model = split_str[1];
                            switch (m_pCmnData.Model)
                            {
                                case DataCommon.EnumModel.WF1983:
                                    // continue applies to the enclosing while loop, not to the
                                    // switch, so an accepted model moves straight on to the next
                                    // line.
                                    if (model == "WF1967" || model == "WF1973")
                                    {
                                        continue;
                                    }
                                    err_reason = string.Format(CS_WF198x.Properties.Resources.FileLoadErr_Model, split_str[1]);//{0}シリーズのデータファイルが開かれました。
                                    return false;
                                case DataCommon.EnumModel.WF1984:
                                    if (model == "WF1968" || model == "WF1974")
                                    {
                                        continue;
                                    }
                                    err_reason = string.Format(CS_WF198x.Properties.Resources.FileLoadErr_Model, split_str[1]);//{0}シリーズのデータファイルが開かれました。
                                    return false;
                                default:
                                    err_reason = string.Format(CS_WF198x.Properties.Resources.FileLoadErr_Model, split_str[1]);//{0}シリーズのデータファイルが開かれました。
                                    return false;
                            }
                        }
                        else if (split_str[0] == "SS_CNT")
                        {
                            // デバイス数を保持
                            if (!int.TryParse(split_str[1], out devCount))
                            {
                                // SS_CNT must parse as an int. TryParse sets devCount to 0 when it
                                // fails, so a bad count also resets the result before false is
                                // returned.
                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                return false;
                            }
                        }
                    }
                    else if (section == "[COMMON]")		// 共通
                    {
                    }
                    else if (section == "[MODE]")		// ステップ
                    {
                    }
                    else if (section == "[DATA]")		// 波形
                    {
                    }
                    else
                    {
                        // 上記以外のセクションはエラー
                        err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                        // Any other section name fails, and so do lines that come before the first
                        // section header, while section is still the empty string.
                        return false;
                    }
                }
            }

            // Reaching the end means every line was accepted; devCount holds the last SS_CNT
            // value, or 0 if there was none.
            return true;
        }

        // チャンネルアサイン情報ファイルからのインポートデータ取込
        public bool ImportFileSetting(string filepath, ref string err_reason)
        {
            // ファイル有無の確認
            if (!File.Exists(filepath))
            {
                // ImportFileSetting builds a whole sequence from the same INI-style format into a
                // private tmp without the lock, and swaps it into m_Setting only after the file
                // ends and tmp passes CheckValidate. Any refused line returns at once and leaves
                // m_Setting untouched.
                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_NotExist; //ファイルが存在しません。
                return false;
            }

            // テンポラリ作成
            var tmp = new tagDataSetting();

            // 型番セット
            tmp.model = m_pCmnData.Model;

            // ファイル読込
            using (StreamReader file = new StreamReader(filepath, Encoding.Default))
            {
                // セクション名
                string section = "";

                string readStr = "";
                // The same split as the device count scan: ST_SETVAL#3=... yields key, step and
                // values, and SE_SETVAL#0#3=... yields key, channel, step and values, so field
                // positions count from the key at 0.
                char[] delimiterChars = { '#', '=', ',' };

                // 波形ステップ
                tagStepData stepdata = null;

                while ((readStr = file.ReadLine()) != null)
                {
                    // 空行、コメント行はスキップする
                    if ((readStr == "") || (readStr.StartsWith(";")))
                    {
                        continue;
                    }

                    // セクション行の場合セクション名を読み込む
                    if (readStr.StartsWith("[") && readStr.EndsWith("]"))
                    {
                        section = readStr;
                        continue;
                    }

                    // split
                    string[] split_str = readStr.Split(delimiterChars);
                    if (split_str == null || split_str.Length < 2)
                    {
                        continue;
                    }

                    // データ読み込み
                    if (section == "[FILE]")			// ファイル情報
                    {
                        if (split_str[0] == "PROGID")
                        {
                            // PROGID="198x"
                            if (split_str.Length != 2)
                            {
                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                return false;
                            }
                            continue;
                        }
                        else if (split_str[0] == "VERNO")
                        {
                            // VERNO="1.0"
                            continue;
                        }
                        else
                        {
                            err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                            return false;
                        }
                    }
                    else if (section == "[SYSTEM]")	// システム情報
                    {
                        if (split_str[0] == "SS_MODEL")
                        {
                            if (split_str.Length != 2)
                            {
                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                return false;
                            }

                            string model = split_str[1];
                            // Same model pairing as GetImportFileDeviceCount, so both methods
                            // accept or refuse a file's model alike.
                            switch (m_pCmnData.Model)
                            {
                                case DataCommon.EnumModel.WF1983:
                                    if (model == "WF1967" || model == "WF1973")
                                    {
                                        continue;
                                    }
                                    err_reason = string.Format(CS_WF198x.Properties.Resources.FileLoadErr_Model, split_str[1]);//{0}シリーズのデータファイルが開かれました。
                                    return false;
                                case DataCommon.EnumModel.WF1984:
                                    if (model == "WF1968" || model == "WF1974")
                                    {
                                        continue;
                                    }
                                    err_reason = string.Format(CS_WF198x.Properties.Resources.FileLoadErr_Model, split_str[1]);//{0}シリーズのデータファイルが開かれました。
                                    return false;
                                default:
                                    err_reason = string.Format(CS_WF198x.Properties.Resources.FileLoadErr_Model, split_str[1]);//{0}シリーズのデータファイルが開かれました。
                                    return false;
                            }
                        }
                        else if (split_str[0] == "SS_CNT" || Regex.Match(split_str[0], "SS_INTERFACE0").Success || Regex.Match(split_str[0], @"^SS_ADDRESS0").Success || Regex.Match(split_str[0], @"^SS_SERIALNO0").Success || Regex.Match(split_str[0], @"^SS_CHNCNT0").Success)
                        {
                        }
                        else
                        {
                            // Besides SS_MODEL, [SYSTEM] accepts SS_CNT and device keys:
                            // SS_ADDRESS0, SS_SERIALNO0 and SS_CHNCNT0 must begin the key, while
                            // SS_INTERFACE0 may appear anywhere in it. So SS_ADDRESS03 passes and
                            // SS_ADDRESS13 fails. Any other key fails the file.
                            err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                            return false;
                        }
                    }
                    else if (section == "[MODE]")		// ステップ
                    {
                    }
                    else if (section == "[DATA]")		// 波形
                    {
                        // ST_SETVAL carries one step's common fields. Part 1 is the step, 2 the
                        // delay and 3 a reference flag; parts 4 to 16 hold Auto_Hold,
                        // end_phase_enable, end_phase, event_branch_enable, event_branch,
                        // state_branch_enable, state_branch, jump_step_enable, jump_step,
                        // jump_num_enable, jump_num, step_mode and step_code, in that order.
                        if (split_str[0] == "ST_SETVAL")
                        {
                            int ac_ref;
                            int step;
                            double delay;

                            // ステップ番号
                            if (split_str.Length != 17)
                            {
                                // Exactly 17 parts are required, so a line with one field too many
                                // or too few is refused.
                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                return false;
                            }
                            if (!int.TryParse(split_str[1], out step))
                            {
                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                return false;
                            }
                            // Steps must arrive in order. A number equal to the current count
                            // appends a new step, a lower one rewrites an existing step, and a gap
                            // fails: with two steps read, ST_SETVAL#2 appends, ST_SETVAL#1
                            // rewrites and ST_SETVAL#3 is refused.
                            if (step < 0 || step > tmp.datalist.Count)
                            {
                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                return false;
                            }
                            if (step == tmp.datalist.Count)
                            {
                                stepdata = new tagStepData();
                                // The appended step is numbered from 1, as AddStepData does, so
                                // the first imported step gets no 1.
                                stepdata.no = tmp.datalist.Count + 1;
                                tmp.datalist.Add(stepdata);
                            }
                            else
                            {
                                stepdata = tmp.datalist[step];
                            }

                            // 遅延timer
                            if (!double.TryParse(split_str[2], out delay))
                            {
                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                return false;
                            }
                            if (!int.TryParse(split_str[3], out ac_ref))
                            {
                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                return false;
                            }
                            // The reference flag must be 0 or 1; anything else fails the file.
                            if (ac_ref < 0 || ac_ref > 1)
                            {
                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                return false;
                            }

                            // The delay is parsed as a double and turned back into text with
                            // ToString in the current culture before the range check. The calls
                            // here pass disperr false, so DataRangeChecker gets no form and the
                            // jump target count check is skipped, and they write into tmp instead
                            // of m_Setting.
                            if (!SetStepCommonData(step, EnumCmnDataID.time, delay.ToString(), false, ref tmp))
                            {
                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                return false;
                            }
                            // Each field goes through the same range check the grid uses; the
                            // first one that fails refuses the whole file.
                            if (!SetStepCommonData(step, EnumCmnDataID.Auto_Hold, split_str[4], false, ref tmp))
                            {
                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                return false;
                            }
                            if (!SetStepCommonData(step, EnumCmnDataID.end_phase_enable, split_str[5], false, ref tmp))
                            {
                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                return false;
                            }
                            if (!SetStepCommonData(step, EnumCmnDataID.end_phase, split_str[6], false, ref tmp))
                            {
                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                return false;
                            }
                            if (!SetStepCommonData(step, EnumCmnDataID.event_branch_enable, split_str[7], false, ref tmp))
                            {
                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                return false;
                            }
                            if (!SetStepCommonData(step, EnumCmnDataID.event_branch, split_str[8], false, ref tmp))
                            {
                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                return false;
                            }
                            if (!SetStepCommonData(step, EnumCmnDataID.state_branch_enable, split_str[9], false, ref tmp))
                            {
                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                return false;
                            }
                            if (!SetStepCommonData(step, EnumCmnDataID.state_branch, split_str[10], false, ref tmp))
                            {
                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                return false;
                            }
                            if (!SetStepCommonData(step, EnumCmnDataID.jump_step_enable, split_str[11], false, ref tmp))
                            {
                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                return false;
                            }
                            if (!SetStepCommonData(step, EnumCmnDataID.jump_step, split_str[12], false, ref tmp))
                            {
                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                return false;
                            }
                            if (!SetStepCommonData(step, EnumCmnDataID.jump_num_enable, split_str[13], false, ref tmp))
                            {
                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                return false;
                            }
                            if (!SetStepCommonData(step, EnumCmnDataID.jump_num, split_str[14], false, ref tmp))
                            {
                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                return false;
                            }
                            if (!SetStepCommonData(step, EnumCmnDataID.step_mode, split_str[15], false, ref tmp))
                            {
                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                return false;
                            }
                            if (!SetStepCommonData(step, EnumCmnDataID.step_code, split_str[16], false, ref tmp))
                            {
                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                return false;
                            }
                            // continue ends this line's handling, so an accepted ST_SETVAL line
                            // never reaches the other [DATA] keys.
                            continue;
                        }
                        else if (split_str[0] == "SE_SETVAL")
                        {
                            int step;
                            // SE_SETVAL carries one channel of one step and needs exactly 30
                            // parts: key, channel (0 for Ch1, 1 for Ch2), step, then values of
                            // which positions 4, 7, 9, 10, 11, 12, 13, 16, 18, 19, 21, 22, 24, 25
                            // and 28 are read. A channel other than 0 or 1 matches no case, so the
                            // line is accepted without changing anything.
                            if (split_str.Length != 30)
                            {
                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                return false;
                            }
                            switch (split_str[1])
                            {
                                case "0":
                                    {
                                        // ステップ番号
                                        if (!int.TryParse(split_str[2], out step))
                                        {
                                            err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                            return false;
                                        }
                                        // The step must already exist, so the ST_SETVAL line for a
                                        // step has to come before its SE_SETVAL lines. With five
                                        // steps read, SE_SETVAL#0#5 fails.
                                        if (step < 0 || step >= tmp.datalist.Count)
                                        {
                                            err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                            return false;
                                        }
                                        // The file's wave codes 2, 3 and 4 are renumbered to 3, 4
                                        // and 5 before parsing; other codes pass as they are. The
                                        // wave is set first because the frequency check below
                                        // takes its upper limit from the step's current wave, and
                                        // for Noise or DC it stores 0 without parsing.
                                        if (split_str[4] == "2")
                                        {
                                            if (!SetStepAreaData(step, EnumAreaDataID.wave, true, "3", false, EnumChannelType.Ch1, ref tmp))
                                            {
                                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                                return false;
                                            }
                                        }
                                        else if (split_str[4] == "3")
                                        {
                                            if (!SetStepAreaData(step, EnumAreaDataID.wave, true, "4", false, EnumChannelType.Ch1, ref tmp))
                                            {
                                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                                return false;
                                            }
                                        }
                                        else if (split_str[4] == "4")
                                        {
                                            if (!SetStepAreaData(step, EnumAreaDataID.wave, true, "5", false, EnumChannelType.Ch1, ref tmp))
                                            {
                                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            if (!SetStepAreaData(step, EnumAreaDataID.wave, true, split_str[4], false, EnumChannelType.Ch1, ref tmp))
                                            {
                                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                                return false;
                                            }
                                        }
                                        // These calls pass inport true and disperr false and write
                                        // into tmp, so a failed check shows no message and simply
                                        // refuses the file.
                                        if (!SetStepAreaData(step, EnumAreaDataID.arb, true, split_str[7], false, EnumChannelType.Ch1, ref tmp))
                                        {
                                            err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                            return false;
                                        }
                                        if (!SetStepAreaData(step, EnumAreaDataID.freq_mode, true, split_str[9], false, EnumChannelType.Ch1, ref tmp))
                                        {
                                            err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                            return false;
                                        }
                                        // Field 11 tells how field 10 is scaled: 0 passes it as
                                        // written, and any other value multiplies it by 1000
                                        // first, so 1.5 with a flag of 1 becomes 1500.
                                        if (split_str[11] == "0")
                                        {
                                            if (!SetStepAreaData(step, EnumAreaDataID.freq, true, split_str[10], false, EnumChannelType.Ch1, ref tmp))
                                            {
                                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            double tmpd;

                                            if (!double.TryParse(split_str[10], out tmpd))
                                            {
                                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                                return false;
                                            }
                                            tmpd = tmpd * 1000;
                                            if (!SetStepAreaData(step, EnumAreaDataID.freq, true, tmpd.ToString(), false, EnumChannelType.Ch1, ref tmp))
                                            {
                                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                                return false;
                                            }
                                        }
                                        if (!SetStepAreaData(step, EnumAreaDataID.amplt_mode, true, split_str[12], false, EnumChannelType.Ch1, ref tmp))
                                        {
                                            err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                            return false;
                                        }
                                        if (!SetStepAreaData(step, EnumAreaDataID.amplt, true, split_str[13], false, EnumChannelType.Ch1, ref tmp))
                                        {
                                            err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                            return false;
                                        }
                                        // The amplitude range is set after the amplitude itself;
                                        // in this overload the range mode does not affect how the
                                        // amplitude is checked or stored.
                                        if (!SetStepAreaData(step, EnumAreaDataID.amplt_range, true, split_str[16], false, EnumChannelType.Ch1, ref tmp))
                                        {
                                            err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                            return false;
                                        }
                                        if (!SetStepAreaData(step, EnumAreaDataID.offset_mode, true, split_str[18], false, EnumChannelType.Ch1, ref tmp))
                                        {
                                            err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                            return false;
                                        }
                                        if (!SetStepAreaData(step, EnumAreaDataID.offset, true, split_str[19], false, EnumChannelType.Ch1, ref tmp))
                                        {
                                            err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                            return false;
                                        }
                                        if (!SetStepAreaData(step, EnumAreaDataID.phase_start_mode, true, split_str[21], false, EnumChannelType.Ch1, ref tmp))
                                        {
                                            err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                            return false;
                                        }
                                        if (!SetStepAreaData(step, EnumAreaDataID.phase_start, true, split_str[22], false, EnumChannelType.Ch1, ref tmp))
                                        {
                                            err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                            return false;
                                        }
                                        if (!SetStepAreaData(step, EnumAreaDataID.duty_mode, true, split_str[24], false, EnumChannelType.Ch1, ref tmp))
                                        {
                                            err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                            return false;
                                        }
                                        // Duty is checked against the step's duty_extend as it
                                        // stands before field 28 below is applied.
                                        if (!SetStepAreaData(step, EnumAreaDataID.duty, true, split_str[25], false, EnumChannelType.Ch1, ref tmp))
                                        {
                                            err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                            return false;
                                        }
                                        // Setting duty_extend to 0 also pulls a duty of exactly
                                        // 1000000 or 0 in to 999999 or 1.
                                        if (!SetStepAreaData(step, EnumAreaDataID.duty_extend, true, split_str[28], false, EnumChannelType.Ch1, ref tmp))
                                        {
                                            err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                            return false;
                                        }

                                    }
                                    // continue moves to the next line and bypasses the final else
                                    // that refuses unknown [DATA] keys.
                                    continue;
                                case "1":
                                    {
                                        // ステップ番号
                                        if (!int.TryParse(split_str[2], out step))
                                        {
                                            err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                            return false;
                                        }
                                        if (step < 0 || step >= tmp.datalist.Count)
                                        {
                                            err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                            return false;
                                        }
                                        if (split_str[4] == "2")
                                        {
                                            // Channel 1 repeats the same field positions and wave
                                            // renumbering, writing into areaCh2 through
                                            // EnumChannelType.ch2.
                                            if (!SetStepAreaData(step, EnumAreaDataID.wave, true, "3", false, EnumChannelType.ch2, ref tmp))
                                            {
                                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                                return false;
                                            }
                                        }
                                        else if (split_str[4] == "3")
                                        {
                                            if (!SetStepAreaData(step, EnumAreaDataID.wave, true, "4", false, EnumChannelType.ch2, ref tmp))
                                            {
                                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                                return false;
                                            }
                                        }
                                        else if (split_str[4] == "4")
                                        {
                                            if (!SetStepAreaData(step, EnumAreaDataID.wave, true, "5", false, EnumChannelType.ch2, ref tmp))
                                            {
                                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            if (!SetStepAreaData(step, EnumAreaDataID.wave, true, split_str[4], false, EnumChannelType.ch2, ref tmp))
                                            {
                                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                                return false;
                                            }
                                        }
                                        if (!SetStepAreaData(step, EnumAreaDataID.arb, true, split_str[7], false, EnumChannelType.ch2, ref tmp))
                                        {
                                            err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                            return false;
                                        }
                                        if (!SetStepAreaData(step, EnumAreaDataID.freq_mode, true, split_str[9], false, EnumChannelType.ch2, ref tmp))
                                        {
                                            err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                            return false;
                                        }
                                        if (split_str[11] == "0")
                                        {
                                            if (!SetStepAreaData(step, EnumAreaDataID.freq, true, split_str[10], false, EnumChannelType.ch2, ref tmp))
                                            {
                                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            double tmpd;

                                            if (!double.TryParse(split_str[10], out tmpd))
                                            {
                                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                                return false;
                                            }
                                            tmpd = tmpd * 1000;
                                            if (!SetStepAreaData(step, EnumAreaDataID.freq, true, tmpd.ToString(), false, EnumChannelType.ch2, ref tmp))
                                            {
                                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                                return false;
                                            }
                                        }
                                        if (!SetStepAreaData(step, EnumAreaDataID.amplt_mode, true, split_str[12], false, EnumChannelType.ch2, ref tmp))
                                        {
                                            err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                            return false;
                                        }
                                        if (!SetStepAreaData(step, EnumAreaDataID.amplt, true, split_str[13], false, EnumChannelType.ch2, ref tmp))
                                        {
                                            err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                            return false;
                                        }
                                        if (!SetStepAreaData(step, EnumAreaDataID.amplt_range, true, split_str[16], false, EnumChannelType.ch2, ref tmp))
                                        {
                                            err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                            return false;
                                        }
                                        if (!SetStepAreaData(step, EnumAreaDataID.offset_mode, true, split_str[18], false, EnumChannelType.ch2, ref tmp))
                                        {
                                            err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                            return false;
                                        }
                                        if (!SetStepAreaData(step, EnumAreaDataID.offset, true, split_str[19], false, EnumChannelType.ch2, ref tmp))
                                        {
                                            err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                            return false;
                                        }
                                        if (!SetStepAreaData(step, EnumAreaDataID.phase_start_mode, true, split_str[21], false, EnumChannelType.ch2, ref tmp))
                                        {
                                            err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                            return false;
                                        }
                                        if (!SetStepAreaData(step, EnumAreaDataID.phase_start, true, split_str[22], false, EnumChannelType.ch2, ref tmp))
                                        {
                                            err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                            return false;
                                        }
                                        if (!SetStepAreaData(step, EnumAreaDataID.duty_mode, true, split_str[24], false, EnumChannelType.ch2, ref tmp))
                                        {
                                            err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                            return false;
                                        }
                                        if (!SetStepAreaData(step, EnumAreaDataID.duty, true, split_str[25], false, EnumChannelType.ch2, ref tmp))
                                        {
                                            err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                            return false;
                                        }
                                        if (!SetStepAreaData(step, EnumAreaDataID.duty_extend, true, split_str[28], false, EnumChannelType.ch2, ref tmp))
                                        {
                                            err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                            return false;
                                        }

                                    }
                                    continue;
                            }
                        }
                        else if (split_str[0] == "CM_START")
                        {
                            // The parameter keys take their value from part 1. The casts through
                            // byte into each enum do no range check; only the final CheckValidate
                            // sees the result.
                            int seqStart;        // スタートステップ番号
                            if (!int.TryParse(split_str[1], out seqStart))
                            {
                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                return false;
                            }
                            tmp.seq.startstep = seqStart;
                        }
                        else if (split_str[0] == "CM_TRIG")
                        {
                            int seqTriMode;// トリガー信号モード
                            if (!int.TryParse(split_str[1], out seqTriMode))
                            {
                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                return false;
                            }
                            // (byte) keeps only the low byte of the parsed int, so 257 is stored
                            // as 1.
                            tmp.seq.trigMode = (DataCommon.EnumSeqParamTrigMode)(byte)seqTriMode;
                        }
                        else if (split_str[0] == "CM_EXTCTRL")
                        {
                            int seqExtCtrlMode;// 外部制御信号モード
                            if (!int.TryParse(split_str[1], out seqExtCtrlMode))
                            {
                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                return false;
                            }
                            tmp.seq.extctrl = (DataCommon.EnumSeqParamExtCtrl)(byte)seqExtCtrlMode;
                        }
                        else if (split_str[0] == "CM_MLTIO")
                        {
                            int seqMultiMode;// シーケンス実行時の振幅設定モード
                            if (!int.TryParse(split_str[1], out seqMultiMode))
                            {
                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                return false;
                            }
                            tmp.seq.multi = (DataCommon.EnumSeqParamMulti)(byte)seqMultiMode;
                        }
                        else if (split_str[0] == "CM_SYNCOUT")
                        {
                            int seqSyncOut;// シーケンス同期出力信号モード
                            if (!int.TryParse(split_str[1], out seqSyncOut))
                            {
                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                return false;
                            }
                            tmp.seq.syncout = (DataCommon.EnumSeqParamSyncOut)(byte)seqSyncOut;
                        }
                        else if (split_str[0] == "CM_NOISEBW")
                        {
                            int seqNoiseBW;		// シーケンス実行時のノイズ帯域
                            // CM_NOISEBW needs at least three parts: a channel selector at 1 and
                            // the value at 2. Selector "0" sets Ch1, and any other selector sets
                            // Ch2.
                            if (split_str.Length < 3 || !int.TryParse(split_str[2], out seqNoiseBW))
                            {
                                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                                return false;
                            }
                            if (split_str[1] == "0")
                            {
                                tmp.seq.noiseBW_ch1 = (DataCommon.EnumSeqParamNoiseBW)(byte)seqNoiseBW;
                            }
                            else
                            {
                                tmp.seq.noiseBW_ch2 = (DataCommon.EnumSeqParamNoiseBW)(byte)seqNoiseBW;
                            }
                        }
                        else
                        {
                            // Any other key inside [DATA] fails the file, while lines in [MODE]
                            // and [COMMON] are ignored whatever they hold.
                            err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                            return false;
                        }
                    }
                    else if (section == "[COMMON]")			// 共通
                    {
                    }
                    else
                    {
                        // 上記以外のセクションはエラー
                        err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                        // Lines before the first section header end up here too, because section
                        // starts as the empty string.
                        return false;
                    }
                }
            }

            // 整合性チェック
            if (!tmp.CheckValidate(m_frmParent))
            {
                // tmp must pass the same CheckValidate that settings files go through before it
                // can replace the sequence.
                err_reason = CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.FileLoadErr_Format;//ファイルの形式が違います。
                return false;
            }

            // 設定コピー
            lock (this)
            {
                // Parsing and checking run unlocked on the private tmp; only the swap takes the
                // lock, so callers that lock see either the old sequence or the complete new one.
                m_Setting = tmp;
            }
            return true;
        }

        // シーケンス設定初期化
        public void ClearSeqParam()
        {
            lock (this)
            {
                // Resets only the sequence header through its own clear method; the step list is
                // untouched.
                this.m_Setting.seq.clear();
            }
        }

        // ステップデータ初期化
        public void ClearStepData()
        {
            lock (this)
            {
                // Empties the step list. The default step and the copy buffer are kept, and the
                // next AddStepData numbers from 1 again.
                this.m_Setting.datalist.Clear();
            }
        }

        // ステップデータの追加
        public bool AddStepData()
        {
            lock (this)
            {
                // Appends a copy of m_DefaultStepData. It refuses once MAX_STEP_NUM steps exist,
                // which is also where SaveFileMemoryData's padding stops.
                if (m_Setting.datalist.Count >= MAX_STEP_NUM)
                {
                    return false;
                }

                tagStepData inputstep = new tagStepData(m_DefaultStepData);
                // no is one-based here: with three steps the new one gets 4.
                inputstep.no = m_Setting.datalist.Count + 1;
                m_Setting.datalist.Add(inputstep);
            }
            return true;
        }

        // ステップデータの挿入
        public bool InsertStepData(int step)
        {
            lock (this)
            {
                // Refuses a full list and any index outside the list, so adding at the end is done
                // with AddStepData instead.
                if (m_Setting.datalist.Count >= MAX_STEP_NUM)
                {
                    return false;
                }
                if (step < 0 || step >= m_Setting.datalist.Count)
                {
                    return false;
                }
                //挿入により影響を受ける「->行」の処理
                for (int i = 0; i < m_Setting.datalist.Count; i++)
                {
                    // jump_step is the target's index, the step number the grid shows, the
                    // instrument runs and the sequence view reads. Every target at or after the
                    // inserted index moves down by one, so it still points at the same step.
                    if (step <= m_Setting.datalist[i].cmn.jump_step)
                    {
                        m_Setting.datalist[i].cmn.jump_step++;
                    }
                }

                // The retarget loop runs before the insert, so the new step's default jump_step is
                // not shifted. Inserting at 2 turns targets 2 and 3 into 3 and 4, leaves target 1
                // alone, and shifts disabled jumps too.
                tagStepData inputstep = new tagStepData(m_DefaultStepData);
                m_Setting.datalist.Insert(step, inputstep);

                // ステップNo.の再計算
                for (int i = step; i < m_Setting.datalist.Count; i++)
                {
                    // Only steps from the insert point on are renumbered, one-based; earlier steps
                    // keep their numbers.
                    m_Setting.datalist[i].no = i + 1;
                }
            }

            return true;
        }

        // ステップデータの削除
        public bool DeleteStepData(int step)
        {
            lock (this)
            {
                // Deletes a step and repairs jump targets. If any enabled jump points at the step,
                // the user is asked once; answering No returns false before anything changes. The
                // repair then touches every target, enabled or not.
                if (step < 0 || step >= m_Setting.datalist.Count)
                {
                    return false;
                }

                //削除されるステップに「->行」の設定があるか
                bool alert = false;
                for (int i = 0; i < m_Setting.datalist.Count; i++)
                {
                    // alert stops the question from being asked again for a second jump to the
                    // same step.
                    if ((alert == false) && (m_Setting.datalist[i].cmn.jump_step_enable == true) && (step == m_Setting.datalist[i].cmn.jump_step))
                    {
                        // The question is shown on the parent form while the lock is held, so
                        // other locking calls wait for the answer.
                        if (UserMessage.UserMessageBox(m_frmParent, CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.Msg_DeleteJumptoSetting, CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.MsgTitle_DeleteJumptoSetting, EnumBtnType.BTN_YESNO) == DialogResult.No)
                        {
                            return false;
                        }
                        alert = true;
                    }
                }

                //削除により影響を受ける「->行」の処理
                for (int i = 0; i < m_Setting.datalist.Count; i++)
                {
                    // A target equal to the deleted index is cleared and switched off: with step 3
                    // deleted, a target of 3 becomes 0 and disabled.
                    if (step == m_Setting.datalist[i].cmn.jump_step)
                    {
                        m_Setting.datalist[i].cmn.jump_step = 0;
                        m_Setting.datalist[i].cmn.jump_step_enable = false;
                    }
                    // Targets after the deleted step move up by one, so 5 becomes 4. A result of 0
                    // or less is cleared, which happens when step 0 is deleted and a target was 1.
                    if (step < m_Setting.datalist[i].cmn.jump_step)
                    {
                        m_Setting.datalist[i].cmn.jump_step--;
                        if (m_Setting.datalist[i].cmn.jump_step <= 0)
                        {//1行減らした結果が消滅
                            m_Setting.datalist[i].cmn.jump_step = 0;
                            m_Setting.datalist[i].cmn.jump_step_enable = false;
                        }
                    }
                }

                // Removal comes after the retargeting because the loops above compare against
                // indexes of the list as it was.
                m_Setting.datalist.RemoveAt(step);

                // ステップNo.の再計算
                for (int i = step; i < m_Setting.datalist.Count; i++)
                {
                    // Renumbering starts at the removed index; earlier steps keep their one-based
                    // numbers.
                    m_Setting.datalist[i].no = i + 1;
                }
            }
            return true;
        }

        // ステップデータの移動
        public bool MoveUpStepData(int step)
        {
            lock (this)
            {
                // Step 0 has nothing above it, and indexes past the end are refused. Only enabled
                // jumps are retargeted: moving step 4 up turns a jump to 4 into 3 and a jump to 3
                // into 4.
                if ((step < 1) || (step >= m_Setting.datalist.Count))
                {
                    return false;
                }
                //移動により影響を受ける「->行」の処理
                for (int i = 0; i < m_Setting.datalist.Count; i++)
                {
                    if (m_Setting.datalist[i].cmn.jump_step_enable == true)
                    {
                        // A jump to the moved step follows it up one place. A jump to the step
                        // above it follows that step down to the moved step's old index, step.
                        if (step == m_Setting.datalist[i].cmn.jump_step)
                        {
                            m_Setting.datalist[i].cmn.jump_step--;
                        }
                        else if ((step - 1) == m_Setting.datalist[i].cmn.jump_step)
                        {
                            m_Setting.datalist[i].cmn.jump_step = step;
                        }
                    }
                }

                // The swap comes after the retargeting, which compares against indexes from before
                // the move.
                tagStepData w = m_Setting.datalist[step];
                m_Setting.datalist[step] = m_Setting.datalist[step - 1];
                m_Setting.datalist[step - 1] = w;
            }
            return true;
        }

        // ステップデータの移動
        public bool MoveDownStepData(int step)
        {
            lock (this)
            {
                // The last step cannot move down, so step must be at most Count - 2. Moving step 4
                // down turns enabled jumps to 4 into 5 and jumps to 5 into 4.
                if ((step < 0) || (step >= m_Setting.datalist.Count - 1))
                {
                    return false;
                }
                //移動により影響を受ける「->行」の処理
                for (int i = 0; i < m_Setting.datalist.Count; i++)
                {
                    if (m_Setting.datalist[i].cmn.jump_step_enable == true)
                    {
                        // A jump to the moved step follows it down one place. A jump to the step
                        // below it is set to step, the moved step's old index.
                        if (step == m_Setting.datalist[i].cmn.jump_step)
                        {
                            m_Setting.datalist[i].cmn.jump_step++;
                        }
                        else if ((step + 1) == m_Setting.datalist[i].cmn.jump_step)
                        {
                            m_Setting.datalist[i].cmn.jump_step = step;
                        }
                    }
                }

                tagStepData w = m_Setting.datalist[step];
                m_Setting.datalist[step] = m_Setting.datalist[step + 1];
                m_Setting.datalist[step + 1] = w;
            }
            return true;
        }

        // 指定したグリッドのコピー（共通波形）
        public bool GridCmnCopy(int nStartStep, int nEndStep, List<EnumCmnDataID> ParamList)
        {
            // Snapshots steps nStartStep through nEndStep inclusive and remembers which common
            // fields were selected. Only order and sign are checked, so both indexes must already
            // lie inside the list; no lock is taken.
            if ((nStartStep > nEndStep) || (nStartStep < 0) || (nEndStep < 0))
            {
                return false;
            }

            // The previous clipboard is dropped even when this call takes fewer steps.
            m_CopyBuff.Clear();
            m_CopyCmnParamList.Clear();
            for (int i = 0; i < ParamList.Count; i++)
            {
                m_CopyCmnParamList.Add(ParamList[i]);
            }
            // Each step is buffered as a new tagStepData built from the list entry through its
            // copy constructor.
            for (int i = nStartStep; i < nEndStep + 1; i++)
            {
                m_CopyBuff.Add(new tagStepData(m_Setting.datalist[i]));
            }
            return true;
        }

        // 指定したグリッドのコピー（ペア・差動波形）
        public bool GridAreaCopy(int nStartStep, int nEndStep, List<EnumAreaDataID> ParamList, DataCommon.EnumChannelType ch)
        {
            // Area copy works like GridCmnCopy, but for Ch2 each buffered step's area part is
            // overwritten with its areaCh2 values. The buffer then always carries the selected
            // channel in area, which lets GridAreaPaste and GridAreaPasteCH2 paste to either
            // channel from one buffer.
            if ((nStartStep > nEndStep) || (nStartStep < 0) || (nEndStep < 0))
            {
                return false;
            }

            m_CopyBuff.Clear();
            m_CopyAreaParamList.Clear();
            for (int i = 0; i < ParamList.Count; i++)
            {
                m_CopyAreaParamList.Add(ParamList[i]);
            }

            int n = 0;
            for (int i = nStartStep; i < nEndStep + 1; i++)
            {
                m_CopyBuff.Add(new tagStepData(m_Setting.datalist[i]));

                // n counts buffer entries. It advances only on the Ch2 path, where it equals i -
                // nStartStep and indexes the entry just added.
                if (ch == EnumChannelType.ch2)
                {
                    m_CopyBuff[n].area.wave = m_Setting.datalist[i].areaCh2.wave;
                    m_CopyBuff[n].area.arb = m_Setting.datalist[i].areaCh2.arb;
                    m_CopyBuff[n].area.freq = m_Setting.datalist[i].areaCh2.freq;
                    m_CopyBuff[n].area.freq_mode = m_Setting.datalist[i].areaCh2.freq_mode;
                    m_CopyBuff[n].area.amplt = m_Setting.datalist[i].areaCh2.amplt;
                    m_CopyBuff[n].area.amplt_mode = m_Setting.datalist[i].areaCh2.amplt_mode;
                    m_CopyBuff[n].area.offset = m_Setting.datalist[i].areaCh2.offset;
                    m_CopyBuff[n].area.offset_mode = m_Setting.datalist[i].areaCh2.offset_mode;
                    m_CopyBuff[n].area.phase_start = m_Setting.datalist[i].areaCh2.phase_start;
                    m_CopyBuff[n].area.phase_start_mode = m_Setting.datalist[i].areaCh2.phase_start_mode;
                    m_CopyBuff[n].area.symm = m_Setting.datalist[i].areaCh2.symm;
                    m_CopyBuff[n].area.duty = m_Setting.datalist[i].areaCh2.duty;
                    m_CopyBuff[n].area.duty_mode = m_Setting.datalist[i].areaCh2.duty_mode;
                    m_CopyBuff[n].area.amplt_range = m_Setting.datalist[i].areaCh2.amplt_range;
                    m_CopyBuff[n].area.duty_extend = m_Setting.datalist[i].areaCh2.duty_extend;
                    n++;
                }
            }
            return true;
        }

        // 指定したグリッドの貼り付け（共通波形）
        public bool GridCmnPaste(int nStartStep, int nEndStep, List<EnumCmnDataID> ParamList)
        {
            // 範囲チェック
            if ((nStartStep > nEndStep) || (nStartStep < 0) || (nEndStep < 0))
            {
                // Every paste failure shows the same range error on the parent form and returns
                // false before any step changes.
                UserMessage.UserMessageBox(m_frmParent, CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.Msg_DiffCopySrcArea, CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.MsgTitle_DiffCopySrcArea);//「貼り付け先の範囲が間違っています。」//貼り付けエラー
                return false;
            }
            // コピー情報チェック
            if (m_CopyBuff.Count == 0)
            {
                // An empty buffer means nothing has been copied yet.
                UserMessage.UserMessageBox(m_frmParent, CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.Msg_DiffCopySrcArea, CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.MsgTitle_DiffCopySrcArea);//「貼り付け先の範囲が間違っています。」//貼り付けエラー
                return false;
            }
            // コピー先対象項目チェック
            if (ParamList.Count != m_CopyCmnParamList.Count)
            {
                // The selected fields must match the copied ones exactly, in count and order:
                // copying time then Auto_Hold and pasting into Auto_Hold then time is refused.
                UserMessage.UserMessageBox(m_frmParent, CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.Msg_DiffCopySrcArea, CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.MsgTitle_DiffCopySrcArea);//「貼り付け先の範囲が間違っています。」//貼り付けエラー
                return false;
            }
            for (int i = 0; i < ParamList.Count; i++)
            {
                if (ParamList[i] != m_CopyCmnParamList[i])
                {
                    UserMessage.UserMessageBox(m_frmParent, CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.Msg_DiffCopySrcArea, CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.MsgTitle_DiffCopySrcArea);//「貼り付け先の範囲が間違っています。」//貼り付けエラー
                    return false;
                }
            }
            // 個数チェック
            if (nEndStep - nStartStep + 1 != m_CopyBuff.Count)
            {
                // The target range must hold as many steps as the buffer, so copying 3 steps and
                // selecting 2 is refused. The caller keeps the indexes inside the list.
                UserMessage.UserMessageBox(m_frmParent, CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.Msg_DiffCopySrcArea, CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.MsgTitle_DiffCopySrcArea);//「貼り付け先の範囲が間違っています。」//貼り付けエラー
                return false;
            }

            // Buffer entry i goes to step nStartStep + i, and only the listed fields are written,
            // so fields outside the selection keep their values.
            lock (this)
            {
                for (int i = 0; i < (nEndStep - nStartStep + 1); i++)
                {
                    for (int j = 0; j < ParamList.Count; j++)
                    {
                        // 時間
                        if (ParamList[j] == EnumCmnDataID.time)
                        {
                            m_Setting.datalist[nStartStep + i].cmn.time = m_CopyBuff[i].cmn.time;
                        }
                        // Auto_Hold
                        else if (ParamList[j] == EnumCmnDataID.Auto_Hold)
                        {
                            m_Setting.datalist[nStartStep + i].cmn.AutoHold = m_CopyBuff[i].cmn.AutoHold;
                        }
                        // 位相
                        else if (ParamList[j] == EnumCmnDataID.end_phase)
                        {
                            m_Setting.datalist[nStartStep + i].cmn.end_phase = m_CopyBuff[i].cmn.end_phase;
                        }
                        // 位読使用
                        else if (ParamList[j] == EnumCmnDataID.end_phase_enable)
                        {
                            m_Setting.datalist[nStartStep + i].cmn.end_phase_enable = m_CopyBuff[i].cmn.end_phase_enable;
                        }
                        // ｲﾍﾞながｰﾌﾞﾗﾝﾁ先
                        else if (ParamList[j] == EnumCmnDataID.event_branch)
                        {
                            m_Setting.datalist[nStartStep + i].cmn.event_branch = m_CopyBuff[i].cmn.event_branch;
                        }
                        // ｲﾍﾞながｰﾌﾞﾗﾝﾁ先使用
                        else if (ParamList[j] == EnumCmnDataID.event_branch_enable)
                        {
                            m_Setting.datalist[nStartStep + i].cmn.event_branch_enable = m_CopyBuff[i].cmn.event_branch_enable;
                        }
                        // 状態ﾌﾞﾗﾝﾁ
                        else if (ParamList[j] == EnumCmnDataID.state_branch)
                        {
                            m_Setting.datalist[nStartStep + i].cmn.state_branch = m_CopyBuff[i].cmn.state_branch;
                        }
                        // 状態ﾌﾞﾗﾝﾁ使用
                        else if (ParamList[j] == EnumCmnDataID.state_branch_enable)
                        {
                            m_Setting.datalist[nStartStep + i].cmn.state_branch_enable = m_CopyBuff[i].cmn.state_branch_enable;
                        }
                        // ﾙ-ﾌﾟｽﾃｯﾌﾟ
                        else if (ParamList[j] == EnumCmnDataID.jump_step)
                        {
                            m_Setting.datalist[nStartStep + i].cmn.jump_step = m_CopyBuff[i].cmn.jump_step;
                        }
                        // ﾙ-ﾌﾟｽﾃｯﾌﾟ使用
                        else if (ParamList[j] == EnumCmnDataID.jump_step_enable)
                        {
                            m_Setting.datalist[nStartStep + i].cmn.jump_step_enable = m_CopyBuff[i].cmn.jump_step_enable;
                        }
                        // ﾙ-ﾌﾟ回数
                        else if (ParamList[j] == EnumCmnDataID.jump_num)
                        {
                            m_Setting.datalist[nStartStep + i].cmn.jump_num = m_CopyBuff[i].cmn.jump_num;
                        }
                        // ﾙ-ﾌﾟ回数使用
                        else if (ParamList[j] == EnumCmnDataID.jump_num_enable)
                        {
                            m_Setting.datalist[nStartStep + i].cmn.jump_num_enable = m_CopyBuff[i].cmn.jump_num_enable;
                        }
                        // ｽﾃｯﾌﾟﾓ-ﾄﾞ
                        else if (ParamList[j] == EnumCmnDataID.step_mode)
                        {
                            m_Setting.datalist[nStartStep + i].cmn.step_mode = m_CopyBuff[i].cmn.step_mode;
                        }
                        // ｽﾃｯﾌﾟｺ-ﾄﾞ
                        else if (ParamList[j] == EnumCmnDataID.step_code)
                        {
                            m_Setting.datalist[nStartStep + i].cmn.step_code = m_CopyBuff[i].cmn.step_code;
                        }
                    }
                }
            }
            return true;
        }

        // 指定したグリッドの貼り付け（ペア・差動波形）
        public bool GridAreaPaste(int nStartStep, int nEndStep, List<EnumAreaDataID> ParamList)
        {
            // 範囲チェック
            if ((nStartStep > nEndStep) || (nStartStep < 0) || (nEndStep < 0))
            {
                // Same checks as GridCmnPaste, made against the area field list.
                UserMessage.UserMessageBox(m_frmParent, CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.Msg_DiffCopySrcArea, CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.MsgTitle_DiffCopySrcArea);//「貼り付け先の範囲が間違っています。」//貼り付けエラー
                return false;
            }
            // コピー情報チェック
            if (m_CopyBuff.Count == 0)
            {
                UserMessage.UserMessageBox(m_frmParent, CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.Msg_DiffCopySrcArea, CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.MsgTitle_DiffCopySrcArea);//「貼り付け先の範囲が間違っています。」//貼り付けエラー
                return false;
            }
            // コピー先対象項目チェック
            if (ParamList.Count != m_CopyAreaParamList.Count)
            {
                UserMessage.UserMessageBox(m_frmParent, CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.Msg_DiffCopySrcArea, CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.MsgTitle_DiffCopySrcArea);//「貼り付け先の範囲が間違っています。」//貼り付けエラー
                return false;
            }
            for (int i = 0; i < ParamList.Count; i++)
            {
                if (ParamList[i] != m_CopyAreaParamList[i])
                {
                    UserMessage.UserMessageBox(m_frmParent, CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.Msg_DiffCopySrcArea, CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.MsgTitle_DiffCopySrcArea);//「貼り付け先の範囲が間違っています。」//貼り付けエラー
                    return false;
                }
            }
            // 個数チェック
            if (nEndStep - nStartStep + 1 != m_CopyBuff.Count)
            {
                UserMessage.UserMessageBox(m_frmParent, CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.Msg_DiffCopySrcArea, CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.MsgTitle_DiffCopySrcArea);//「貼り付け先の範囲が間違っています。」//貼り付けエラー
                return false;
            }

            lock (this)
            {
                // Writes the buffered area values into Ch1. The buffer's area part already holds
                // whichever channel GridAreaCopy read, so a Ch2 copy pastes across here.
                for (int i = 0; i < (nEndStep - nStartStep + 1); i++)
                {
                    for (int j = 0; j < ParamList.Count; j++)
                    {
                        // 周波数
                        if (ParamList[j] == EnumAreaDataID.freq)
                        {
                            m_Setting.datalist[nStartStep + i].area.freq = m_CopyBuff[i].area.freq;
                        }
                        // 周波数ﾓｰﾄﾞ
                        else if (ParamList[j] == EnumAreaDataID.freq_mode)
                        {
                            m_Setting.datalist[nStartStep + i].area.freq_mode = m_CopyBuff[i].area.freq_mode;
                        }
                        // ARB番号
                        else if (ParamList[j] == EnumAreaDataID.arb)
                        {
                            m_Setting.datalist[nStartStep + i].area.arb = m_CopyBuff[i].area.arb;
                        }
                        // 振幅
                        else if (ParamList[j] == EnumAreaDataID.amplt)
                        {
                            m_Setting.datalist[nStartStep + i].area.amplt = m_CopyBuff[i].area.amplt;
                        }
                        // 振幅ﾓｰﾄﾞ
                        else if (ParamList[j] == EnumAreaDataID.amplt_mode)
                        {
                            m_Setting.datalist[nStartStep + i].area.amplt_mode = m_CopyBuff[i].area.amplt_mode;
                        }
                        // 振幅ﾚﾝｼﾞ
                        else if (ParamList[j] == EnumAreaDataID.amplt_range)
                        {
                            m_Setting.datalist[nStartStep + i].area.amplt_range = m_CopyBuff[i].area.amplt_range;
                        }
                        // DCｵﾌｾｯﾄ
                        else if (ParamList[j] == EnumAreaDataID.offset)
                        {
                            m_Setting.datalist[nStartStep + i].area.offset = m_CopyBuff[i].area.offset;
                        }
                        // DCｵﾌｾｯﾄﾓｰﾄﾞ
                        else if (ParamList[j] == EnumAreaDataID.offset_mode)
                        {
                            m_Setting.datalist[nStartStep + i].area.offset_mode = m_CopyBuff[i].area.offset_mode;
                        }
                        // 位相
                        else if (ParamList[j] == EnumAreaDataID.phase_start)
                        {
                            m_Setting.datalist[nStartStep + i].area.phase_start = m_CopyBuff[i].area.phase_start;
                        }
                        // 位相ﾓｰﾄﾞ
                        else if (ParamList[j] == EnumAreaDataID.phase_start_mode)
                        {
                            m_Setting.datalist[nStartStep + i].area.phase_start_mode = m_CopyBuff[i].area.phase_start_mode;
                        }
                        // 波形ﾓｰﾄﾞ
                        else if (ParamList[j] == EnumAreaDataID.wave)
                        {
                            m_Setting.datalist[nStartStep + i].area.wave = m_CopyBuff[i].area.wave;
                        }
                        // 対称度
                        else if (ParamList[j] == EnumAreaDataID.symm)
                        {
                            m_Setting.datalist[nStartStep + i].area.symm = m_CopyBuff[i].area.symm;
                        }
                        // DUTY
                        else if (ParamList[j] == EnumAreaDataID.duty)
                        {
                            m_Setting.datalist[nStartStep + i].area.duty = m_CopyBuff[i].area.duty;
                        }
                        // DUTYﾓｰﾄﾞ
                        else if (ParamList[j] == EnumAreaDataID.duty_mode)
                        {
                            m_Setting.datalist[nStartStep + i].area.duty_mode = m_CopyBuff[i].area.duty_mode;
                        }
                        // DUTY拡張
                        else if (ParamList[j] == EnumAreaDataID.duty_extend)
                        {
                            m_Setting.datalist[nStartStep + i].area.duty_extend = m_CopyBuff[i].area.duty_extend;
                        }
                    }
                }
            }
            return true;
        }

        // 指定したグリッドの貼り付け（ペア・差動波形）
        public bool GridAreaPasteCH2(int nStartStep, int nEndStep, List<EnumAreaDataID> ParamList)
        {
            // 範囲チェック
            if ((nStartStep > nEndStep) || (nStartStep < 0) || (nEndStep < 0))
            {
                // Same checks as GridAreaPaste. This variant writes the buffered area values into
                // areaCh2, so copying from Ch1 and pasting here copies across channels.
                UserMessage.UserMessageBox(m_frmParent, CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.Msg_DiffCopySrcArea, CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.MsgTitle_DiffCopySrcArea);//「貼り付け先の範囲が間違っています。」//貼り付けエラー
                return false;
            }
            // コピー情報チェック
            if (m_CopyBuff.Count == 0)
            {
                UserMessage.UserMessageBox(m_frmParent, CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.Msg_DiffCopySrcArea, CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.MsgTitle_DiffCopySrcArea);//「貼り付け先の範囲が間違っています。」//貼り付けエラー
                return false;
            }
            // コピー先対象項目チェック
            if (ParamList.Count != m_CopyAreaParamList.Count)
            {
                UserMessage.UserMessageBox(m_frmParent, CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.Msg_DiffCopySrcArea, CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.MsgTitle_DiffCopySrcArea);//「貼り付け先の範囲が間違っています。」//貼り付けエラー
                return false;
            }
            for (int i = 0; i < ParamList.Count; i++)
            {
                if (ParamList[i] != m_CopyAreaParamList[i])
                {
                    UserMessage.UserMessageBox(m_frmParent, CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.Msg_DiffCopySrcArea, CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.MsgTitle_DiffCopySrcArea);//「貼り付け先の範囲が間違っています。」//貼り付けエラー
                    return false;
                }
            }
            // 個数チェック
            if (nEndStep - nStartStep + 1 != m_CopyBuff.Count)
            {
                UserMessage.UserMessageBox(m_frmParent, CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.Msg_DiffCopySrcArea, CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.MsgTitle_DiffCopySrcArea);//「貼り付け先の範囲が間違っています。」//貼り付けエラー
                return false;
            }

            lock (this)
            {

                // Only the fields in ParamList are written into areaCh2; the rest of each target
                // step stays as it was.
                for (int i = 0; i < (nEndStep - nStartStep + 1); i++)
                {
                    for (int j = 0; j < ParamList.Count; j++)
                    {
                        // 周波数
                        if (ParamList[j] == EnumAreaDataID.freq)
                        {
                            m_Setting.datalist[nStartStep + i].areaCh2.freq = m_CopyBuff[i].area.freq;
                        }
                        // 周波数ﾓｰﾄﾞ
                        else if (ParamList[j] == EnumAreaDataID.freq_mode)
                        {
                            m_Setting.datalist[nStartStep + i].areaCh2.freq_mode = m_CopyBuff[i].area.freq_mode;
                        }
                        // ARB番号
                        else if (ParamList[j] == EnumAreaDataID.arb)
                        {
                            m_Setting.datalist[nStartStep + i].areaCh2.arb = m_CopyBuff[i].area.arb;
                        }
                        // 振幅
                        else if (ParamList[j] == EnumAreaDataID.amplt)
                        {
                            m_Setting.datalist[nStartStep + i].areaCh2.amplt = m_CopyBuff[i].area.amplt;
                        }
                        // 振幅ﾓｰﾄﾞ
                        else if (ParamList[j] == EnumAreaDataID.amplt_mode)
                        {
                            m_Setting.datalist[nStartStep + i].areaCh2.amplt_mode = m_CopyBuff[i].area.amplt_mode;
                        }
                        // 振幅ﾚﾝｼﾞ
                        else if (ParamList[j] == EnumAreaDataID.amplt_range)
                        {
                            m_Setting.datalist[nStartStep + i].areaCh2.amplt_range = m_CopyBuff[i].area.amplt_range;
                        }
                        // DCｵﾌｾｯﾄ
                        else if (ParamList[j] == EnumAreaDataID.offset)
                        {
                            m_Setting.datalist[nStartStep + i].areaCh2.offset = m_CopyBuff[i].area.offset;
                        }
                        // DCｵﾌｾｯﾄﾓｰﾄﾞ
                        else if (ParamList[j] == EnumAreaDataID.offset_mode)
                        {
                            m_Setting.datalist[nStartStep + i].areaCh2.offset_mode = m_CopyBuff[i].area.offset_mode;
                        }
                        // 位相
                        else if (ParamList[j] == EnumAreaDataID.phase_start)
                        {
                            m_Setting.datalist[nStartStep + i].areaCh2.phase_start = m_CopyBuff[i].area.phase_start;
                        }
                        // 位相ﾓｰﾄﾞ
                        else if (ParamList[j] == EnumAreaDataID.phase_start_mode)
                        {
                            m_Setting.datalist[nStartStep + i].areaCh2.phase_start_mode = m_CopyBuff[i].area.phase_start_mode;
                        }
                        // 波形ﾓｰﾄﾞ
                        else if (ParamList[j] == EnumAreaDataID.wave)
                        {
                            m_Setting.datalist[nStartStep + i].areaCh2.wave = m_CopyBuff[i].area.wave;
                        }
                        // 対称度
                        else if (ParamList[j] == EnumAreaDataID.symm)
                        {
                            m_Setting.datalist[nStartStep + i].areaCh2.symm = m_CopyBuff[i].area.symm;
                        }
                        // DUTY
                        else if (ParamList[j] == EnumAreaDataID.duty)
                        {
                            m_Setting.datalist[nStartStep + i].areaCh2.duty = m_CopyBuff[i].area.duty;
                        }
                        // DUTYﾓｰﾄﾞ
                        else if (ParamList[j] == EnumAreaDataID.duty_mode)
                        {
                            m_Setting.datalist[nStartStep + i].areaCh2.duty_mode = m_CopyBuff[i].area.duty_mode;
                        }
                        // DUTY拡張
                        else if (ParamList[j] == EnumAreaDataID.duty_extend)
                        {
                            m_Setting.datalist[nStartStep + i].areaCh2.duty_extend = m_CopyBuff[i].area.duty_extend;
                        }
                    }
                }
            }
            return true;
        }

        // 指定したグリッドのクリア（共通波形）
        public bool GridCmnClear(int nStartStep, int nEndStep, List<EnumCmnDataID> ParamList)
        {
            // Resets the selected common fields of the range to m_DefaultStepData. Indexes must
            // lie inside the list.
            if ((nStartStep > nEndStep) || (nStartStep < 0) || (nEndStep < 0))
            {
                return false;
            }

            lock (this)
            {
                for (int i = 0; i < (nEndStep - nStartStep + 1); i++)
                {
                    for (int j = 0; j < ParamList.Count; j++)
                    {
                        // 時間
                        if (ParamList[j] == EnumCmnDataID.time)
                        {
                            m_Setting.datalist[nStartStep + i].cmn.time = m_DefaultStepData.cmn.time;
                        }
                        // Auto_Hold
                        else if (ParamList[j] == EnumCmnDataID.Auto_Hold)
                        {
                            m_Setting.datalist[nStartStep + i].cmn.AutoHold = m_DefaultStepData.cmn.AutoHold;
                        }
                        // 位相
                        else if (ParamList[j] == EnumCmnDataID.end_phase)
                        {
                            // Resetting a value also resets its enable flag, as with end_phase
                            // here and the branch, jump and repeat values below, so clearing
                            // jump_step switches the jump off. Clearing only an enable flag leaves
                            // its value alone.
                            m_Setting.datalist[nStartStep + i].cmn.end_phase = m_DefaultStepData.cmn.end_phase;
                            m_Setting.datalist[nStartStep + i].cmn.end_phase_enable = m_DefaultStepData.cmn.end_phase_enable;
                        }
                        // 位読使用
                        else if (ParamList[j] == EnumCmnDataID.end_phase_enable)
                        {
                            m_Setting.datalist[nStartStep + i].cmn.end_phase_enable = m_DefaultStepData.cmn.end_phase_enable;
                        }
                        // ｲﾍﾞながｰﾌﾞﾗﾝﾁ先
                        else if (ParamList[j] == EnumCmnDataID.event_branch)
                        {
                            m_Setting.datalist[nStartStep + i].cmn.event_branch = m_DefaultStepData.cmn.event_branch;
                            m_Setting.datalist[nStartStep + i].cmn.event_branch_enable = m_DefaultStepData.cmn.event_branch_enable;
                        }
                        // ｲﾍﾞながｰﾌﾞﾗﾝﾁ先使用
                        else if (ParamList[j] == EnumCmnDataID.event_branch_enable)
                        {
                            m_Setting.datalist[nStartStep + i].cmn.event_branch_enable = m_DefaultStepData.cmn.event_branch_enable;
                        }
                        // 状態ﾌﾞﾗﾝﾁ
                        else if (ParamList[j] == EnumCmnDataID.state_branch)
                        {
                            m_Setting.datalist[nStartStep + i].cmn.state_branch = m_DefaultStepData.cmn.state_branch;
                            m_Setting.datalist[nStartStep + i].cmn.state_branch_enable = m_DefaultStepData.cmn.state_branch_enable;
                        }
                        // 状態ﾌﾞﾗﾝﾁ使用
                        else if (ParamList[j] == EnumCmnDataID.state_branch_enable)
                        {
                            m_Setting.datalist[nStartStep + i].cmn.state_branch_enable = m_DefaultStepData.cmn.state_branch_enable;
                        }
                        // ﾙ-ﾌﾟｽﾃｯﾌﾟ
                        else if (ParamList[j] == EnumCmnDataID.jump_step)
                        {
                            m_Setting.datalist[nStartStep + i].cmn.jump_step = m_DefaultStepData.cmn.jump_step;
                            m_Setting.datalist[nStartStep + i].cmn.jump_step_enable = m_DefaultStepData.cmn.jump_step_enable;
                        }
                        // ﾙ-ﾌﾟｽﾃｯﾌﾟ使用
                        else if (ParamList[j] == EnumCmnDataID.jump_step_enable)
                        {
                            m_Setting.datalist[nStartStep + i].cmn.jump_step_enable = m_DefaultStepData.cmn.jump_step_enable;
                        }
                        // ﾙ-ﾌﾟ回数
                        else if (ParamList[j] == EnumCmnDataID.jump_num)
                        {
                            m_Setting.datalist[nStartStep + i].cmn.jump_num = m_DefaultStepData.cmn.jump_num;
                            m_Setting.datalist[nStartStep + i].cmn.jump_num_enable = m_DefaultStepData.cmn.jump_num_enable;
                        }
                        // ﾙ-ﾌﾟ回数使用
                        else if (ParamList[j] == EnumCmnDataID.jump_num_enable)
                        {
                            m_Setting.datalist[nStartStep + i].cmn.jump_num_enable = m_DefaultStepData.cmn.jump_num_enable;
                        }
                        // ｽﾃｯﾌﾟﾓ-ﾄﾞ
                        else if (ParamList[j] == EnumCmnDataID.step_mode)
                        {
                            m_Setting.datalist[nStartStep + i].cmn.step_mode = m_DefaultStepData.cmn.step_mode;
                        }
                        // ｽﾃｯﾌﾟｺ-ﾄﾞ
                        else if (ParamList[j] == EnumCmnDataID.step_code)
                        {
                            m_Setting.datalist[nStartStep + i].cmn.step_code = m_DefaultStepData.cmn.step_code;
                        }
                    }
                }
            }
            return true;
        }

        // 指定したグリッドのクリア（ペア・差動波形）
        public bool GridAreaClear(int nStartStep, int nEndStep, List<EnumAreaDataID> ParamList, DataCommon.EnumChannelType ch)
        {
            // Resets the selected fields of one channel across the range to the default step's
            // values. Indexes must lie inside the list.
            if ((nStartStep > nEndStep) || (nStartStep < 0) || (nEndStep < 0))
            {
                return false;
            }

            lock (this)
            {
                // setstep_err stops further wave resets after the first one SetStepAreaData
                // refuses. The other fields are still reset, and the method returns true either
                // way.
                bool setstep_err = false;
                // Only the chosen channel's fields are reset.
                if (ch == EnumChannelType.Ch1)
                for (int i = 0; i < (nEndStep - nStartStep + 1); i++)
                {
                    for (int j = 0; j < ParamList.Count; j++)
                    {
                        // 周波数
                        if (ParamList[j] == EnumAreaDataID.freq)
                        {
                            m_Setting.datalist[nStartStep + i].area.freq = m_DefaultStepData.area.freq;
                        }
                        // 周波数ﾓｰﾄﾞ
                        else if (ParamList[j] == EnumAreaDataID.freq_mode)
                        {
                            m_Setting.datalist[nStartStep + i].area.freq_mode = m_DefaultStepData.area.freq_mode;
                        }
                        // ARB番号
                        else if (ParamList[j] == EnumAreaDataID.arb)
                        {
                            m_Setting.datalist[nStartStep + i].area.arb = m_DefaultStepData.area.arb;
                        }
                        // 振幅
                        else if (ParamList[j] == EnumAreaDataID.amplt)
                        {
                            m_Setting.datalist[nStartStep + i].area.amplt = m_DefaultStepData.area.amplt;
                        }
                        // 振幅ﾓｰﾄﾞ
                        else if (ParamList[j] == EnumAreaDataID.amplt_mode)
                        {
                            m_Setting.datalist[nStartStep + i].area.amplt_mode = m_DefaultStepData.area.amplt_mode;
                        }
                        // 振幅ﾚﾝｼﾞ
                        else if (ParamList[j] == EnumAreaDataID.amplt_range)
                        {
                            m_Setting.datalist[nStartStep + i].area.amplt_range = m_DefaultStepData.area.amplt_range;
                        }
                        // DCｵﾌｾｯﾄ
                        else if (ParamList[j] == EnumAreaDataID.offset)
                        {
                            m_Setting.datalist[nStartStep + i].area.offset = m_DefaultStepData.area.offset;
                        }
                        // DCｵﾌｾｯﾄﾓｰﾄﾞ
                        else if (ParamList[j] == EnumAreaDataID.offset_mode)
                        {
                            m_Setting.datalist[nStartStep + i].area.offset_mode = m_DefaultStepData.area.offset_mode;
                        }
                        // 位相
                        else if (ParamList[j] == EnumAreaDataID.phase_start)
                        {
                            m_Setting.datalist[nStartStep + i].area.phase_start = m_DefaultStepData.area.phase_start;
                        }
                        // 位相ﾓｰﾄﾞ
                        else if (ParamList[j] == EnumAreaDataID.phase_start_mode)
                        {
                            m_Setting.datalist[nStartStep + i].area.phase_start_mode = m_DefaultStepData.area.phase_start_mode;
                        }
                        // 波形ﾓｰﾄﾞ
                        else if (ParamList[j] == EnumAreaDataID.wave)
                        {
                            if (!setstep_err)
                            {
                                // The default wave goes through SetStepAreaData as its byte value
                                // in text, so it is range-checked like user input; inport and
                                // disperr are false, so no message appears.
                                setstep_err = !SetStepAreaData(nStartStep + i, EnumAreaDataID.wave, false, ((byte)m_DefaultStepData.area.wave).ToString(), false, ch, ref m_Setting);
                            }
                        }
                        // 対称度
                        else if (ParamList[j] == EnumAreaDataID.symm)
                        {
                            m_Setting.datalist[nStartStep + i].area.symm = m_DefaultStepData.area.symm;
                        }
                        // DUTY
                        else if (ParamList[j] == EnumAreaDataID.duty)
                        {
                            m_Setting.datalist[nStartStep + i].area.duty = m_DefaultStepData.area.duty;
                        }
                        // DUTYﾓｰﾄﾞ
                        else if (ParamList[j] == EnumAreaDataID.duty_mode)
                        {
                            m_Setting.datalist[nStartStep + i].area.duty_mode = m_DefaultStepData.area.duty_mode;
                        }
                        // DUTY拡張
                        else if (ParamList[j] == EnumAreaDataID.duty_extend)
                        {
                            m_Setting.datalist[nStartStep + i].area.duty_extend = m_DefaultStepData.area.duty_extend;
                        }
                    }
                }
                // Each if guards only the for loop after it. A channel other than Ch1 or ch2
                // changes nothing and still returns true.
                if (ch == EnumChannelType.ch2)
                for (int i = 0; i < (nEndStep - nStartStep + 1); i++)
                {
                    for (int j = 0; j < ParamList.Count; j++)
                    {
                        // 周波数
                        if (ParamList[j] == EnumAreaDataID.freq)
                        {
                            m_Setting.datalist[nStartStep + i].areaCh2.freq = m_DefaultStepData.areaCh2.freq;
                        }
                        // 周波数ﾓｰﾄﾞ
                        else if (ParamList[j] == EnumAreaDataID.freq_mode)
                        {
                            m_Setting.datalist[nStartStep + i].areaCh2.freq_mode = m_DefaultStepData.areaCh2.freq_mode;
                        }
                        // ARB番号
                        else if (ParamList[j] == EnumAreaDataID.arb)
                        {
                            m_Setting.datalist[nStartStep + i].areaCh2.arb = m_DefaultStepData.areaCh2.arb;
                        }
                        // 振幅
                        else if (ParamList[j] == EnumAreaDataID.amplt)
                        {
                            m_Setting.datalist[nStartStep + i].areaCh2.amplt = m_DefaultStepData.areaCh2.amplt;
                        }
                        // 振幅ﾓｰﾄﾞ
                        else if (ParamList[j] == EnumAreaDataID.amplt_mode)
                        {
                            m_Setting.datalist[nStartStep + i].areaCh2.amplt_mode = m_DefaultStepData.areaCh2.amplt_mode;
                        }
                        // 振幅ﾚﾝｼﾞ
                        else if (ParamList[j] == EnumAreaDataID.amplt_range)
                        {
                            m_Setting.datalist[nStartStep + i].areaCh2.amplt_range = m_DefaultStepData.areaCh2.amplt_range;
                        }
                        // DCｵﾌｾｯﾄ
                        else if (ParamList[j] == EnumAreaDataID.offset)
                        {
                            m_Setting.datalist[nStartStep + i].areaCh2.offset = m_DefaultStepData.areaCh2.offset;
                        }
                        // DCｵﾌｾｯﾄﾓｰﾄﾞ
                        else if (ParamList[j] == EnumAreaDataID.offset_mode)
                        {
                            m_Setting.datalist[nStartStep + i].areaCh2.offset_mode = m_DefaultStepData.areaCh2.offset_mode;
                        }
                        // 位相
                        else if (ParamList[j] == EnumAreaDataID.phase_start)
                        {
                            m_Setting.datalist[nStartStep + i].areaCh2.phase_start = m_DefaultStepData.areaCh2.phase_start;
                        }
                        // 位相ﾓｰﾄﾞ
                        else if (ParamList[j] == EnumAreaDataID.phase_start_mode)
                        {
                            m_Setting.datalist[nStartStep + i].areaCh2.phase_start_mode = m_DefaultStepData.areaCh2.phase_start_mode;
                        }
                        // 波形ﾓｰﾄﾞ
                        else if (ParamList[j] == EnumAreaDataID.wave)
                        {
                            if (!setstep_err)
                            {
                                setstep_err = !SetStepAreaData(nStartStep + i, EnumAreaDataID.wave, false, ((byte)m_DefaultStepData.areaCh2.wave).ToString(), false, ch, ref m_Setting);
                            }
                        }
                        // 対称度
                        else if (ParamList[j] == EnumAreaDataID.symm)
                        {
                            m_Setting.datalist[nStartStep + i].areaCh2.symm = m_DefaultStepData.areaCh2.symm;
                        }
                        // DUTY
                        else if (ParamList[j] == EnumAreaDataID.duty)
                        {
                            m_Setting.datalist[nStartStep + i].areaCh2.duty = m_DefaultStepData.areaCh2.duty;
                        }
                        // DUTYﾓｰﾄﾞ
                        else if (ParamList[j] == EnumAreaDataID.duty_mode)
                        {
                            m_Setting.datalist[nStartStep + i].areaCh2.duty_mode = m_DefaultStepData.areaCh2.duty_mode;
                        }
                        // DUTY拡張
                        else if (ParamList[j] == EnumAreaDataID.duty_extend)
                        {
                            m_Setting.datalist[nStartStep + i].areaCh2.duty_extend = m_DefaultStepData.areaCh2.duty_extend;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns early when the model already matches; otherwise stores the model directly and
        /// again through the locked Model setter.
        /// </summary>
        public void ChangeModelDataType(DataCommon.EnumModel mt)
        {
            if (m_Setting.model == mt)
            {
                return;
            }
            m_Setting.model = mt;

            Model = mt;
        }

        /// <summary>
        /// The model lives in m_Setting, so loading or importing a setting replaces it with the
        /// model stamped on that setting.
        /// </summary>
        public DataCommon.EnumModel Model
        {
            get
            {
                lock (this)
                {
                    return m_Setting.model;
                }
            }
            set
            {
                lock (this)
                {
                    m_Setting.model = value;
                }
            }
        }
        /// <summary>
        /// Wave of the first step for Ch1. An empty list reports Sin, so callers always get a
        /// value.
        /// </summary>
        public DataCommon.EnumWaveType Wave
        {
            get
            {
                lock (this)
                {
                    if (m_Setting.datalist.Count == 0)
                    {
                        return DataCommon.EnumWaveType.Sin;
                    }
                    return m_Setting.datalist[0].area.wave;
                }
            }
        }
        public DataCommon.EnumWaveType WaveCH2
        {
            get
            {
                lock (this)
                {
                    if (m_Setting.datalist.Count == 0)
                    {
                        return DataCommon.EnumWaveType.Sin;
                    }
                    return m_Setting.datalist[0].areaCh2.wave;
                }
            }
        }

        /// <summary>
        /// An empty list makes this do nothing; otherwise step must be a valid index, because it is
        /// used without a bound check.
        /// </summary>
        public void SetWave(DataCommon.EnumWaveType wave, int step)
        {
            lock (this)
            {
                if (m_Setting.datalist.Count == 0)
                {
                    return;
                }
                m_Setting.datalist[step].area.wave = wave;
            }
        }

        public void SetWaveCH2(DataCommon.EnumWaveType wave, int step)
        {
            lock (this)
            {
                if (m_Setting.datalist.Count == 0)
                {
                    return;
                }
                m_Setting.datalist[step].areaCh2.wave = wave;
            }
        }

        /// <summary>
        /// Returns false with Sin when the list is empty. A non-empty list reads step without a
        /// bound check, so the caller keeps it in range.
        /// </summary>
        public bool GetWave(int step, out DataCommon.EnumWaveType wave)
        {
            lock (this)
            {
                if (m_Setting.datalist.Count == 0)
                {
                    wave = DataCommon.EnumWaveType.Sin;
                    return false;
                }
                wave = m_Setting.datalist[step].area.wave;
                return true;
            }
        }

        public bool GetWaveCH2(int step, out DataCommon.EnumWaveType wave)
        {
            lock (this)
            {
                if (m_Setting.datalist.Count == 0)
                {
                    wave = DataCommon.EnumWaveType.Sin;
                    return false;
                }
                wave = m_Setting.datalist[step].areaCh2.wave;
                return true;
            }
        }

        /// <summary>
        /// -1 when the list is null, otherwise the step count.
        /// </summary>
        public int StepDataCount
        {
            get
            {
                lock (this)
                {
                    if (m_Setting.datalist == null)
                    {
                        return -1;
                    }
                    return m_Setting.datalist.Count;
                }
            }
        }

        // ステップに@末データが含まれているか
        public bool CheckStepTerminal()
        {
            // True when any step is a Stop step; an empty list returns false.
            lock (this)
            {
                if ((m_Setting.datalist.Count - 1) < 0)
                {
                    return false;
                }

                for (int i = 0; i < m_Setting.datalist.Count; i++)
                {
                    if (m_Setting.datalist[i].cmn.step_mode == EnumSeqStepMode.Stop)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        // 最終ステップが@末データか
        public bool CheckLastStepTerminal()
        {
            // True only for a non-empty list whose last step is a Stop step.
            lock (this)
            {
                int lastStep = m_Setting.datalist.Count - 1;
                if ((lastStep < 0) || (m_Setting.datalist[lastStep].cmn.step_mode != EnumSeqStepMode.Stop))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Formats one common field of a step as display text with the digit count the table gives
        /// for that field. Errors come back as text instead of exceptions: *step_err for a bad
        /// index and *id_err for an unknown id. Booleans become 1 or 0, and enums their numeric
        /// value.
        /// </summary>
        public void GetStepCommonData(int step, EnumCmnDataID id, out string get)
        {
            lock (this)
            {
                get = "";

                // インデックス正当性の確認
                if (step < 0 || step >= m_Setting.datalist.Count)
                {
                    get = "*step_err";
                    return;
                }

                // 内容の取得
                int did = -1;
                if (id == EnumCmnDataID.time)
                {
                    did = m_Setting.datalist[step].cmn.time;
                }
                else if (id == EnumCmnDataID.Auto_Hold)
                {
                    did = (int)m_Setting.datalist[step].cmn.AutoHold;
                }
                else if (id == EnumCmnDataID.end_phase)
                {
                    did = m_Setting.datalist[step].cmn.end_phase;
                }
                else if (id == EnumCmnDataID.end_phase_enable)
                {
                    did = m_Setting.datalist[step].cmn.end_phase_enable ? 1 : 0;
                }
                else if (id == EnumCmnDataID.event_branch)
                {
                    did = m_Setting.datalist[step].cmn.event_branch;
                }
                else if (id == EnumCmnDataID.event_branch_enable)
                {
                    did = m_Setting.datalist[step].cmn.event_branch_enable ? 1 : 0;
                }
                else if (id == EnumCmnDataID.state_branch)
                {
                    did = m_Setting.datalist[step].cmn.state_branch;
                }
                else if (id == EnumCmnDataID.state_branch_enable)
                {
                    did = m_Setting.datalist[step].cmn.state_branch_enable ? 1 : 0;
                }
                else if (id == EnumCmnDataID.jump_step)
                {
                    did = m_Setting.datalist[step].cmn.jump_step;
                }
                else if (id == EnumCmnDataID.jump_step_enable)
                {
                    did = m_Setting.datalist[step].cmn.jump_step_enable ? 1 : 0;
                }
                else if (id == EnumCmnDataID.jump_num)
                {
                    did = m_Setting.datalist[step].cmn.jump_num;
                }
                else if (id == EnumCmnDataID.jump_num_enable)
                {
                    did = m_Setting.datalist[step].cmn.jump_num_enable ? 1 : 0;
                }
                else if (id == EnumCmnDataID.step_mode)
                {
                    did = (int)m_Setting.datalist[step].cmn.step_mode;
                }
                else if (id == EnumCmnDataID.step_code)
                {
                    did = (int)m_Setting.datalist[step].cmn.step_code;
                }
                else
                {
                    get = "*id_err";
                    return;
                }

                // 表示形式に変換
                Tool.DataToString(out get, did, (int)m_Table.cmn_rng[(int)id].digits);
            }
        }

        // パラメータ設定（共通波形）
        public bool SetStepCommonData(int step, EnumCmnDataID id, string set)
        {
            // Public entry for grid edits: it locks, writes into m_Setting, and lets
            // DataRangeChecker and the jump check show messages on the parent form.
            bool ret = false;
            lock (this)
            {
                ret = this.SetStepCommonData(step, id, set, true, ref m_Setting);
            }
            return ret;
        }

        // パラメータ設定（共通波形）
        protected bool SetStepCommonData(int step, EnumCmnDataID id, string set, bool disperr, ref tagDataSetting setting)
        {
            // インデックス正当性の確認
            if (step < 0 || step >= setting.datalist.Count)
            {
                // Parses set against the table range for id and stores the result in setting,
                // which is m_Setting for grid edits and the import's tmp for files. A bad index, a
                // failed range check or an id with no branch returns false, and nothing is stored.
                return false;
            }

            // 範囲のチェック
            int did = 0;
            // The range is looked up by the id's numeric value, so the order of EnumCmnDataID must
            // match the order of cmn_rng in the table.
            DataCommon.tagDataRange rng = m_Table.cmn_rng[(int)id];
            if (!DataRangeChecker.Check(
                    disperr ? m_frmParent : null,
                    set, ref rng, out did))
            {
                return false;
            }

            // ｽﾃｯﾌﾟ数を超えていないか
            if ((id == EnumCmnDataID.jump_step) || (id == EnumCmnDataID.event_branch) || (id == EnumCmnDataID.state_branch))
            {
                // Jump, event and state branch targets must name an existing step, counted in
                // m_Setting even when another setting is being filled. With five steps the largest
                // accepted target is 4. The check runs only when disperr is true.
                if (disperr && did > m_Setting.datalist.Count - 1)
                {
                    UserMessage.UserMessageBox(m_frmParent, CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.Msg_OverJumptoSetting, CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res.MsgTitle_OverJumptoSetting);//「存在しないステップへのジャンプ指定が行われています。」//入力エラー
                    return false;
                }
            }

            // 項目毎分岐
            if (id == EnumCmnDataID.time)
            {
                setting.datalist[step].cmn.time = did;
            }
            else if (id == EnumCmnDataID.Auto_Hold)
            {
                setting.datalist[step].cmn.AutoHold = (DataCommon.EnumSeqOffOn)(byte)did;
            }
            else if (id == EnumCmnDataID.end_phase)
            {
                setting.datalist[step].cmn.end_phase = did;
            }
            else if (id == EnumCmnDataID.end_phase_enable)
            {
                // Enable flags store any nonzero parsed value as true.
                setting.datalist[step].cmn.end_phase_enable = (did == 0) ? false : true;
            }
            else if (id == EnumCmnDataID.event_branch)
            {
                setting.datalist[step].cmn.event_branch = did;
            }
            else if (id == EnumCmnDataID.event_branch_enable)
            {
                setting.datalist[step].cmn.event_branch_enable = (did == 0) ? false : true;
            }
            else if (id == EnumCmnDataID.state_branch)
            {
                setting.datalist[step].cmn.state_branch = did;
            }
            else if (id == EnumCmnDataID.state_branch_enable)
            {
                setting.datalist[step].cmn.state_branch_enable = (did == 0) ? false : true;
            }
            else if (id == EnumCmnDataID.jump_step)
            {
                setting.datalist[step].cmn.jump_step = did;
            }
            else if (id == EnumCmnDataID.jump_step_enable)
            {
                setting.datalist[step].cmn.jump_step_enable = (did == 0) ? false : true;
            }
            else if (id == EnumCmnDataID.jump_num)
            {
                setting.datalist[step].cmn.jump_num = did;
            }
            else if (id == EnumCmnDataID.jump_num_enable)
            {
                setting.datalist[step].cmn.jump_num_enable = (did == 0) ? false : true;
            }
            else if (id == EnumCmnDataID.step_mode)
            {
                setting.datalist[step].cmn.step_mode = (DataCommon.EnumSeqStepMode)(byte)did;
            }
            else if (id == EnumCmnDataID.step_code)
            {
                setting.datalist[step].cmn.step_code = (DataCommon.EnumSeqStepCode)(byte)did;
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Formats one Ch1 field as display text. Errors come back as *step_phase_err for a bad
        /// index or *id_err for an unknown id.
        /// </summary>
        public void GetStepAreaData(int step, EnumAreaDataID id, out string get)
        {
            lock (this)
            {
                get = "";

                // インデックス正当性の確認
                if (step < 0 || step >= m_Setting.datalist.Count)
                {
                    get = "*step_phase_err";
                    return;
                }

                // 内容の取得
                int did = -1;
                // Frequency goes through a long of its own because its scaled value passes the int
                // range; every other field uses did.
                long did64 = -1;
                if (id == EnumAreaDataID.freq)
                {
                    did64 = m_Setting.datalist[step].area.freq;
                }
                else if (id == EnumAreaDataID.freq_mode)
                {
                    did = (int)m_Setting.datalist[step].area.freq_mode;
                }
                else if (id == EnumAreaDataID.wave)
                {
                    did = (int)m_Setting.datalist[step].area.wave;
                }
                else if (id == EnumAreaDataID.arb)
                {
                    did = m_Setting.datalist[step].area.arb;
                }
                else if (id == EnumAreaDataID.amplt)
                {
                    did = m_Setting.datalist[step].area.amplt;
                    switch (m_Setting.datalist[step].area.amplt_range)
                    {
                        case EnumSepAmpltRangeMode.Norm1:	// 1/2
                        case EnumSepAmpltRangeMode.Norm2:	// 1/2
                        case EnumSepAmpltRangeMode.Inv1:	// 1/2
                        case EnumSepAmpltRangeMode.Inv2:	// 1/2
                            // In the Norm1, Norm2, Inv1 and Inv2 ranges amplitude is shown at half
                            // its stored value, matching the doubling in the SetStepAreaData
                            // overload that takes a wave type. Integer division drops the
                            // remainder, so 20001 shows as 10000.
                            did /= 2;
                            break;
                    }
                }
                else if (id == EnumAreaDataID.amplt_mode)
                {
                    did = (int)m_Setting.datalist[step].area.amplt_mode;
                }
                else if (id == EnumAreaDataID.amplt_range)
                {
                    did = (int)m_Setting.datalist[step].area.amplt_range;
                }
                else if (id == EnumAreaDataID.offset)
                {
                    did = m_Setting.datalist[step].area.offset;
                }
                else if (id == EnumAreaDataID.offset_mode)
                {
                    did = (int)m_Setting.datalist[step].area.offset_mode;
                }
                else if (id == EnumAreaDataID.phase_start)
                {
                    did = m_Setting.datalist[step].area.phase_start;
                }
                else if (id == EnumAreaDataID.phase_start_mode)
                {
                    did = (int)m_Setting.datalist[step].area.phase_start_mode;
                }
                else if (id == EnumAreaDataID.symm)
                {
                    did = m_Setting.datalist[step].area.symm;
                }
                else if (id == EnumAreaDataID.duty)
                {
                    did = m_Setting.datalist[step].area.duty;
                }
                else if (id == EnumAreaDataID.duty_mode)
                {
                    did = (int)m_Setting.datalist[step].area.duty_mode;
                }
                else if (id == EnumAreaDataID.duty_extend)
                {
                    did = (int)m_Setting.datalist[step].area.duty_extend;
                }
                else
                {
                    get = "*id_err";
                    return;
                }

                // 表示形式に変換
                if (id == EnumAreaDataID.freq)
                {
                    Tool.DataToString(out get, did64, (int)m_Table.area_rng[(int)id].digits);
                }
                else
                {
                    Tool.DataToString(out get, did, (int)m_Table.area_rng[(int)id].digits);
                }
            }
        }

        /// <summary>
        /// Same as GetStepAreaData but for areaCh2; the halving rule and error strings are the
        /// same.
        /// </summary>
        public void GetStepAreaDataCH2(int step, EnumAreaDataID id, out string get)
        {
            lock (this)
            {
                get = "";

                // インデックス正当性の確認
                if (step < 0 || step >= m_Setting.datalist.Count)
                {
                    get = "*step_phase_err";
                    return;
                }

                // 内容の取得
                int did = -1;
                long did64 = -1;
                if (id == EnumAreaDataID.freq)
                {
                    did64 = m_Setting.datalist[step].areaCh2.freq;
                }
                else if (id == EnumAreaDataID.freq_mode)
                {
                    did = (int)m_Setting.datalist[step].areaCh2.freq_mode;
                }
                else if (id == EnumAreaDataID.wave)
                {
                    did = (int)m_Setting.datalist[step].areaCh2.wave;
                }
                else if (id == EnumAreaDataID.arb)
                {
                    did = m_Setting.datalist[step].areaCh2.arb;
                }
                else if (id == EnumAreaDataID.amplt)
                {
                    did = m_Setting.datalist[step].areaCh2.amplt;
                    switch (m_Setting.datalist[step].areaCh2.amplt_range)
                    {
                        case EnumSepAmpltRangeMode.Norm1:	// 1/2
                        case EnumSepAmpltRangeMode.Norm2:	// 1/2
                        case EnumSepAmpltRangeMode.Inv1:	// 1/2
                        case EnumSepAmpltRangeMode.Inv2:	// 1/2
                            did /= 2;
                            break;
                    }
                }
                else if (id == EnumAreaDataID.amplt_mode)
                {
                    did = (int)m_Setting.datalist[step].areaCh2.amplt_mode;
                }
                else if (id == EnumAreaDataID.amplt_range)
                {
                    did = (int)m_Setting.datalist[step].areaCh2.amplt_range;
                }
                else if (id == EnumAreaDataID.offset)
                {
                    did = m_Setting.datalist[step].areaCh2.offset;
                }
                else if (id == EnumAreaDataID.offset_mode)
                {
                    did = (int)m_Setting.datalist[step].areaCh2.offset_mode;
                }
                else if (id == EnumAreaDataID.phase_start)
                {
                    did = m_Setting.datalist[step].areaCh2.phase_start;
                }
                else if (id == EnumAreaDataID.phase_start_mode)
                {
                    did = (int)m_Setting.datalist[step].areaCh2.phase_start_mode;
                }
                else if (id == EnumAreaDataID.symm)
                {
                    did = m_Setting.datalist[step].areaCh2.symm;
                }
                else if (id == EnumAreaDataID.duty)
                {
                    did = m_Setting.datalist[step].areaCh2.duty;
                }
                else if (id == EnumAreaDataID.duty_mode)
                {
                    did = (int)m_Setting.datalist[step].areaCh2.duty_mode;
                }
                else if (id == EnumAreaDataID.duty_extend)
                {
                    did = (int)m_Setting.datalist[step].areaCh2.duty_extend;
                }
                else
                {
                    get = "*id_err";
                    return;
                }

                // 表示形式に変換
                if (id == EnumAreaDataID.freq)
                {
                    Tool.DataToString(out get, did64, (int)m_Table.area_rng[(int)id].digits);
                }
                else
                {
                    Tool.DataToString(out get, did, (int)m_Table.area_rng[(int)id].digits);
                }
            }
        }

        // パラメータ設定（ペア・差動波形）
        public bool SetStepAreaData(int step, EnumAreaDataID id, string set, DataCommon.EnumChannelType ch)
        {
            // Grid entry for one channel field. It uses the overload that checks against the
            // step's current wave, with messages on and inport false.
            bool ret = false;
            lock (this)
            {
                ret = this.SetStepAreaData(step, id, false, set, true, ch, ref m_Setting);
            }
            return ret;
        }

        // 周波数チェック（波形種類変更時用）
        public bool CheckFreqAreaData(int step, DataCommon.EnumWaveType type, DataCommon.EnumChannelType ch)
        {
            // Checks whether a channel's stored frequency still fits the limit of a wave type the
            // user is switching to. Sin and Squ allow 20000000, Ramp 10000000 and ARB 15000000,
            // each scaled by 100000000 like the stored value; other types have no limit and return
            // true. No lock is taken, and step must be a valid index.
            string w = "";
            long did = 0;
            long tmp = 0;
            long oldfreq = 0;

            System.Windows.Forms.Form f = m_frmParent;

            // Index 2 is the frequency entry, the same one InitTableData takes the default
            // frequency from.
            DataCommon.tagDataRange rng = m_Table.area_rng[2];

            switch (type)
            {
                case EnumWaveType.Sin:
                    rng.maxlong = 20000000 * (long)100000000;
                    tmp = 20000000 * (long)100000000;
                    break;
                case EnumWaveType.Squ:
                    rng.maxlong = 20000000 * (long)100000000;
                    tmp = 20000000 * (long)100000000;
                    break;
                case EnumWaveType.Ramp:
                    rng.maxlong = 10000000 * (long)100000000;
                    tmp = 10000000 * (long)100000000;
                    break;
                case EnumWaveType.ARB:
                    rng.maxlong = 15000000 * (long)100000000;
                    tmp = 15000000 * (long)100000000;
                    break;
                default:
                    return true;
            }
            switch (ch)
            {
                case EnumChannelType.Ch1:
                    oldfreq = m_Setting.datalist[step].area.freq;
                    // The stored value is turned into text and parsed again, so the same CheckLong
                    // that judges user input decides here, showing its message on the parent form
                    // when it fails.
                    Utility.Tool.DataToString(out w, oldfreq, (int)rng.digits);
                    if (!DataRangeChecker.CheckLong(f, w, ref rng, out did))
                    {
                        // An out-of-range frequency is clamped to the limit before false is
                        // returned: a stored 1500000000000000 with Ramp chosen passes
                        // 1000000000000000, so the step is set to the Ramp limit.
                        m_Setting.datalist[step].area.freq = tmp;
                        return false;
                    }
                    break;
                case EnumChannelType.ch2:
                    oldfreq = m_Setting.datalist[step].areaCh2.freq;
                    Utility.Tool.DataToString(out w, oldfreq, (int)rng.digits);
                    if (!DataRangeChecker.CheckLong(f, w, ref rng, out did))
                    {
                        m_Setting.datalist[step].areaCh2.freq = tmp;
                        return false;
                    }
                    break;
                default:
                    // An unknown channel returns false without touching any step.
                    return false;
            }
            return true;
        }

        // パラメータ設定（ペア・差動波形）
        protected bool SetStepAreaData(int step, EnumAreaDataID id, bool inport, string set, bool disperr, DataCommon.EnumChannelType ch, ref tagDataSetting setting)
        {
            // インデックス正当性の確認
            if (step < 0 || step >= setting.datalist.Count)
            {
                // Range-checks set for one field of one channel and stores the result in setting.
                // Frequency gets an upper limit from the step's current wave, duty uses 0 to
                // 1000000 when extension is on, and every other field uses the table range as it
                // is. Without disperr the checker gets no form, so failures are silent.
                return false;
            }

            // 範囲のチェック
            int did = 0;
            long did64 = 0;

            DataCommon.tagDataRange rng;
            System.Windows.Forms.Form f = !disperr ? null : m_frmParent;

            switch (ch)
            {
                case EnumChannelType.Ch1:
                    rng = m_Table.area_rng[(int)id];
                    if (id == EnumAreaDataID.freq)
                    {
                        // Limits in the same scale as the stored value, 100000000 per unit:
                        // 20000000 for Sin and Squ, 10000000 for Ramp and 15000000 for ARB. Other
                        // waves keep the table's maxlong.
                        switch (setting.datalist[step].area.wave)
                        {
                            case EnumWaveType.Sin:
                                rng.maxlong = 20000000 * (long)100000000;
                                break;
                            case EnumWaveType.Squ:
                                rng.maxlong = 20000000 * (long)100000000;
                                break;
                            case EnumWaveType.Ramp:
                                rng.maxlong = 10000000 * (long)100000000;
                                break;
                            case EnumWaveType.ARB:
                                rng.maxlong = 15000000 * (long)100000000;
                                break;
                        }
                        // For Noise and DC the text is not parsed at all; did64 keeps its 0 and
                        // the stored frequency becomes 0.
                        if (setting.datalist[step].area.wave != EnumWaveType.Noise && setting.datalist[step].area.wave != EnumWaveType.DC)
                            if (!DataRangeChecker.CheckLong(f, set, ref rng, out did64))
                            {
                                return false;
                            }
                    }
                    else if (id == EnumAreaDataID.duty)
                    {
                        // Duty拡張がONだったら範囲を拡張する
                        if (setting.datalist[step].area.duty_extend == EnumSeqOffOn.On)
                        {
                            // With extension on, duty may span 0 to 1000000, whose two end values
                            // the duty_extend branch below pulls inward when extension is turned
                            // off.
                            rng.min = 0;
                            rng.max = 1000000;
                        }
                        // 範囲のチェック
                        if (!DataRangeChecker.Check(f, set, ref rng, out did))
                        {
                            return false;
                        }
                    }
                    else if (id == EnumAreaDataID.amplt)
                    {
                        if (inport == false)
                        {
                            // Both inport paths check amplitude against the table maximum as
                            // given; the range mode does not scale it in this overload.
                            rng.max = m_Table.area_rng[(int)EnumAreaDataID.amplt].max;
                            if (!DataRangeChecker.Check(f, set, ref rng, out did))
                            {
                                return false;
                            }
                        }
                        else
                        {
                            rng.max = m_Table.area_rng[(int)EnumAreaDataID.amplt].max;
                            if (!DataRangeChecker.Check(f, set, ref rng, out did))
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        // 範囲のチェック
                        if (!DataRangeChecker.Check(f, set, ref rng, out did))
                        {
                            return false;
                        }
                    }

                    // 項目毎分岐
                    if (id == EnumAreaDataID.freq)
                    {
                        setting.datalist[step].area.freq = did64;
                    }
                    else if (id == EnumAreaDataID.freq_mode)
                    {
                        setting.datalist[step].area.freq_mode = (DataCommon.EnumSeqCtrlMode)(byte)did;
                    }
                    else if (id == EnumAreaDataID.arb)
                    {
                        setting.datalist[step].area.arb = did;
                    }
                    else if (id == EnumAreaDataID.amplt)
                    {
                        setting.datalist[step].area.amplt = did;
                    }
                    else if (id == EnumAreaDataID.amplt_mode)
                    {
                        setting.datalist[step].area.amplt_mode = (DataCommon.EnumSeqCtrlMode)(byte)did;
                    }
                    else if (id == EnumAreaDataID.amplt_range)
                    {
                        setting.datalist[step].area.amplt_range = (DataCommon.EnumSepAmpltRangeMode)(byte)did;
                    }
                    else if (id == EnumAreaDataID.offset)
                    {
                        setting.datalist[step].area.offset = did;
                    }
                    else if (id == EnumAreaDataID.offset_mode)
                    {
                        setting.datalist[step].area.offset_mode = (DataCommon.EnumSeqCtrlMode)(byte)did;
                    }
                    else if (id == EnumAreaDataID.phase_start)
                    {
                        setting.datalist[step].area.phase_start = did;
                    }
                    else if (id == EnumAreaDataID.phase_start_mode)
                    {
                        setting.datalist[step].area.phase_start_mode = (DataCommon.EnumSeqCtrlMode)(byte)did;
                    }
                    else if (id == EnumAreaDataID.symm)
                    {
                        setting.datalist[step].area.symm = did;
                    }
                    else if (id == EnumAreaDataID.duty)
                    {
                        setting.datalist[step].area.duty = did;
                    }
                    else if (id == EnumAreaDataID.duty_mode)
                    {
                        setting.datalist[step].area.duty_mode = (DataCommon.EnumSeqCtrlMode)(byte)did;
                    }
                    else if (id == EnumAreaDataID.duty_extend)
                    {
                        setting.datalist[step].area.duty_extend = (DataCommon.EnumSeqOffOn)(byte)did;
                        // Duty拡張がOFFの場合100%, 0%を指定していたら、999999, 1にずらす
                        if (did == 0)
                        {
                            // Only the exact end values move: a duty of 999998 or 2 is left alone,
                            // and turning extension on changes no duty.
                            if (setting.datalist[step].area.duty == 1000000)
                            {
                                setting.datalist[step].area.duty = 999999;
                            }
                            else if (setting.datalist[step].area.duty == 0)
                            {
                                setting.datalist[step].area.duty = 1;
                            }
                        }
                    }
                    else if (id == EnumAreaDataID.wave)
                    {
                        // The wave is stored from its numeric value, so callers pass the enum's
                        // byte value as text, as GridAreaClear and the import do.
                        setting.datalist[step].area.wave = (DataCommon.EnumWaveType)(byte)did;
                    }
                    else
                    {
                        return false;
                    }
                    break;
                case EnumChannelType.ch2:
                    // The ch2 branch applies the same rules to areaCh2, reading areaCh2's own wave
                    // and duty_extend.
                    rng = m_Table.area_rng[(int)id];
                    if (id == EnumAreaDataID.freq)
                    {
                        switch (setting.datalist[step].areaCh2.wave)
                        {
                            case EnumWaveType.Sin:
                                rng.maxlong = 20000000 * (long)100000000;
                                break;
                            case EnumWaveType.Squ:
                                rng.maxlong = 20000000 * (long)100000000;
                                break;
                            case EnumWaveType.Ramp:
                                rng.maxlong = 10000000 * (long)100000000;
                                break;
                            case EnumWaveType.ARB:
                                rng.maxlong = 15000000 * (long)100000000;
                                break;
                        }
                        if (setting.datalist[step].areaCh2.wave != EnumWaveType.Noise && setting.datalist[step].areaCh2.wave != EnumWaveType.DC)
                            if (!DataRangeChecker.CheckLong(f, set, ref rng, out did64))
                            {
                                return false;
                            }
                    }
                    else if (id == EnumAreaDataID.amplt)
                    {
                        if (inport == false)
                        {
                            rng.max = m_Table.area_rng[(int)EnumAreaDataID.amplt].max;
                            if (!DataRangeChecker.Check(f, set, ref rng, out did))
                            {
                                return false;
                            }
                        }
                        else
                        {
                            rng.max = m_Table.area_rng[(int)EnumAreaDataID.amplt].max;
                            if (!DataRangeChecker.Check(f, set, ref rng, out did))
                            {
                                return false;
                            }
                        }
                    }
                    else if (id == EnumAreaDataID.duty)
                    {
                        // Duty拡張がONだったら範囲を拡張する
                        if (setting.datalist[step].areaCh2.duty_extend == EnumSeqOffOn.On)
                        {
                            rng.min = 0;
                            rng.max = 1000000;
                        }
                        // 範囲のチェック
                        if (!DataRangeChecker.Check(f, set, ref rng, out did))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // 範囲のチェック
                        if (!DataRangeChecker.Check(f, set, ref rng, out did))
                        {
                            return false;
                        }
                    }

                    // 項目毎分岐
                    if (id == EnumAreaDataID.freq)
                    {
                        setting.datalist[step].areaCh2.freq = did64;
                    }
                    else if (id == EnumAreaDataID.freq_mode)
                    {
                        setting.datalist[step].areaCh2.freq_mode = (DataCommon.EnumSeqCtrlMode)(byte)did;
                    }
                    else if (id == EnumAreaDataID.arb)
                    {
                        setting.datalist[step].areaCh2.arb = did;
                    }
                    else if (id == EnumAreaDataID.amplt)
                    {
                        setting.datalist[step].areaCh2.amplt = did;
                    }
                    else if (id == EnumAreaDataID.amplt_mode)
                    {
                        setting.datalist[step].areaCh2.amplt_mode = (DataCommon.EnumSeqCtrlMode)(byte)did;
                    }
                    else if (id == EnumAreaDataID.amplt_range)
                    {
                        setting.datalist[step].areaCh2.amplt_range = (DataCommon.EnumSepAmpltRangeMode)(byte)did;
                    }
                    else if (id == EnumAreaDataID.offset)
                    {
                        setting.datalist[step].areaCh2.offset = did;
                    }
                    else if (id == EnumAreaDataID.offset_mode)
                    {
                        setting.datalist[step].areaCh2.offset_mode = (DataCommon.EnumSeqCtrlMode)(byte)did;
                    }
                    else if (id == EnumAreaDataID.phase_start)
                    {
                        setting.datalist[step].areaCh2.phase_start = did;
                    }
                    else if (id == EnumAreaDataID.phase_start_mode)
                    {
                        setting.datalist[step].areaCh2.phase_start_mode = (DataCommon.EnumSeqCtrlMode)(byte)did;
                    }
                    else if (id == EnumAreaDataID.symm)
                    {
                        setting.datalist[step].areaCh2.symm = did;
                    }
                    else if (id == EnumAreaDataID.duty)
                    {
                        setting.datalist[step].areaCh2.duty = did;
                    }
                    else if (id == EnumAreaDataID.duty_mode)
                    {
                        setting.datalist[step].areaCh2.duty_mode = (DataCommon.EnumSeqCtrlMode)(byte)did;
                    }
                    else if (id == EnumAreaDataID.duty_extend)
                    {
                        setting.datalist[step].areaCh2.duty_extend = (DataCommon.EnumSeqOffOn)(byte)did;
                        // Duty拡張がOFFの場合100%, 0%を指定していたら、999999, 1にずらす
                        if (did == 0)
                        {
                            if (setting.datalist[step].areaCh2.duty == 1000000)
                            {
                                setting.datalist[step].areaCh2.duty = 999999;
                            }
                            else if (setting.datalist[step].areaCh2.duty == 0)
                            {
                                setting.datalist[step].areaCh2.duty = 1;
                            }
                        }
                    }
                    else if (id == EnumAreaDataID.wave)
                    {
                        setting.datalist[step].areaCh2.wave = (DataCommon.EnumWaveType)(byte)did;
                    }
                    else
                    {
                        return false;
                    }
                    break;
                default:
                    // An unknown channel stores nothing and returns false.
                    return false;
            }
            return true;
        }

        // パラメータ設定（ペア・差動波形リファレンス用）
        public bool SetStepAreaData(int step, EnumAreaDataID id, string set, EnumWaveType type, DataCommon.EnumChannelType ch)
        {
            // Reference entry for one field: it locks and checks set against the wave type the
            // caller names instead of the one stored in the step, with messages on.
            bool ret = false;
            lock (this)
            {
                ret = this.SetStepAreaData(step, id, set, true, type, ch, ref m_Setting);
            }
            return ret;
        }

        // パラメータ設定（ペア・差動波形リファレンス用）
        protected bool SetStepAreaData(int step, EnumAreaDataID id, string set, bool disperr, DataCommon.EnumWaveType type, DataCommon.EnumChannelType ch, ref tagDataSetting setting)
        {
            // インデックス正当性の確認
            if (step < 0 || step >= setting.datalist.Count)
            {
                // Checks one channel field against a given wave type. Frequency limits follow the
                // type, amplitude limits follow the stored range mode, and duty is parsed only for
                // Squ. Every other field the type has no use for is refused outright, returning
                // false without any message.
                return false;
            }

            // 範囲のチェック
            int did = 0;
            long did64 = 0;

            DataCommon.tagDataRange rng;
            System.Windows.Forms.Form f = !disperr ? null : m_frmParent;

            switch (ch)
            {
                case EnumChannelType.Ch1:
                    rng = m_Table.area_rng[(int)id];
                    if (id == EnumAreaDataID.freq)
                    {
                        switch (type)
                        {
                            case EnumWaveType.Sin:
                                rng.maxlong = 20000000 * (long)100000000;
                                break;
                            case EnumWaveType.Squ:
                                rng.maxlong = 20000000 * (long)100000000;
                                break;
                            case EnumWaveType.Ramp:
                                rng.maxlong = 10000000 * (long)100000000;
                                break;
                            case EnumWaveType.ARB:
                                rng.maxlong = 15000000 * (long)100000000;
                                break;
                        }
                        // For DC and Noise the text is ignored and the current frequency is kept,
                        // so switching a step to those waves leaves its frequency as it was.
                        switch (type)
                        {
                            case DataCommon.EnumWaveType.DC:
                                did64 = setting.datalist[step].area.freq;
                                break;
                            case DataCommon.EnumWaveType.Noise:
                                did64 = setting.datalist[step].area.freq;
                                break;
                            default:
                                if (!DataRangeChecker.CheckLong(f, set, ref rng, out did64))
                                {
                                    return false;
                                }
                                break;
                        }
                    }
                    else if (id == EnumAreaDataID.amplt)
                    {
                        // The range mode is read from m_Setting, the list the public wrapper
                        // always passes as setting.
                        switch (m_Setting.datalist[step].area.amplt_range)
                        {
                            case EnumSepAmpltRangeMode.Norm1:	// 1/2
                            case EnumSepAmpltRangeMode.Norm2:	// 1/2
                            case EnumSepAmpltRangeMode.Inv1:	// 1/2
                            case EnumSepAmpltRangeMode.Inv2:	// 1/2
                                // In the half ranges the entry is limited to half the table
                                // maximum and doubled for storage: with a maximum of 200000, an
                                // accepted 80000 is stored as 160000. GetStepAreaData halves it
                                // again for display.
                                rng.max = m_Table.area_rng[(int)EnumAreaDataID.amplt].max / 2;
                                if (!DataRangeChecker.Check(f, set, ref rng, out did))
                                {
                                    return false;
                                }
                                did *= 2;
                                break;
                            default:
                                rng.max = m_Table.area_rng[(int)EnumAreaDataID.amplt].max;
                                if (!DataRangeChecker.Check(f, set, ref rng, out did))
                                {
                                    return false;
                                }
                                break;
                        }
                    }
                    else if (id == EnumAreaDataID.duty)
                    {
                        // Duty拡張がONだったら範囲を拡張する
                        if (setting.datalist[step].area.duty_extend == EnumSeqOffOn.On)
                        {
                            rng.min = 0;
                            rng.max = 1000000;
                        }
                        // 範囲のチェック
                        if (type == EnumWaveType.Squ)
                        {
                            // Only Squ takes its duty from the text; for any other type duty is
                            // set to the default step's duty whatever was entered.
                            if (!DataRangeChecker.Check(f, set, ref rng, out did))
                            {
                                return false;
                            }
                        }
                        else
                        {
                            did = m_DefaultStepData.area.duty;
                        }
                    }
                    else
                    {
                        // Fields a wave has no use for are refused: Sin refuses arb, symm, duty
                        // and duty_extend; Squ arb and symm; Ramp arb, duty and duty_extend; Noise
                        // arb, freq, phase_start, symm, duty and duty_extend; DC everything but
                        // offset; ARB symm, duty and duty_extend. Frequency, amplitude and duty
                        // never reach this switch, having been handled above.
                        switch (type)
                        {
                            case EnumWaveType.Sin:
                                if (id == EnumAreaDataID.arb || id == EnumAreaDataID.symm || id == EnumAreaDataID.duty || id == EnumAreaDataID.duty_extend)
                                {
                                    return false;
                                }
                                else
                                {
                                    // 範囲のチェック
                                    if (!DataRangeChecker.Check(f, set, ref rng, out did))
                                    {
                                        return false;
                                    }
                                }
                                break;
                            case EnumWaveType.Squ:
                                if (id == EnumAreaDataID.arb || id == EnumAreaDataID.symm)
                                {
                                    return false;
                                }
                                else
                                {
                                    // 範囲のチェック
                                    if (!DataRangeChecker.Check(f, set, ref rng, out did))
                                    {
                                        return false;
                                    }
                                }
                                break;
                            case EnumWaveType.Ramp:
                                if (id == EnumAreaDataID.arb || id == EnumAreaDataID.duty || id == EnumAreaDataID.duty_extend)
                                {
                                    return false;
                                }
                                else
                                {
                                    // 範囲のチェック
                                    if (!DataRangeChecker.Check(f, set, ref rng, out did))
                                    {
                                        return false;
                                    }
                                }
                                break;
                            case EnumWaveType.Noise:
                                if (id == EnumAreaDataID.arb || id == EnumAreaDataID.freq || id == EnumAreaDataID.phase_start || id == EnumAreaDataID.symm || id == EnumAreaDataID.duty || id == EnumAreaDataID.duty_extend)
                                {
                                    return false;
                                }
                                else
                                {
                                    // 範囲のチェック
                                    if (!DataRangeChecker.Check(f, set, ref rng, out did))
                                    {
                                        return false;
                                    }
                                }
                                break;
                            case EnumWaveType.DC:
                                // DC accepts only offset here, so even the wave and the mode
                                // fields are refused with this type.
                                if (id != EnumAreaDataID.offset)
                                {
                                    return false;
                                }
                                else
                                {
                                    // 範囲のチェック
                                    if (!DataRangeChecker.Check(f, set, ref rng, out did))
                                    {
                                        return false;
                                    }
                                }
                                break;
                            case EnumWaveType.ARB:
                                if (id == EnumAreaDataID.symm || id == EnumAreaDataID.duty || id == EnumAreaDataID.duty_extend)
                                {
                                    return false;
                                }
                                else
                                {
                                    // 範囲のチェック
                                    if (!DataRangeChecker.Check(f, set, ref rng, out did))
                                    {
                                        return false;
                                    }
                                }
                                break;
                            default:
                                // 範囲のチェック
                                if (!DataRangeChecker.Check(f, set, ref rng, out did))
                                {
                                    return false;
                                }
                                break;
                        }
                    }
                    // 項目毎分岐
                    if (id == EnumAreaDataID.freq)
                    {
                        setting.datalist[step].area.freq = did64;
                    }
                    else if (id == EnumAreaDataID.freq_mode)
                    {
                        setting.datalist[step].area.freq_mode = (DataCommon.EnumSeqCtrlMode)(byte)(did);
                    }
                    else if (id == EnumAreaDataID.arb)
                    {
                        setting.datalist[step].area.arb = did;
                    }
                    else if (id == EnumAreaDataID.amplt)
                    {
                        setting.datalist[step].area.amplt = did;
                    }
                    else if (id == EnumAreaDataID.amplt_mode)
                    {
                        setting.datalist[step].area.amplt_mode = (DataCommon.EnumSeqCtrlMode)(byte)(did);
                    }
                    else if (id == EnumAreaDataID.amplt_range)
                    {
                        setting.datalist[step].area.amplt_range = (DataCommon.EnumSepAmpltRangeMode)(byte)(did);
                    }
                    else if (id == EnumAreaDataID.offset)
                    {
                        setting.datalist[step].area.offset = did;
                    }
                    else if (id == EnumAreaDataID.offset_mode)
                    {
                        setting.datalist[step].area.offset_mode = (DataCommon.EnumSeqCtrlMode)(byte)(did);
                    }
                    else if (id == EnumAreaDataID.phase_start)
                    {
                        setting.datalist[step].area.phase_start = did;
                    }
                    else if (id == EnumAreaDataID.phase_start_mode)
                    {
                        setting.datalist[step].area.phase_start_mode = (DataCommon.EnumSeqCtrlMode)(byte)(did);
                    }
                    else if (id == EnumAreaDataID.symm)
                    {
                        // Symm
                        setting.datalist[step].area.symm = did;
                    }
                    else if (id == EnumAreaDataID.duty)
                    {
                        setting.datalist[step].area.duty = did;
                    }
                    else if (id == EnumAreaDataID.duty_mode)
                    {
                        setting.datalist[step].area.duty_mode = (DataCommon.EnumSeqCtrlMode)(byte)(did);
                    }
                    else if (id == EnumAreaDataID.duty_extend)
                    {
                        setting.datalist[step].area.duty_extend = (DataCommon.EnumSeqOffOn)(byte)(did);
                        // Duty拡張がOFFの場合100%, 0%を指定していたら、999999, 1にずらす
                        if (did == 0)
                        {
                            if (setting.datalist[step].area.duty == 1000000)
                            {
                                setting.datalist[step].area.duty = 999999;
                            }
                            else if (setting.datalist[step].area.duty == 0)
                            {
                                setting.datalist[step].area.duty = 1;
                            }
                        }
                    }
                    else if (id == EnumAreaDataID.wave)
                    {
                        setting.datalist[step].area.wave = (DataCommon.EnumWaveType)(byte)(did);
                    }
                    else
                    {
                        return false;
                    }
                    break;
                case EnumChannelType.ch2:
                    // The Ch2 branch repeats the same rules on areaCh2.
                    rng = m_Table.area_rng[(int)id];
                    if (id == EnumAreaDataID.freq)
                    {
                        switch (type)
                        {
                            case EnumWaveType.Sin:
                                rng.maxlong = 20000000 * (long)100000000;
                                break;
                            case EnumWaveType.Squ:
                                rng.maxlong = 20000000 * (long)100000000;
                                break;
                            case EnumWaveType.Ramp:
                                rng.maxlong = 10000000 * (long)100000000;
                                break;
                            case EnumWaveType.ARB:
                                rng.maxlong = 15000000 * (long)100000000;
                                break;
                        }
                        switch (type)
                        {
                            case DataCommon.EnumWaveType.DC:
                                did64 = setting.datalist[step].areaCh2.freq;
                                break;
                            case DataCommon.EnumWaveType.Noise:
                                did64 = setting.datalist[step].areaCh2.freq;
                                break;
                            default:
                                if (!DataRangeChecker.CheckLong(f, set, ref rng, out did64))
                                {
                                    return false;
                                }
                                break;
                        }
                    }
                    else if (id == EnumAreaDataID.amplt)
                    {
                        // Ch2's amplitude range mode is likewise read from m_Setting's areaCh2.
                        switch (m_Setting.datalist[step].areaCh2.amplt_range)
                        {
                            case EnumSepAmpltRangeMode.Norm1:	// 1/2
                            case EnumSepAmpltRangeMode.Norm2:	// 1/2
                            case EnumSepAmpltRangeMode.Inv1:	// 1/2
                            case EnumSepAmpltRangeMode.Inv2:	// 1/2
                                rng.max = m_Table.area_rng[(int)EnumAreaDataID.amplt].max / 2;
                                if (!DataRangeChecker.Check(f, set, ref rng, out did))
                                {
                                    return false;
                                }
                                did *= 2;
                                break;
                            default:
                                rng.max = m_Table.area_rng[(int)EnumAreaDataID.amplt].max;
                                if (!DataRangeChecker.Check(f, set, ref rng, out did))
                                {
                                    return false;
                                }
                                break;
                        }
                    }
                    else if (id == EnumAreaDataID.duty)
                    {
                        // Duty拡張がONだったら範囲を拡張する
                        if (setting.datalist[step].areaCh2.duty_extend == EnumSeqOffOn.On)
                        {
                            rng.min = 0;
                            rng.max = 1000000;
                        }
                        // 範囲のチェック
                        if (type == EnumWaveType.Squ)
                        {
                            if (!DataRangeChecker.Check(f, set, ref rng, out did))
                            {
                                return false;
                            }
                        }
                        else
                        {
                            // Ch2 falls back to the default step's Ch2 duty, which InitTableData
                            // fills from the same table entry as Ch1.
                            did = m_DefaultStepData.areaCh2.duty;
                        }
                    }
                    else
                    {
                        switch (type)
                        {
                            case EnumWaveType.Sin:
                                if (id == EnumAreaDataID.arb || id == EnumAreaDataID.symm || id == EnumAreaDataID.duty || id == EnumAreaDataID.duty_extend)
                                {
                                    return false;
                                }
                                else
                                {
                                    // 範囲のチェック
                                    if (!DataRangeChecker.Check(f, set, ref rng, out did))
                                    {
                                        return false;
                                    }
                                }
                                break;
                            case EnumWaveType.Squ:
                                if (id == EnumAreaDataID.arb || id == EnumAreaDataID.symm)
                                {
                                    return false;
                                }
                                else
                                {
                                    // 範囲のチェック
                                    if (!DataRangeChecker.Check(f, set, ref rng, out did))
                                    {
                                        return false;
                                    }
                                }
                                break;
                            case EnumWaveType.Ramp:
                                if (id == EnumAreaDataID.arb || id == EnumAreaDataID.duty || id == EnumAreaDataID.duty_extend)
                                {
                                    return false;
                                }
                                else
                                {
                                    // 範囲のチェック
                                    if (!DataRangeChecker.Check(f, set, ref rng, out did))
                                    {
                                        return false;
                                    }
                                }
                                break;
                            case EnumWaveType.Noise:
                                if (id == EnumAreaDataID.arb || id == EnumAreaDataID.freq || id == EnumAreaDataID.phase_start || id == EnumAreaDataID.symm || id == EnumAreaDataID.duty || id == EnumAreaDataID.duty_extend)
                                {
                                    return false;
                                }
                                else
                                {
                                    // 範囲のチェック
                                    if (!DataRangeChecker.Check(f, set, ref rng, out did))
                                    {
                                        return false;
                                    }
                                }
                                break;
                            case EnumWaveType.DC:
                                if (id != EnumAreaDataID.offset)
                                {
                                    return false;
                                }
                                else
                                {
                                    // 範囲のチェック
                                    if (!DataRangeChecker.Check(f, set, ref rng, out did))
                                    {
                                        return false;
                                    }
                                }
                                break;
                            case EnumWaveType.ARB:
                                if (id == EnumAreaDataID.symm || id == EnumAreaDataID.duty || id == EnumAreaDataID.duty_extend)
                                {
                                    return false;
                                }
                                else
                                {
                                    // 範囲のチェック
                                    if (!DataRangeChecker.Check(f, set, ref rng, out did))
                                    {
                                        return false;
                                    }
                                }
                                break;
                            default:
                                // 範囲のチェック
                                if (!DataRangeChecker.Check(f, set, ref rng, out did))
                                {
                                    return false;
                                }
                                break;
                        }
                    }
                    // 項目毎分岐
                    if (id == EnumAreaDataID.freq)
                    {
                        setting.datalist[step].areaCh2.freq = did64;
                    }
                    else if (id == EnumAreaDataID.freq_mode)
                    {
                        setting.datalist[step].areaCh2.freq_mode = (DataCommon.EnumSeqCtrlMode)(byte)(did);
                    }
                    else if (id == EnumAreaDataID.arb)
                    {
                        setting.datalist[step].areaCh2.arb = did;
                    }
                    else if (id == EnumAreaDataID.amplt)
                    {
                        setting.datalist[step].areaCh2.amplt = did;
                    }
                    else if (id == EnumAreaDataID.amplt_mode)
                    {
                        setting.datalist[step].areaCh2.amplt_mode = (DataCommon.EnumSeqCtrlMode)(byte)(did);
                    }
                    else if (id == EnumAreaDataID.amplt_range)
                    {
                        setting.datalist[step].areaCh2.amplt_range = (DataCommon.EnumSepAmpltRangeMode)(byte)(did);
                    }
                    else if (id == EnumAreaDataID.offset)
                    {
                        setting.datalist[step].areaCh2.offset = did;
                    }
                    else if (id == EnumAreaDataID.offset_mode)
                    {
                        setting.datalist[step].areaCh2.offset_mode = (DataCommon.EnumSeqCtrlMode)(byte)(did);
                    }
                    else if (id == EnumAreaDataID.phase_start)
                    {
                        setting.datalist[step].areaCh2.phase_start = did;
                    }
                    else if (id == EnumAreaDataID.phase_start_mode)
                    {
                        setting.datalist[step].areaCh2.phase_start_mode = (DataCommon.EnumSeqCtrlMode)(byte)(did);
                    }
                    else if (id == EnumAreaDataID.symm)
                    {
                        // Symm
                        setting.datalist[step].areaCh2.symm = did;
                    }
                    else if (id == EnumAreaDataID.duty)
                    {
                        setting.datalist[step].areaCh2.duty = did;
                    }
                    else if (id == EnumAreaDataID.duty_mode)
                    {
                        setting.datalist[step].areaCh2.duty_mode = (DataCommon.EnumSeqCtrlMode)(byte)(did);
                    }
                    else if (id == EnumAreaDataID.duty_extend)
                    {
                        setting.datalist[step].areaCh2.duty_extend = (DataCommon.EnumSeqOffOn)(byte)(did);
                        // Duty拡張がOFFの場合100%, 0%を指定していたら、999999, 1にずらす
                        if (did == 0)
                        {
                            if (setting.datalist[step].areaCh2.duty == 1000000)
                            {
                                setting.datalist[step].areaCh2.duty = 999999;
                            }
                            else if (setting.datalist[step].areaCh2.duty == 0)
                            {
                                setting.datalist[step].areaCh2.duty = 1;
                            }
                        }
                    }
                    else if (id == EnumAreaDataID.wave)
                    {
                        setting.datalist[step].areaCh2.wave = (DataCommon.EnumWaveType)(byte)(did);
                    }
                    else
                    {
                        return false;
                    }
                    break;
                default:
                    // An unknown channel stores nothing and returns false.
                    return false;
            }
            return true;
        }

        // 全項目厳密チェック
        public bool CheckAllSettingData()
        {
            // Checks the whole sequence without messages: every field of every step, Ch1 and Ch2
            // alike, is formatted to text and parsed back against its table range. Failures
            // accumulate in ret instead of returning early, so every step is visited. The list
            // must also be non-empty, and the last step's step_mode must format as exactly "1".
            bool ret = true;

            string w = "";
            lock (this)
            {
                for (int i = 0; i < m_Setting.datalist.Count; i++)
                {
                    DataCommon.tagDataRange rng;
                    int did;

                    // 各種ステップ項目チェック
                    GetStepCommonData(i, EnumCmnDataID.time, out w);
                    // The literal indexes follow the order in which InitTableData reads cmn_rng: 0
                    // for time through 13 for step_code.
                    rng = m_Table.cmn_rng[0];
                    // GetStepCommonData is called while this lock is held and takes the same lock
                    // again, which the re-entrant lock allows.
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);

                    GetStepCommonData(i, EnumCmnDataID.Auto_Hold, out w);
                    rng = m_Table.cmn_rng[1];
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);

                    GetStepCommonData(i, EnumCmnDataID.end_phase, out w);
                    rng = m_Table.cmn_rng[2];
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);

                    GetStepCommonData(i, EnumCmnDataID.end_phase_enable, out w);
                    rng = m_Table.cmn_rng[3];
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);

                    GetStepCommonData(i, EnumCmnDataID.event_branch, out w);
                    rng = m_Table.cmn_rng[4];
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);

                    GetStepCommonData(i, EnumCmnDataID.event_branch_enable, out w);
                    rng = m_Table.cmn_rng[5];
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);

                    GetStepCommonData(i, EnumCmnDataID.state_branch, out w);
                    rng = m_Table.cmn_rng[6];
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);

                    GetStepCommonData(i, EnumCmnDataID.state_branch_enable, out w);
                    rng = m_Table.cmn_rng[7];
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);

                    GetStepCommonData(i, EnumCmnDataID.jump_step, out w);
                    rng = m_Table.cmn_rng[8];
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);

                    GetStepCommonData(i, EnumCmnDataID.jump_step_enable, out w);
                    rng = m_Table.cmn_rng[9];
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);

                    GetStepCommonData(i, EnumCmnDataID.jump_num, out w);
                    rng = m_Table.cmn_rng[10];
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);

                    GetStepCommonData(i, EnumCmnDataID.jump_num_enable, out w);
                    rng = m_Table.cmn_rng[11];
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);

                    GetStepCommonData(i, EnumCmnDataID.step_mode, out w);
                    rng = m_Table.cmn_rng[12];
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);

                    GetStepCommonData(i, EnumCmnDataID.step_code, out w);
                    rng = m_Table.cmn_rng[13];
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);

                    if (did > m_Setting.datalist.Count)
                    {
                        ret = false;
                    }

                    // 各種波形チェック
                    GetStepAreaData(i, EnumAreaDataID.freq, out w);
                    // area_rng indexes follow InitTableData as well: 0 wave, 1 arb, 2 freq, 3
                    // freq_mode, 4 amplt and so on up to 14 duty_extend.
                    rng = m_Table.area_rng[2];
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);

                    GetStepAreaData(i, EnumAreaDataID.freq_mode, out w);
                    rng = m_Table.area_rng[3];
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);

                    GetStepAreaData(i, EnumAreaDataID.wave, out w);
                    rng = m_Table.area_rng[0];
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);

                    GetStepAreaData(i, EnumAreaDataID.arb, out w);
                    rng = m_Table.area_rng[1];
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);

                    // Amplitude text comes back halved in the half ranges, so it is checked at its
                    // displayed size.
                    GetStepAreaData(i, EnumAreaDataID.amplt, out w);
                    rng = m_Table.area_rng[4];
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);

                    GetStepAreaData(i, EnumAreaDataID.amplt_mode, out w);
                    rng = m_Table.area_rng[5];
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);

                    GetStepAreaData(i, EnumAreaDataID.amplt_range, out w);
                    rng = m_Table.area_rng[6];
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);

                    GetStepAreaData(i, EnumAreaDataID.offset, out w);
                    rng = m_Table.area_rng[7];
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);

                    GetStepAreaData(i, EnumAreaDataID.offset_mode, out w);
                    rng = m_Table.area_rng[8];
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);

                    GetStepAreaData(i, EnumAreaDataID.phase_start, out w);
                    rng = m_Table.area_rng[9];
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);

                    GetStepAreaData(i, EnumAreaDataID.phase_start_mode, out w);
                    rng = m_Table.area_rng[10];
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);

                    GetStepAreaData(i, EnumAreaDataID.symm, out w);
                    rng = m_Table.area_rng[11];
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);

                    GetStepAreaData(i, EnumAreaDataID.duty, out w);
                    rng = m_Table.area_rng[12];
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);

                    GetStepAreaData(i, EnumAreaDataID.duty_mode, out w);
                    rng = m_Table.area_rng[13];
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);

                    GetStepAreaData(i, EnumAreaDataID.duty_extend, out w);
                    rng = m_Table.area_rng[14];
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);

                    // The Ch2 fields are checked against the same table ranges as Ch1.
                    GetStepAreaDataCH2(i, EnumAreaDataID.freq, out w);
                    rng = m_Table.area_rng[2];
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);

                    GetStepAreaDataCH2(i, EnumAreaDataID.freq_mode, out w);
                    rng = m_Table.area_rng[3];
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);

                    GetStepAreaDataCH2(i, EnumAreaDataID.wave, out w);
                    rng = m_Table.area_rng[0];
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);

                    GetStepAreaDataCH2(i, EnumAreaDataID.arb, out w);
                    rng = m_Table.area_rng[1];
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);

                    GetStepAreaDataCH2(i, EnumAreaDataID.amplt, out w);
                    rng = m_Table.area_rng[4];
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);

                    GetStepAreaDataCH2(i, EnumAreaDataID.amplt_mode, out w);
                    rng = m_Table.area_rng[5];
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);

                    GetStepAreaDataCH2(i, EnumAreaDataID.amplt_range, out w);
                    rng = m_Table.area_rng[6];
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);

                    GetStepAreaDataCH2(i, EnumAreaDataID.offset, out w);
                    rng = m_Table.area_rng[7];
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);

                    GetStepAreaDataCH2(i, EnumAreaDataID.offset_mode, out w);
                    rng = m_Table.area_rng[8];
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);

                    GetStepAreaDataCH2(i, EnumAreaDataID.phase_start, out w);
                    rng = m_Table.area_rng[9];
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);

                    GetStepAreaDataCH2(i, EnumAreaDataID.phase_start_mode, out w);
                    rng = m_Table.area_rng[10];
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);

                    GetStepAreaDataCH2(i, EnumAreaDataID.symm, out w);
                    rng = m_Table.area_rng[11];
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);

                    GetStepAreaDataCH2(i, EnumAreaDataID.duty, out w);
                    rng = m_Table.area_rng[12];
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);

                    GetStepAreaDataCH2(i, EnumAreaDataID.duty_mode, out w);
                    rng = m_Table.area_rng[13];
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);

                    GetStepAreaDataCH2(i, EnumAreaDataID.duty_extend, out w);
                    rng = m_Table.area_rng[14];
                    ret &= DataRangeChecker.Check(null, w, ref rng, out did);
                }

                // ステップ数確認
                if (m_Setting.datalist.Count < 1)
                {
                    // An empty sequence fails even though the loop found nothing wrong.
                    ret = false;
                    return ret;
                }

                // 最終ステップが停止設定されているか
                GetStepCommonData(m_Setting.datalist.Count - 1, EnumCmnDataID.step_mode, out w);
                // The comparison is on the formatted text, so it relies on the table's digit count
                // for step_mode producing a bare "1".
                if (w != "1")
                {
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// Reports every area field as enabled, whatever id is passed; the Ch2 variant below does
        /// the same.
        /// </summary>
        public bool GetDataEnableArea(EnumAreaDataID id)
        {
            lock (this)
            {
                return true;
            }
        }

        public bool GetDataEnableAreaCH2(EnumAreaDataID id)
        {
            lock (this)
            {
                return true;
            }
        }
        // 振幅からオフセットを設定処理
        private uint RANGE_ROUND(double x)
        {
            // Converts volts to a count of 0.0001 V, adding 0.55 before truncating to uint: 0.4
            // becomes 4000 and 0.12345 becomes 1235.
            return (uint)((x * 10000) + 0.55);
        }
        /// <summary>
        /// Picks the output range code og from the peak ac_volt + |dc_volt|, scales amplitude and
        /// offset into that range, then picks the AC code from four bands and the DC code from two.
        /// With ac 1.0 and dc 0.5 the peak is 15000, giving og 1 without scaling; AC 10000 is above
        /// 6325, so ac 3, and DC 5000 is above 4000, so dc 1.
        /// </summary>
        private void SelectRange(double ac_volt, double dc_volt, out uint og, out uint ac, out uint dc)
        {
            uint ut = RANGE_ROUND(ac_volt + Math.Abs(dc_volt));
            uint ut_ac;
            uint ut_dc;

            // Peak bands: up to 4000 gives og 0 with values scaled by 5, up to 20000 og 1
            // unscaled, up to 105000 og 2 scaled by 4/21, and anything above og 3 scaled by 8/63.
            if (ut <= RANGE_ROUND(0.4))
            {
                og = 0;
                ut_ac = RANGE_ROUND(ac_volt * 5);
                ut_dc = RANGE_ROUND(dc_volt * 5);
            }
            else if (ut <= RANGE_ROUND(2))
            {
                og = 1;
                ut_ac = RANGE_ROUND(ac_volt);
                ut_dc = RANGE_ROUND(dc_volt);
            }
            else if (ut <= RANGE_ROUND(10.5))
            {
                og = 2;
                ut_ac = RANGE_ROUND(ac_volt * 4 / 21);
                ut_dc = RANGE_ROUND(dc_volt * 4 / 21);
            }
            else
            {
                og = 3;
                ut_ac = RANGE_ROUND(ac_volt * 8 / 63);
                ut_dc = RANGE_ROUND(dc_volt * 8 / 63);
            }
            // AC bands after scaling: up to 633 is 0, up to 2000 is 1, up to 6325 is 2, and above
            // is 3. With ac 0.1 and no offset, og 0 scales it to 5000, which falls in band 2.
            if (ut_ac <= RANGE_ROUND(0.2 / Math.Sqrt(10)))
            {
                ac = 0;
            }
            else if (ut_ac <= RANGE_ROUND(0.2))
            {
                ac = 1;
            }
            else if (ut_ac <= RANGE_ROUND(2 / Math.Sqrt(10)))
            {
                ac = 2;
            }
            else
            {
                ac = 3;
            }
            // The DC code is 1 once the scaled offset passes 4000, otherwise 0.
            if (ut_dc <= RANGE_ROUND(0.4))
            {
                dc = 0;
            }
            else
            {
                dc = 1;
            }
        }
        /// <summary>
        /// Copies the stored sequence-view entries into the caller's array, whose length decides
        /// how many come back. Slots past the stored list receive the single default value built at
        /// the top. No lock is taken.
        /// </summary>
        public void GetSeqViewData(ref tagSeqViewData[] SeqViewData)
        {
            tagSeqViewData data = new tagSeqViewData();
            for (int i = 0; i < SeqViewData.Length; i++)
            {
                if (m_Setting.SeqView.Count > i)
                {
                    SeqViewData[i] = m_Setting.SeqView[i];
                }
                else
                {
                    SeqViewData[i] = data;
                }
            }
        }
        /// <summary>
        /// Replaces the stored view list with the array's entries in order; no lock is taken.
        /// </summary>
        public void SetSeqViewData(tagSeqViewData[] SeqViewData)
        {
            this.m_Setting.SeqView.Clear();
            for (int i = 0; i < SeqViewData.Length; i++)
            {
                this.m_Setting.SeqView.Add(SeqViewData[i]);
            }
        }
        // 選択ステップ
        public int SelStep
        {
            // Selected grid step, stored as given without a range check.
            get
            {
                lock (this)
                {
                    return m_SelStep;
                }
            }
            set
            {
                lock (this)
                {
                    m_SelStep = value;
                }
            }
        }
        // 実行ステップ
        public int RunStep
        {
            // -1 while stopped, or after a start until the first counted update reports a step;
            // otherwise the step index last reported through UpdateSequenceRunState.
            get
            {
                lock (this)
                {
                    return m_RunStep;
                }
            }
        }

        // 実行ステップ設定
        public long RunStepTargetTick
        {
            get
            {
                lock (this)
                {
                    return m_RunStepTargetTick;
                }
            }
        }

        // 実行ステップ経過時間
        public long RunStepElapTick
        {
            // Ticks into the running step, wound back by the target length whenever it passes it.
            get
            {
                lock (this)
                {
                    return m_RunStepElapTick;
                }
            }
        }

        // 実行ステップ経過時間
        public long RunTotalElapTick
        {
            get
            {
                lock (this)
                {
                    return m_RunTotalElapTick;
                }
            }
        }

        // テーブルデータの初期化
        public void InitTableData()
        {
            // Rebuilds m_DefaultStepData from the deflt values of m_Table. Enable flags become
            // true for any nonzero default, enums take their default through byte, and both
            // channels share the same area defaults.
            lock (this)
            {
                // デフォルトのステップを作成
                m_DefaultStepData = new tagStepData();

                // 共通
                m_DefaultStepData.cmn.time = m_Table.cmn_rng[0].deflt;
                m_DefaultStepData.cmn.AutoHold = (EnumSeqOffOn)(byte)m_Table.cmn_rng[1].deflt;
                m_DefaultStepData.cmn.end_phase = m_Table.cmn_rng[2].deflt;
                // A default of 0 means off; any other value means on, the same rule
                // SetStepCommonData applies to entered flags.
                if (m_Table.cmn_rng[3].deflt == 0)
                {
                    m_DefaultStepData.cmn.end_phase_enable = false;
                }
                else
                {
                    m_DefaultStepData.cmn.end_phase_enable = true;
                }
                m_DefaultStepData.cmn.event_branch = m_Table.cmn_rng[4].deflt;
                if (m_Table.cmn_rng[5].deflt == 0)
                {
                    m_DefaultStepData.cmn.event_branch_enable = false;
                }
                else
                {
                    m_DefaultStepData.cmn.event_branch_enable = true;
                }
                m_DefaultStepData.cmn.state_branch = m_Table.cmn_rng[6].deflt;
                if (m_Table.cmn_rng[7].deflt == 0)
                {
                    m_DefaultStepData.cmn.state_branch_enable = false;
                }
                else
                {
                    m_DefaultStepData.cmn.state_branch_enable = true;
                }
                m_DefaultStepData.cmn.jump_step = m_Table.cmn_rng[8].deflt;
                if (m_Table.cmn_rng[9].deflt == 0)
                {
                    m_DefaultStepData.cmn.jump_step_enable = false;
                }
                else
                {
                    m_DefaultStepData.cmn.jump_step_enable = true;
                }
                m_DefaultStepData.cmn.jump_num = m_Table.cmn_rng[10].deflt;
                if (m_Table.cmn_rng[11].deflt == 0)
                {
                    m_DefaultStepData.cmn.jump_num_enable = false;
                }
                else
                {
                    m_DefaultStepData.cmn.jump_num_enable = true;
                }
                m_DefaultStepData.cmn.step_mode = (EnumSeqStepMode)(byte)m_Table.cmn_rng[12].deflt;
                m_DefaultStepData.cmn.step_code = (EnumSeqStepCode)(byte)m_Table.cmn_rng[13].deflt;

                // 波形 CH1
                m_DefaultStepData.area.wave = (DataCommon.EnumWaveType)(byte)m_Table.area_rng[0].deflt;
                m_DefaultStepData.area.arb = m_Table.area_rng[1].deflt;
                // Frequency is stored as a long, so it takes its default from defltlong instead of
                // deflt.
                m_DefaultStepData.area.freq = m_Table.area_rng[2].defltlong;
                m_DefaultStepData.area.freq_mode = (DataCommon.EnumSeqCtrlMode)(byte)m_Table.area_rng[3].deflt;
                m_DefaultStepData.area.amplt = m_Table.area_rng[4].deflt;
                m_DefaultStepData.area.amplt_mode = (DataCommon.EnumSeqCtrlMode)(byte)m_Table.area_rng[5].deflt;
                m_DefaultStepData.area.amplt_range = (DataCommon.EnumSepAmpltRangeMode)(byte)m_Table.area_rng[6].deflt;
                m_DefaultStepData.area.offset = m_Table.area_rng[7].deflt;
                m_DefaultStepData.area.offset_mode = (DataCommon.EnumSeqCtrlMode)(byte)m_Table.area_rng[8].deflt;
                m_DefaultStepData.area.phase_start = m_Table.area_rng[9].deflt;
                m_DefaultStepData.area.phase_start_mode = (DataCommon.EnumSeqCtrlMode)(byte)m_Table.area_rng[10].deflt;
                m_DefaultStepData.area.symm = m_Table.area_rng[11].deflt;
                m_DefaultStepData.area.duty = m_Table.area_rng[12].deflt;
                m_DefaultStepData.area.duty_mode = (DataCommon.EnumSeqCtrlMode)(byte)m_Table.area_rng[13].deflt;
                m_DefaultStepData.area.duty_extend = (DataCommon.EnumSeqOffOn)(byte)m_Table.area_rng[14].deflt;

                // 波形 CH2
                m_DefaultStepData.areaCh2.wave = (DataCommon.EnumWaveType)(byte)m_Table.area_rng[0].deflt;
                // Ch2 reads the same table entries as Ch1, so a new step starts with both channels
                // alike.
                m_DefaultStepData.areaCh2.arb = m_Table.area_rng[1].deflt;
                m_DefaultStepData.areaCh2.freq = m_Table.area_rng[2].defltlong;
                m_DefaultStepData.areaCh2.freq_mode = (DataCommon.EnumSeqCtrlMode)(byte)m_Table.area_rng[3].deflt;
                m_DefaultStepData.areaCh2.amplt = m_Table.area_rng[4].deflt;
                m_DefaultStepData.areaCh2.amplt_mode = (DataCommon.EnumSeqCtrlMode)(byte)m_Table.area_rng[5].deflt;
                m_DefaultStepData.areaCh2.amplt_range = (DataCommon.EnumSepAmpltRangeMode)(byte)m_Table.area_rng[6].deflt;
                m_DefaultStepData.areaCh2.offset = m_Table.area_rng[7].deflt;
                m_DefaultStepData.areaCh2.offset_mode = (DataCommon.EnumSeqCtrlMode)(byte)m_Table.area_rng[8].deflt;
                m_DefaultStepData.areaCh2.phase_start = m_Table.area_rng[9].deflt;
                m_DefaultStepData.areaCh2.phase_start_mode = (DataCommon.EnumSeqCtrlMode)(byte)m_Table.area_rng[10].deflt;
                m_DefaultStepData.areaCh2.symm = m_Table.area_rng[11].deflt;
                m_DefaultStepData.areaCh2.duty = m_Table.area_rng[12].deflt;
                m_DefaultStepData.areaCh2.duty_mode = (DataCommon.EnumSeqCtrlMode)(byte)m_Table.area_rng[13].deflt;
                m_DefaultStepData.areaCh2.duty_extend = (DataCommon.EnumSeqOffOn)(byte)m_Table.area_rng[14].deflt;
            }
        }

        // シーケンス設定初期化処理
        public void InitSeqParamData()
        {
            // Resets the sequence header to constant values, not table defaults: start step 1,
            // trigger off at TTL level, sync output Sync, MHz_30 noise bandwidth, and High_Z load
            // with a load value of 50 on both channels.
            lock (this)
            {
                m_Setting.seq.startstep = 1;
                m_Setting.seq.trigMode = EnumSeqParamTrigMode.Off;
                m_Setting.seq.trigLevel = EnumSeqParamTrigLevel.TTL;
                m_Setting.seq.trigData = 0.0;
                m_Setting.seq.extctrl = EnumSeqParamExtCtrl.Disable;
                m_Setting.seq.multi = EnumSeqParamMulti.Start;
                m_Setting.seq.syncout = EnumSeqParamSyncOut.Sync;
                m_Setting.seq.noiseBW_ch1 = EnumSeqParamNoiseBW.MHz_30;
                m_Setting.seq.noiseBW_ch2 = EnumSeqParamNoiseBW.MHz_30;
                m_Setting.seq.loadCH1 = EnumSeqParamLoad.High_Z;
                m_Setting.seq.loadCH2 = EnumSeqParamLoad.High_Z;
                m_Setting.seq.load_dataCH1 = 50;
                m_Setting.seq.load_dataCH2 = 50;
                m_Setting.seq.extaddCH1 = EnumSeqParamExtAdd.Off;
                m_Setting.seq.extaddCH2 = EnumSeqParamExtAdd.Off;
                m_Setting.seq.stepOffCH1 = EnumSeqOffOn.Off;
                m_Setting.seq.stepOffCH2 = EnumSeqOffOn.Off;
            }
        }

        // 2.2  シーケンス操作情報の更新を行う
        public void UpdateSequenceRunState(int nStep, long Tick)
        {
            // Called with the step number reported by the run and a tick value; a negative step
            // means no sequence is running. The run counters are updated under the lock, and
            // m_SeqRunUpdateEvent is posted to the form when they change. nStep must index an
            // existing step.
            lock (this)
            {
                // A negative step resets every counter, forces the status to Stop and notifies the
                // form.
                if (nStep < 0)
                {
                    m_RunStep = -1;
                    m_BackUpStatus = EnumSeqOpeStatus.Seq_Stop;
                    m_BackUpTick = 0;
                    m_RunStepTargetTick = 0;
                    m_RunStepElapTick = 0;
                    m_RunTotalElapTick = 0;
                    // BeginInvoke only queues the delegate, so the form's handler runs after this
                    // method has returned.
                    m_frmParent.BeginInvoke(m_SeqRunUpdateEvent);
                    return;
                }

                EnumSeqOpeStatus status;
                // The live status comes from the common data's operation bits. Run takes
                // precedence over Hold, and neither bit means Stop.
                if (m_pCmnData.IsOpeStatus(EnumOpeStatusBit.Seq_Run))
                {
                    status = EnumSeqOpeStatus.Seq_Run;
                }
                else if (m_pCmnData.IsOpeStatus(EnumOpeStatusBit.Seq_Hold))
                {
                    status = EnumSeqOpeStatus.Seq_Hold;
                }
                else
                {
                    status = EnumSeqOpeStatus.Seq_Stop;
                }

                // ｵﾍﾟﾚｰｼｮﾝ状態に合わせてﾃﾞｰﾀ更新
                if (m_BackUpStatus != status)
                {
                    // Hold to Run restarts the step's count and sets the baseline to this tick, so
                    // the resumed run first measures a zero gap and posts nothing on this call.
                    // Run to Hold also falls through below, so the gap up to the hold is counted
                    // once more.
                    if (m_BackUpStatus == EnumSeqOpeStatus.Seq_Hold && status == EnumSeqOpeStatus.Seq_Run)
                    {
                        // ﾎｰﾙﾄﾞからﾗﾝ
                        m_RunStepElapTick = 0;
                        m_BackUpTick = Tick;
                    }
                    else if (m_BackUpStatus == EnumSeqOpeStatus.Seq_Run && status == EnumSeqOpeStatus.Seq_Hold)
                    {
                        // ﾗﾝからﾎｰﾙﾄﾞ（ステップは動かない）
                    }
                    else if (m_BackUpStatus == EnumSeqOpeStatus.Seq_Stop && status == EnumSeqOpeStatus.Seq_Run)
                    {
                        // ﾗﾝ
                        m_RunStep = -1;
                        // Stop to Run starts from nothing with the baseline at this tick. The step
                        // index stays -1 until the first counted update reports a step.
                        m_BackUpStatus = EnumSeqOpeStatus.Seq_Run;
                        m_BackUpTick = Tick;
                        m_RunStepTargetTick = 0;
                        m_RunStepElapTick = 0;
                        m_RunTotalElapTick = 0;
                    }
                    else
                    {
                        // All other changes return here. Run to Stop resets and notifies; other
                        // changes, such as Hold to Stop, return without storing the new status, so
                        // m_BackUpStatus keeps its previous value.
                        if (m_BackUpStatus == EnumSeqOpeStatus.Seq_Run && status == EnumSeqOpeStatus.Seq_Stop)
                        {
                            // 終了
                            m_RunStep = -1;
                            m_BackUpStatus = EnumSeqOpeStatus.Seq_Stop;
                            m_BackUpTick = 0;
                            m_RunStepTargetTick = 0;
                            m_RunStepElapTick = 0;
                            m_RunTotalElapTick = 0;
                            m_frmParent.BeginInvoke(m_SeqRunUpdateEvent);
                        }
                        return;
                    }
                }
                else if (m_BackUpStatus != EnumSeqOpeStatus.Seq_Run)
                {
                    // 運転状態でなければ更新は必要ない
                    return;
                }
                // 保存しておく
                m_BackUpStatus = status;

                // 設定されていない時刻ならば何もできないので処理を抜ける
                if (m_BackUpTick == 0)
                {
                    m_BackUpTick = Tick;
                    return;
                }
                // The gap since the last update; the total grows by it whether or not it reaches
                // UPDATE_TICK.
                long elap = Tick - m_BackUpTick;
                // The baseline moves to this tick before the UPDATE_TICK test, so a short gap is
                // not carried into the next one: updates 40 ticks apart add 40 to the total each
                // time while the step count stays put.
                m_BackUpTick = Tick;

                // 合計時間の更新
                m_RunTotalElapTick += elap;

                // 現在ステップからの経過時間を更新
                if (elap < UPDATE_TICK)
                {
                    return;
                }
                // A change of reported step loads the new step's target and restarts its count at
                // 0, dropping the gap that led up to the change.
                if (m_RunStep != nStep)
                {
                    // ステップ遷移
                    m_RunStepTargetTick = (long)(m_Setting.datalist[nStep].cmn.time * 10000.0);
                    m_RunStepElapTick = 0;
                    m_RunStep = nStep;
                }
                else
                {
                    // 現在ステップ継続
                    m_RunStepElapTick += elap;
                    // The step count is wound back by one target length when it passes it: a
                    // target of 1000 with a count of 950 and a gap of 200 gives 150.
                    if (m_RunStepElapTick > m_RunStepTargetTick)
                    {
                        // 最大ステップ時間を超えていたら、最大ｽﾃｯﾌﾟ時間分戻る
                        m_RunStepElapTick -= m_RunStepTargetTick;
                    }
                }
                // The form is notified only by updates that get this far, which needs a gap of at
                // least UPDATE_TICK.
                m_frmParent.BeginInvoke(m_SeqRunUpdateEvent);
            }
        }

        // 2.3  シーケンスパラメータ更新
        public void UpdateSequenceParam()
        {
            lock (this)
            {
                // Posts the parameter-changed delegate to the form. The lock orders it with other
                // posts, but the handler runs later on the UI thread.
                m_frmParent.BeginInvoke(m_SeqPrmUpdateEvent);
            }
        }

        // 外部シーケンスコマンドの取得
        public string GetSeqCommand(EnumSeqPrmCmd type)
        {
            // Returns the command text for type from the table, indexed by the enum's value.
            string Command = "";
            lock (this)
            {
                // The enum's zero value also carries the whole sequence from MakeSeqData as a
                // length-prefixed block: the command, '#', the number of digits in the length, the
                // length, then the data.
                if (type == default(EnumSeqPrmCmd))
                {
                    string sData = MakeSeqData();
                    string sDataLength = sData.Length.ToString();
                    // Data of 1234 characters gives the length text 1234, whose own length is 4,
                    // so the command is followed by #41234 and then the data. Lengths are
                    // String.Length counts of UTF-16 characters.
                    string sDataLengthLength = sDataLength.Length.ToString();

                    Command = string.Format("{0}#{1}{2}{3}", m_Table.command[(int)type], sDataLengthLength, sDataLength, sData);
                }
                else
                {
                    Command = m_Table.command[(int)type];
                }
            }
            return Command;
        }

        // スタートステップ
        public int GetStartStep()
        {
            // These accessors read and write m_Setting.seq directly and take no lock, unlike
            // SaveSeqSetting, which writes the same fields under it.
            return m_Setting.seq.startstep;
        }
        public void SettingStartStep(int startstep)
        {
            m_Setting.seq.startstep = startstep;
        }

        // トリガーモード
        public DataCommon.EnumSeqParamTrigMode GetTrigMode()
        {
            return m_Setting.seq.trigMode;
        }
        public void SettingTrigMode(DataCommon.EnumSeqParamTrigMode trigMode)
        {
            m_Setting.seq.trigMode = trigMode;
        }

        // トリガーレベル
        public DataCommon.EnumSeqParamTrigLevel GetTrigLevel()
        {
            return m_Setting.seq.trigLevel;
        }
        public void SettingTrigLevel(DataCommon.EnumSeqParamTrigLevel trigLevel)
        {
            m_Setting.seq.trigLevel = trigLevel;
        }

        // トリガーレベル値
        public double GetTrigData()
        {
            return m_Setting.seq.trigData;
        }
        public void SettingTrigData(double trigData)
        {
            m_Setting.seq.trigData = trigData;
        }

        // 外部制御
        public DataCommon.EnumSeqParamExtCtrl GetExlCtrl()
        {
            return m_Setting.seq.extctrl;
        }
        public void SettingExtCtrl(DataCommon.EnumSeqParamExtCtrl extctrl)
        {
            m_Setting.seq.extctrl = extctrl;
        }

        // マルチI/O
        public DataCommon.EnumSeqParamMulti GetMulti()
        {
            return m_Setting.seq.multi;
        }
        public void SettingMulti(DataCommon.EnumSeqParamMulti multi)
        {
            m_Setting.seq.multi = multi;
        }

        // 同期出力
        public DataCommon.EnumSeqParamSyncOut GetSyncOut()
        {
            return m_Setting.seq.syncout;
        }
        public void SettingSyncOut(DataCommon.EnumSeqParamSyncOut syncout)
        {
            m_Setting.seq.syncout = syncout;
        }

        // ノイズ帯域 CH1
        public DataCommon.EnumSeqParamNoiseBW GetNoiseCH1()
        {
            return m_Setting.seq.noiseBW_ch1;
        }
        public void SettingNoiseCH1(DataCommon.EnumSeqParamNoiseBW noiseBW_ch1)
        {
            m_Setting.seq.noiseBW_ch1 = noiseBW_ch1;
        }

        // ノイズ帯域 CH2
        public DataCommon.EnumSeqParamNoiseBW GetNoiseCH2()
        {
            return m_Setting.seq.noiseBW_ch2;
        }
        public void SettingNoiseCH2(DataCommon.EnumSeqParamNoiseBW noiseBW_ch2)
        {
            m_Setting.seq.noiseBW_ch2 = noiseBW_ch2;
        }

        // 負荷 CH1
        public DataCommon.EnumSeqParamLoad GetLoadCH1()
        {
            return m_Setting.seq.loadCH1;
        }
        public void SettingLoadCH1(DataCommon.EnumSeqParamLoad loadCH1)
        {
            m_Setting.seq.loadCH1 = loadCH1;
        }

        // 負荷 CH2
        public DataCommon.EnumSeqParamLoad GetLoadCH2()
        {
            return m_Setting.seq.loadCH2;
        }
        public void SettingLoadCH2(DataCommon.EnumSeqParamLoad loadCH2)
        {
            m_Setting.seq.loadCH2 = loadCH2;
        }

        // 負荷値 CH1
        public int GetLoadDataCH1()
        {
            return m_Setting.seq.load_dataCH1;
        }
        public void SettingLoadDataCH1(int load_dataCH1)
        {
            m_Setting.seq.load_dataCH1 = load_dataCH1;
        }

        // 負荷値 CH2
        public int GetLoadDataCH2()
        {
            return m_Setting.seq.load_dataCH2;
        }
        public void SettingLoadDataCH2(int load_dataCH2)
        {
            m_Setting.seq.load_dataCH2 = load_dataCH2;
        }

        // 外部加算 CH1
        public DataCommon.EnumSeqParamExtAdd GetExtAddCH1()
        {
            return m_Setting.seq.extaddCH1;
        }
        public void SettingExtAddCH1(DataCommon.EnumSeqParamExtAdd extaddCH1)
        {
            m_Setting.seq.extaddCH1 = extaddCH1;
        }

        // 外部加算 CH2
        public DataCommon.EnumSeqParamExtAdd GetExtAddCH2()
        {
            return m_Setting.seq.extaddCH2;
        }
        public void SettingExtAddCH2(DataCommon.EnumSeqParamExtAdd extaddCH2)
        {
            m_Setting.seq.extaddCH2 = extaddCH2;
        }

        // 停止時出力 CH1
        public DataCommon.EnumSeqOffOn GetStepOffCH1()
        {
            return m_Setting.seq.stepOffCH1;
        }
        public void SettingStepOffCH1(DataCommon.EnumSeqOffOn stepOffCH1)
        {
            m_Setting.seq.stepOffCH1 = stepOffCH1;
        }

        // 停止時出力 CH2
        public DataCommon.EnumSeqOffOn GetStepOffCH2()
        {
            return m_Setting.seq.stepOffCH2;
        }
        public void SettingStepOffCH2(DataCommon.EnumSeqOffOn stepOffCH2)
        {
            m_Setting.seq.stepOffCH2 = stepOffCH2;
        }

        /// <summary>
        /// Renders the sequence as the text block GetSeqCommand sends: [FILE]; [SYSTEM] with the
        /// model and channel count; then [DATA] with the sequence line, trigger level, per-channel
        /// parameters, one STEP line per step and one CHAN line per step and channel. Numbers are
        /// formatted by string.Format in the current culture, and no lock is taken here.
        /// </summary>
        public string MakeSeqData()
        {
            int i, j;
            string s = "";

            s += "[FILE]\r\n";
            s += "VERSION=\"1.00\"\r\n";
            s += "[SYSTEM]\r\n";
            int ch;
            // The model sets the channel count: 1, 2, or 4 for any other model. Only two channels
            // are stored, so channels past the second reuse Ch1's parameters in the parameter
            // loops and Ch2's data in the CHAN lines.
            switch (m_pCmnData.Model)
            {
                case EnumModel.WF1983:
                    ch = 1;
                    s += "MODEL=\"WF1983\"\r\n";
                    s += "NCHAN=1\r\n";
                    break;
                case EnumModel.WF1984:
                    ch = 2;
                    s += "MODEL=\"WF1984\"\r\n";
                    s += "NCHAN=2\r\n";
                    break;
                default:
                    ch = 4;
                    s += "MODEL=\"WF1986\"\r\n";
                    s += "NCHAN=4\r\n";
                    break;
            }
            s += "VERSION=\"1.00\"\r\n";
            s += "[DATA]\r\n";
            // SEQ line order: start step, sync mode, external control, multi I/O mode and trigger
            // mode, each after a comma and a space.
            s += "SEQ=";
            s += string.Format("{0}", m_Setting.seq.startstep);
            switch (m_Setting.seq.syncout)
            {
                case EnumSeqParamSyncOut.Sync: s += ", SYNC"; break;
                default: s += ", SSYN"; break;
            }
            // External control writes ON only for Enable; any other value writes OFF.
            s += (m_Setting.seq.extctrl == EnumSeqParamExtCtrl.Enable) ? ", ON" : ", OFF";
            switch (m_Setting.seq.multi)
            {
                case EnumSeqParamMulti.Start: s += ", STAR"; break;
                default: s += ", SBR"; break;
            }
            switch (m_Setting.seq.trigMode)
            {
                case EnumSeqParamTrigMode.Off: s += ", OFF"; break;
                case EnumSeqParamTrigMode.Positive: s += ", POS"; break;
                default: s += ", NEG"; break;
            }
            s += "\r\n";
            // TTL writes the keyword; any other level writes trigData as a number.
            switch (m_Setting.seq.trigLevel)
            {
                case EnumSeqParamTrigLevel.TTL: s += "TRGTH=TTL\r\n"; break;
                default: s += string.Format("TRGTH={0}\r\n", m_Setting.seq.trigData); break;
            }
            for (i = 0; i < ch; i++)
            {
                // Param
                EnumSeqParamNoiseBW e;
                switch (i)
                {
                    case 0: e = m_Setting.seq.noiseBW_ch1; break;
                    case 1: e = m_Setting.seq.noiseBW_ch2; break;
                    default: e = m_Setting.seq.noiseBW_ch1; break;
                }
                // Noise bandwidth codes here run the other way from the binary file: kHz_100 is 1
                // up to MHz_30 as 6, and Full or any other value is 7. With MHz_30 on Ch1 the line
                // reads NOISEBW#1=6.
                switch (e)
                {
                    case DataCommon.EnumSeqParamNoiseBW.kHz_100: s += string.Format("NOISEBW#{0}=1\r\n", i + 1); break;
                    case DataCommon.EnumSeqParamNoiseBW.kHz_300: s += string.Format("NOISEBW#{0}=2\r\n", i + 1); break;
                    case DataCommon.EnumSeqParamNoiseBW.MhHz_1: s += string.Format("NOISEBW#{0}=3\r\n", i + 1); break;
                    case DataCommon.EnumSeqParamNoiseBW.MHz_3: s += string.Format("NOISEBW#{0}=4\r\n", i + 1); break;
                    case DataCommon.EnumSeqParamNoiseBW.MHz_10: s += string.Format("NOISEBW#{0}=5\r\n", i + 1); break;
                    case DataCommon.EnumSeqParamNoiseBW.MHz_30: s += string.Format("NOISEBW#{0}=6\r\n", i + 1); break;
                    default: s += string.Format("NOISEBW#{0}=7\r\n", i + 1); break;
                }
            }
            for (i = 0; i < ch; i++)
            {
                // Param
                EnumSeqParamExtAdd e;
                switch (i)
                {
                    case 0: e = m_Setting.seq.extaddCH1; break;
                    case 1: e = m_Setting.seq.extaddCH2; break;
                    default: e = m_Setting.seq.extaddCH1; break;
                }
                // Values not listed fall to X15.
                switch (e)
                {
                    case DataCommon.EnumSeqParamExtAdd.Off: s += string.Format("EXTADD#{0}=OFF\r\n", i + 1); break;
                    case DataCommon.EnumSeqParamExtAdd.x04: s += string.Format("EXTADD#{0}=X0.4\r\n", i + 1); break;
                    case DataCommon.EnumSeqParamExtAdd.x2: s += string.Format("EXTADD#{0}=X2\r\n", i + 1); break;
                    case DataCommon.EnumSeqParamExtAdd.x10: s += string.Format("EXTADD#{0}=X10\r\n", i + 1); break;
                    default: s += string.Format("EXTADD#{0}=X15\r\n", i + 1); break;
                }
            }
            for (i = 0; i < ch; i++)
            {
                // Param
                EnumSeqOffOn e;
                switch (i)
                {
                    case 0: e = m_Setting.seq.stepOffCH1; break;
                    case 1: e = m_Setting.seq.stepOffCH2; break;
                    default: e = m_Setting.seq.stepOffCH1; break;
                }
                // Off writes OFF for the channel's output, and any other value writes ON.
                if (e == EnumSeqOffOn.Off)
                {
                    s += string.Format("OUTPUT#{0}=OFF\r\n", i + 1);
                }
                else
                {
                    s += string.Format("OUTPUT#{0}=ON\r\n", i + 1);
                }
            }
            for (i = 0; i < ch; i++)
            {
                // Param
                EnumSeqParamLoad e;
                int data;
                switch (i)
                {
                    case 0: e = m_Setting.seq.loadCH1; data = m_Setting.seq.load_dataCH1; break;
                    case 1: e = m_Setting.seq.loadCH2; data = m_Setting.seq.load_dataCH2; break;
                    default: e = m_Setting.seq.loadCH1; data = m_Setting.seq.load_dataCH1; break;
                }
                // High_Z writes INF; any other load mode writes load_data as the value.
                if (e == EnumSeqParamLoad.High_Z)
                {
                    s += string.Format("LOAD#{0}=INF\r\n", i + 1);
                }
                else
                {
                    s += string.Format("LOAD#{0}={1}\r\n", i + 1, data);
                }
            }
            // STEP lines are numbered from 0 by list position, not by the steps' no field.
            for (i = 0; i < m_Setting.datalist.Count; i++)
            {
                s += string.Format("STEP#{0}=", i);
                // time is divided by 100000 on output, so a stored 150000 prints as 1.5.
                s += string.Format("{0}", m_Setting.datalist[i].cmn.time / 100000.0);
                // Continue writes CONT and every other step mode STOP, so the text carries only
                // two modes.
                if (m_Setting.datalist[i].cmn.step_mode == DataCommon.EnumSeqStepMode.Continue)
                {
                    s += ", CONT";
                }
                else
                {
                    s += ", STOP";
                }
                s += string.Format(", {0}", Convert.ToInt32(m_Setting.datalist[i].cmn.AutoHold));
                s += string.Format(", {0}", Convert.ToInt32(m_Setting.datalist[i].cmn.step_code));
                s += string.Format(", {0}", Convert.ToInt32(m_Setting.datalist[i].cmn.state_branch_enable));
                s += string.Format(", {0}", m_Setting.datalist[i].cmn.state_branch);
                s += string.Format(", {0}", Convert.ToInt32(m_Setting.datalist[i].cmn.event_branch_enable));
                s += string.Format(", {0}", m_Setting.datalist[i].cmn.event_branch);
                s += string.Format(", {0}", Convert.ToInt32(m_Setting.datalist[i].cmn.jump_step_enable));
                s += string.Format(", {0}", m_Setting.datalist[i].cmn.jump_step);
                // A disabled repeat count writes INF and an enabled one ON; the count itself
                // follows in both cases.
                if (m_Setting.datalist[i].cmn.jump_num_enable == false)
                {
                    s += string.Format(", {0}", "INF");
                }
                else
                {
                    s += string.Format(", {0}", "ON");
                }
                s += string.Format(", {0}", m_Setting.datalist[i].cmn.jump_num);
                s += string.Format(", {0}", Convert.ToInt32(m_Setting.datalist[i].cmn.end_phase_enable));
                {
                    double tmpd;
                    // end_phase is divided by 1000 and printed with three decimals, so 90000
                    // prints as 90.000.
                    tmpd = (m_Setting.datalist[i].cmn.end_phase) / 1000.0;
                    s += string.Format(", {0:F3}", tmpd);
                }
                s += "\r\n";
            }
            for (i = 0; i < m_Setting.datalist.Count; i++)
            {
                for (j = 0; j < ch; j++)
                {
                    tagAreaData data;
                    // Channel 0 reads area, and every later channel reads areaCh2.
                    if (j == 0)
                    {
                        data = m_Setting.datalist[i].area;
                    }
                    else
                    {
                        data = m_Setting.datalist[i].areaCh2;
                    }

                    // CHAN#step#channel, with the channel counted from 1, so step 0 on Ch2 is
                    // CHAN#0#2.
                    s += string.Format("CHAN#{0}#{1}=", i, j + 1);
                    switch (data.wave)
                    {
                        case DataCommon.EnumWaveType.Sin: s += "SIN"; break;
                        case DataCommon.EnumWaveType.Squ: s += "SQU"; break;
                        case DataCommon.EnumWaveType.Ramp: s += "RAMP"; break;
                        case DataCommon.EnumWaveType.Noise: s += "NOIS"; break;
                        case DataCommon.EnumWaveType.DC: s += "DC"; break;
                        default: s += "USER"; break;
                    }
                    s += string.Format(", {0}", data.arb);
                    // Each range mode writes two words, polarity then scale; Inv2 and any other
                    // value write INV, MFS.
                    switch (data.amplt_range)
                    {
                        case DataCommon.EnumSepAmpltRangeMode.Norm0: s += ", NORM, FS"; break;
                        case DataCommon.EnumSepAmpltRangeMode.Norm1: s += ", NORM, PFS"; break;
                        case DataCommon.EnumSepAmpltRangeMode.Norm2: s += ", NORM, MFS"; break;
                        case DataCommon.EnumSepAmpltRangeMode.Inv0: s += ", INV, FS"; break;
                        case DataCommon.EnumSepAmpltRangeMode.Inv1: s += ", INV, PFS"; break;
                        default: s += ", INV, MFS"; break;
                    }
                    // duty_extend is written by its enum name in upper case, so the names of
                    // EnumSeqOffOn decide this text.
                    s += string.Format(", {0}", data.duty_extend.ToString().ToUpper());
                    // Frequency divided by 100000000, amplitude and offset by 10000, phase by
                    // 1000, duty by 10000 and symmetry by 100 undo the stored scaling; an
                    // amplitude of 25000 prints as 2.5.
                    s += string.Format(", {0}", data.freq / 100000000.0);// 1e8
                    // Mode words: Const writes CONS, Keep writes KEEP and any other mode SWE, the
                    // same for every field that has a mode.
                    switch (data.freq_mode)
                    {
                        case DataCommon.EnumSeqCtrlMode.Const: s += ", CONS"; break;
                        case DataCommon.EnumSeqCtrlMode.Keep: s += ", KEEP"; break;
                        default: s += ", SWE"; break;
                    }
                    s += string.Format(", {0}", data.amplt / (double)10000);
                    switch (data.amplt_mode)
                    {
                        case DataCommon.EnumSeqCtrlMode.Const: s += ", CONS"; break;
                        case DataCommon.EnumSeqCtrlMode.Keep: s += ", KEEP"; break;
                        default: s += ", SWE"; break;
                    }
                    s += string.Format(", {0}", data.offset / (double)10000);
                    switch (data.offset_mode)
                    {
                        case DataCommon.EnumSeqCtrlMode.Const: s += ", CONS"; break;
                        case DataCommon.EnumSeqCtrlMode.Keep: s += ", KEEP"; break;
                        default: s += ", SWE"; break;
                    }
                    s += string.Format(", {0}", data.phase_start / 1000.0);
                    switch (data.phase_start_mode)
                    {
                        case DataCommon.EnumSeqCtrlMode.Const: s += ", CONS"; break;
                        case DataCommon.EnumSeqCtrlMode.Keep: s += ", KEEP"; break;
                        default: s += ", SWE"; break;
                    }
                    s += string.Format(", {0}", data.duty / (double)10000);
                    switch (data.duty_mode)
                    {
                        case DataCommon.EnumSeqCtrlMode.Const: s += ", CONS"; break;
                        case DataCommon.EnumSeqCtrlMode.Keep: s += ", KEEP"; break;
                        default: s += ", SWE"; break;
                    }
                    s += string.Format(", {0}", data.symm / (double)100);
                    s += "\r\n";
                }
            }

            // The block ends with the last CHAN line's CRLF; no closing marker follows.
            return s;
        }
    }
}
