/*
 * A WinForms button that shows one picture at rest and another while the left mouse button or the
 * Space key is held down. The press handlers show the pressed picture and set the pushed flag, and
 * the release handlers restore the rest picture and clear the flag. Both image setters read that
 * flag, so a newly assigned picture appears at once only if it matches the button's current state.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CustomControl
{
	/// <summary>
	/// 「CustomButton」の概要の説明です。
	/// </summary>
	[
	Category("カスタムコントロール"),
	Description("通常状態と押下状態のイメージを指定できるボタンです。")
	]
	public class CustomButton : System.Windows.Forms.Button
	{
		protected System.Drawing.Image	m_imgOn;
		protected System.Drawing.Image	m_imgOff;
		/// <summary>
		/// Changes only when the matching picture is non-null, so a press with OnImage null leaves
		/// it false and the button keeps its rest picture.
		/// </summary>
		protected bool					m_bPushed;

		/// <summary>
		/// マウス左クリック押下時に表示するイメージを指定（取得）する
		/// </summary>
		[
		Category("Appearance"),
		Description("マウス左クリック押下状態時に表示されるイメージです。"),
		DefaultValue(typeof(Image), "なし")
		]
		public System.Drawing.Image OnImage
		{
			get { lock(this) { return(m_imgOn); } }
			set
			{
				lock(this)
				{
					m_imgOn = value;
					// While not pushed, the new picture is only stored and first appears on the
					// next press.
					if(m_bPushed) { this.Image = m_imgOn; }
				}
			}
		}

		/// <summary>
		/// 通常状態時に表示するイメージを指定（取得）する
		/// </summary>
		[
		Category("Appearance"),
		Description("通常状態に表示されるイメージです。"),
		DefaultValue(typeof(Image), "なし")
		]
		public System.Drawing.Image OffImage
		{
			get{ return(m_imgOff);}
			set
			{
				m_imgOff = value;
				if(!m_bPushed) { this.Image = m_imgOff; }
			}
		}

		public CustomButton()
		{
		}

		/// <summary>
		/// An Image already set before the handle is created takes precedence, and OffImage only
		/// fills an empty one.
		/// </summary>
		protected override void OnCreateControl()
		{
			// デフォルト値の設定
			if(this.Image == null && m_imgOff != null) { this.Image = m_imgOff; }

			// ベースへ
			base.OnCreateControl();
		}

		protected override void OnMouseDown(MouseEventArgs mevent)
		{
			lock(this)
			{
				// マウスのボタンが左クリック＋イメージが有効だったら
				if(mevent.Button == MouseButtons.Left && OnImage != null)
				{
					// 押下された状態のイメージを表示
					this.Image = OnImage;
					m_bPushed = true;
				}
			}

			// マウスダウン時のベースのメッセージ処理に引き渡し
			base.OnMouseDown(mevent);
		}

		protected override void OnMouseUp(MouseEventArgs mevent)
		{
			lock(this)
			{
				// マウスのボタンが左クリック＋イメージが有効だったら
				if(mevent.Button == MouseButtons.Left && OffImage != null)
				{
					// 通常のイメージを表示
					this.Image = OffImage;
					// Held keys and mouse buttons share this one flag, so releasing either
					// restores the rest picture even if the other is still down.
					m_bPushed = false;
				}
			}

			// マウスアップ時のベースのメッセージ処理に引き渡し
			base.OnMouseUp(mevent);
		}

		protected override void OnKeyDown(KeyEventArgs kevent)
		{
			lock(this)
			{
				// 押下されたのがスペースキー＋押下された状態のイメージが有効だったら
				if(kevent.KeyCode == Keys.Space && OnImage != null)
				{
					// 押下された状態のイメージを表示
					this.Image = OnImage;
					m_bPushed = true;
				}
			}

			// キー押下時のベースのメッセージ処理に引き渡し
			base.OnKeyDown(kevent);
		}

		protected override void OnKeyUp(KeyEventArgs kevent)
		{
			lock(this)
			{
				// 離されたのがスペースキー＋通常のイメージが有効だったら
				if(kevent.KeyCode == Keys.Space && OffImage != null)
				{
					// 通常のイメージを表示
					this.Image = OffImage;
					m_bPushed = false;
				}
			}

			// キー押上時のベースのメッセージ処理に引き渡し
			base.OnKeyUp(kevent);
		}
	}
}
