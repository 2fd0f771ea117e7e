/*
 * Shows two status badges, overload and overheat, drawn as on/off images with centred text from
 * shared common data. SetDataInstance must be called before the control loads, because Load reads
 * each label's text only once. Until then, Load and Paint return early and the labels keep their
 * designer appearance. On each paint the handler finds the sender's table entry, asks the common
 * data which status bits are set, and draws the matching on or off image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CS_WF198x
{
    public partial class UCtrlStatus : UserControl
    {
        /// <summary>
        /// Null until SetDataInstance; both Load and Paint skip their work while it is null.
        /// </summary>
        private DataCommon.DataCommonMgr m_pCmnData = null;      //共通データ

        /// <summary>
        /// A struct, so the loops assign through m_LabelTable[ii].bit to change the array element
        /// in place; writing to a local copy would not update the table.
        /// </summary>
        private struct LabelInfo
        {
            public LabelInfo(Label Ctrl, DataCommon.EnumStatusType type, byte Bit, string Tooltip, Image OnImg, Image OffImg)
            {
                ctrl = Ctrl; statusType = type; bit = Bit; tooltip = Tooltip; on_img = OnImg; off_img = OffImg;
            }
            public Label ctrl;                         //ステータスラベルへの参照
            public DataCommon.EnumStatusType statusType;   //ステータスラベルが示す内容
            public byte bit;                       //ステータスラベルが対応するビット
            public string tooltip;                   //LabelにMouseを置いた際に表示するTooltip
            public Image on_img;                   //ON時のラベル画像
            public Image off_img;                  //OFF時のラベル画像
        }
        /// <summary>
        /// Entry order matters: the index ii is passed to GetCtrlStatusTxt, so entry 0 gets status
        /// text 0.
        /// </summary>
        private LabelInfo[] m_LabelTable;             //上記構造体の配列

        /// <summary>
        /// ステータス表示ユーザーコントロールのコンストラクタ
        /// </summary>
        public UCtrlStatus()
        {
            // Must run before the table is built, since the table captures the label references
            // that InitializeComponent creates.
            InitializeComponent();

            //ステータスラベル配列の初期化
            m_LabelTable = new LabelInfo[] {
                new LabelInfo( Lbl_Status01, DataCommon.EnumStatusType.Overload, 0 , CS_WF198x.Properties.Resources.StatusTooltip_Overload, CS_WF198x.Properties.Resources.StatusAlert_ON, CS_WF198x.Properties.Resources.StatusAlert_OFF ),
                new LabelInfo( Lbl_Status02, DataCommon.EnumStatusType.Overheat, 0 , CS_WF198x.Properties.Resources.StatusTooltip_OutpOff, CS_WF198x.Properties.Resources.StatusWarn_ON, CS_WF198x.Properties.Resources.StatusWarn_OFF)
            } ;

            }

            /// <summary>
            /// ユーザーコントロールのロード時に呼び出される関数
            /// </summary>
            private void UCtrlStatus_Load( object sender, EventArgs e )
            {
                if ( m_pCmnData == null ){ return;}

                DataCommon.EnumModel mdl =  m_pCmnData.Model ;

                int ii;
                for (ii = 0; ii < m_LabelTable.Length; ii++)
                {
                    //ステータス名をラベルから取得
                    m_LabelTable[ii].bit = 0;
                    // Text comes from the common data by table index; an empty string hides the
                    // label on the next line.
                    m_LabelTable[ii].ctrl.Text = m_pCmnData.GetCtrlStatusTxt(ii);
                    m_LabelTable[ii].ctrl.Visible = (m_LabelTable[ii].ctrl.Text == "") ? false : true;

                    //チップを各ビットコントロールにセット
                    Tip_Status.SetToolTip(m_LabelTable[ii].ctrl, m_LabelTable[ii].tooltip);
                }
            }

            /// <summary>
            /// ステータスコントロールのペイント時に呼び出される関数
            /// </summary>
            private void Lbl_Status_Paint( object sender, PaintEventArgs e )
            {
                if ( m_pCmnData == null ){ return;}

                Label ctrl = null;
                Image img = null ;

                int ii;
                for (ii = 0; ii < m_LabelTable.Length; ii++)
                {
                    // Matches the label being painted to its table entry; an unmatched sender
                    // leaves ctrl and img null, and the method returns below.
                    if ( m_LabelTable[ii].ctrl.Equals( sender ) )
                    {
                        ctrl = m_LabelTable[ii].ctrl;

                        if ( m_LabelTable[ii].statusType == DataCommon.EnumStatusType.Overload )
                        {
                            // Overload bits are tested in the order 0, 1, 10, 11, 12, and the
                            // first set bit selects the on image. If bits 1 and 11 are both set,
                            // the loop stops at bit 1 with bit left as 1. If none is set, bit ends
                            // at 12 and the off image is used.
                            m_LabelTable[ii].bit = 0 ;
                            if ( m_pCmnData.IsOvldStatus( m_LabelTable[ii].bit ) )
                            {
                                img = m_LabelTable[ii].on_img;
                                break;
                            }

                            m_LabelTable[ii].bit = 1;
                            if ( m_pCmnData.IsOvldStatus( m_LabelTable[ii].bit ) )
                            {
                                img = m_LabelTable[ii].on_img;
                                break;
                            }

                            m_LabelTable[ii].bit = 10;
                            if ( m_pCmnData.IsOvldStatus( m_LabelTable[ii].bit ) )
                            {
                                img = m_LabelTable[ii].on_img;
                                break;
                            }

                            m_LabelTable[ii].bit = 11;
                            if ( m_pCmnData.IsOvldStatus( m_LabelTable[ii].bit ) )
                            {
                                img = m_LabelTable[ii].on_img;
                                break;
                            }

                            m_LabelTable[ii].bit = 12;
                            if ( m_pCmnData.IsOvldStatus( m_LabelTable[ii].bit ) )
                            {
                                img = m_LabelTable[ii].on_img;
                                break;
                            }

                            img = m_LabelTable[ii].off_img;
                            break;
                        }
                        else if ( m_LabelTable[ii].statusType == DataCommon.EnumStatusType.Overheat )
                        {
                            // Overheat depends on bit 4 alone.
                            m_LabelTable[ii].bit = 4 ;

                            img = m_pCmnData.IsOverHeat( m_LabelTable[ii].bit ) ? m_LabelTable[ii].on_img : m_LabelTable[ii].off_img;
                            break;
                        }
                        else
                        {
                            // Any other status type always shows the off image.
                            img = m_LabelTable[ii].off_img;
                            break;
                        }
                    }
                }

                if (ctrl == null || img == null)
                {
                    return;
                }

                //ラベルを指定された画像に書き換える
                e.Graphics.DrawImage(img, ctrl.ClientRectangle);

                //文字列中央ぞろえ
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;

                //文字をラベルに描画
                e.Graphics.DrawString(ctrl.Text, ctrl.Font, new SolidBrush(ctrl.ForeColor), ctrl.ClientRectangle, sf);
            }

            /// <summary>
            /// 共通データクラスの参照取得
            /// </summary>
            public void SetDataInstance( ref DataCommon.DataCommonMgr DataCmn )
            {
                // Only stores the instance; the ref parameter is read but not reassigned.
                m_pCmnData = DataCmn;
            }

            private void Lbl_Status01_Click( object sender, EventArgs e )
            {

            }

    }
}
