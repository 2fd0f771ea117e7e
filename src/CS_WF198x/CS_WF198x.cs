/*
 * Provides two fixed dialogs. One lets the user pick a memory number from 1 to 30 for a store or
 * recall command and exposes the choice through MemoryNo. The other shows a progress bar that
 * can't be closed until OnProgressNotice receives a negative position or hits an exception.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CustomControl;
using DataCommon;

namespace CS_WF198x
{
	public class DlgMemOperation : Form
	{
		private EnumRmtOpeCmd m_Type;

		/// <summary>
		/// Stays -1 until the combo box selection first changes.
		/// </summary>
		private int m_nMemoryNo = -1;

		private IContainer components;

		private CustomButton Btn_Cancel;

		private CustomButton Btn_OK;

		private ComboBox Cmb_ArbAddr;

		private Label Lbl_MemNo;

		public int MemoryNo => m_nMemoryNo;

		public DlgMemOperation(EnumRmtOpeCmd type)
		{
			InitializeComponent();
			m_Type = type;
		}

		private void DlgMemOperation_Load(object sender, EventArgs e)
		{
			if (m_Type == EnumRmtOpeCmd.Store)
			{
				for (int i = 1; i <= 30; i++)
				{
					Cmb_ArbAddr.Items.Add(i);
				}
			}
			else if (m_Type == EnumRmtOpeCmd.Recall)
			{
				for (int j = 1; j <= 30; j++)
				{
					Cmb_ArbAddr.Items.Add(j);
				}
			}
			else
			{
				Close();
			}
			Text = EnumTextMgr.GetDispText(m_Type);
			// Setting index 0 raises SelectedIndexChanged, so MemoryNo becomes the first item, 1,
			// as soon as the dialog loads.
			Cmb_ArbAddr.SelectedIndex = 0;
		}

		/// <summary>
		/// Btn_OK's DialogResult is OK, so clicking it closes the dialog, and MemoryNo still holds
		/// the last selection.
		/// </summary>
		private void Btn_OK_Click(object sender, EventArgs e)
		{
			int num = ((m_Type == EnumRmtOpeCmd.Store) ? 1 : 0);
			if (m_nMemoryNo >= num)
			{
				_ = m_nMemoryNo;
			}
		}

		private void Btn_Cancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void Cmb_ArbAddr_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The items were added in Load as boxed ints, so the cast unboxes them; picking the
			// third entry gives 3.
			m_nMemoryNo = (int)Cmb_ArbAddr.SelectedItem;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(DlgMemOperation));
			Cmb_ArbAddr = new System.Windows.Forms.ComboBox();
			Lbl_MemNo = new System.Windows.Forms.Label();
			Btn_Cancel = new CustomControl.CustomButton();
			Btn_OK = new CustomControl.CustomButton();
			SuspendLayout();
			Cmb_ArbAddr.AccessibleDescription = null;
			Cmb_ArbAddr.AccessibleName = null;
			componentResourceManager.ApplyResources(Cmb_ArbAddr, "Cmb_ArbAddr");
			Cmb_ArbAddr.BackgroundImage = null;
			Cmb_ArbAddr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			Cmb_ArbAddr.FormattingEnabled = true;
			Cmb_ArbAddr.Name = "Cmb_ArbAddr";
			Cmb_ArbAddr.SelectedIndexChanged += new System.EventHandler(Cmb_ArbAddr_SelectedIndexChanged);
			Lbl_MemNo.AccessibleDescription = null;
			Lbl_MemNo.AccessibleName = null;
			componentResourceManager.ApplyResources(Lbl_MemNo, "Lbl_MemNo");
			Lbl_MemNo.Name = "Lbl_MemNo";
			Btn_Cancel.AccessibleDescription = null;
			Btn_Cancel.AccessibleName = null;
			componentResourceManager.ApplyResources(Btn_Cancel, "Btn_Cancel");
			Btn_Cancel.BackgroundImage = null;
			Btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			Btn_Cancel.Name = "Btn_Cancel";
			Btn_Cancel.UseVisualStyleBackColor = true;
			Btn_Cancel.Click += new System.EventHandler(Btn_Cancel_Click);
			Btn_OK.AccessibleDescription = null;
			Btn_OK.AccessibleName = null;
			componentResourceManager.ApplyResources(Btn_OK, "Btn_OK");
			Btn_OK.BackgroundImage = null;
			Btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			Btn_OK.Name = "Btn_OK";
			Btn_OK.UseVisualStyleBackColor = true;
			Btn_OK.Click += new System.EventHandler(Btn_OK_Click);
			AcceptButton = Btn_OK;
			AccessibleDescription = null;
			AccessibleName = null;
			componentResourceManager.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			BackColor = System.Drawing.Color.FromArgb(244, 249, 255);
			BackgroundImage = null;
			CancelButton = Btn_Cancel;
			ControlBox = false;
			Controls.Add(Btn_Cancel);
			Controls.Add(Btn_OK);
			Controls.Add(Cmb_ArbAddr);
			Controls.Add(Lbl_MemNo);
			ForeColor = System.Drawing.Color.Black;
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			Icon = null;
			MaximizeBox = false;
			MinimizeBox = false;
			base.Name = "DlgMemOperation";
			ShowIcon = false;
			SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			base.Load += new System.EventHandler(DlgMemOperation_Load);
			ResumeLayout(false);
		}
	}
	public class DlgProgress : Form
	{
		protected bool m_bClose;

		private IContainer components;

		private Label Lbl_01;

		private ProgressBar Progress_01;

		public DlgProgress(string msg, int max)
		{
			InitializeComponent();
			// A negative max gives an indeterminate marquee; otherwise Value runs from 0 to max.
			if (max < 0)
			{
				Progress_01.Style = ProgressBarStyle.Marquee;
			}
			else
			{
				Progress_01.Style = ProgressBarStyle.Blocks;
				Progress_01.Maximum = max;
			}
			Lbl_01.Text = msg;
		}

		private void DlgProgress_Load(object sender, EventArgs e)
		{
		}

		private void DlgProgress_FormClosed(object sender, FormClosedEventArgs e)
		{
		}

		private void DlgProgress_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Cancels every close attempt unless OnProgressNotice has set m_bClose first.
			e.Cancel = !m_bClose;
		}

		public void OnProgressNotice(int pos)
		{
			try
			{
				if (pos < 0)
				{
					// The flag must be set before Close, or FormClosing would cancel the close.
					m_bClose = true;
					Close();
				}
				else
				{
					Progress_01.Value = pos;
				}
			}
			catch (Exception ex)
			{
				// For example, a pos above Maximum makes the Value setter throw; the message is
				// shown and the dialog still closes.
				MessageBox.Show(ex.Message, "Exception");
				m_bClose = true;
				Close();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(DlgProgress));
			Lbl_01 = new System.Windows.Forms.Label();
			Progress_01 = new System.Windows.Forms.ProgressBar();
			SuspendLayout();
			componentResourceManager.ApplyResources(Lbl_01, "Lbl_01");
			Lbl_01.Name = "Lbl_01";
			Progress_01.ForeColor = System.Drawing.Color.ForestGreen;
			componentResourceManager.ApplyResources(Progress_01, "Progress_01");
			Progress_01.Name = "Progress_01";
			componentResourceManager.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			BackColor = System.Drawing.Color.FromArgb(244, 249, 255);
			ControlBox = false;
			Controls.Add(Progress_01);
			Controls.Add(Lbl_01);
			ForeColor = System.Drawing.Color.Black;
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.Name = "DlgProgress";
			base.Load += new System.EventHandler(DlgProgress_Load);
			base.FormClosed += new System.Windows.Forms.FormClosedEventHandler(DlgProgress_FormClosed);
			base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(DlgProgress_FormClosing);
			ResumeLayout(false);
		}
	}
}
