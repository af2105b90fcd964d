// Stand-in for the Infragistics NetAdvantage controls of namespace Infragistics.Win.Misc: only the
// members this program calls, written from its callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	/// <summary>A push button.</summary>
	public class UltraButton : Button
	{
		/// <summary>Kept only; the button looks the same either way.</summary>
		public bool HotTracking { get; set; }
	}

	/// <summary>A group box.</summary>
	public class UltraGroupBox : GroupBox
	{
	}

	/// <summary>A label.</summary>
	public class UltraLabel : Label
	{
	}

	/// <summary>
	/// A button showing an image and a drop-down arrow; a click drops down the control of its
	/// PopupItem below it.
	/// </summary>
	public class UltraDropDownButton : Button
	{
		private const int ArrowWidth = 12;
		private Appearance mAppearance = new Appearance();

		/// <summary>The image drawn on the button.</summary>
		public Appearance Appearance { get { return mAppearance; } }

		/// <summary>The drop-down shown by a click.</summary>
		public UltraPopupControlContainer PopupItem { get; set; }

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			if (PopupItem != null)
				PopupItem.Show(this);
		}

		/// <summary>Draws the button face, the image left of the text (centred without text) and the arrow.</summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			ControlPaint.DrawButton(g, ClientRectangle, Enabled ? ButtonState.Normal : ButtonState.Inactive);
			Rectangle Area = new Rectangle(3, 3, Width - ArrowWidth - 6, Height - 6);
			int TextLeft = Area.Left;
			Image Img = mAppearance.Image;
			if (Img != null)
			{
				int x = string.IsNullOrEmpty(Text) ? Area.Left + (Area.Width - Img.Width) / 2 : Area.Left + 2;
				int y = Area.Top + (Area.Height - Img.Height) / 2;
				if (Enabled)
					g.DrawImage(Img, x, y, Img.Width, Img.Height);
				else
					ControlPaint.DrawImageDisabled(g, Img, x, y, BackColor);
				TextLeft = x + Img.Width + 4;
			}
			if (!string.IsNullOrEmpty(Text))
				TextRenderer.DrawText(g, Text, Font, new Rectangle(TextLeft, Area.Top, Area.Right - TextLeft, Area.Height),
					Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
			int ax = Width - ArrowWidth / 2 - 4, ay = Height / 2;
			using (Brush b = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
				g.FillPolygon(b, new Point[] { new Point(ax - 3, ay - 1), new Point(ax + 4, ay - 1), new Point(ax, ay + 3) });
			if (Focused && ShowFocusCues)
				ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(ClientRectangle, -4, -4));
		}
	}

	/// <summary>Drops a control down below its owner, keeping the control's size.</summary>
	public class UltraPopupControlContainer : Component
	{
		private ToolStripDropDown mDropDown;
		private ToolStripControlHost mHost;
		private Control mOwner;

		/// <summary>Raised after the drop-down shows.</summary>
		public event EventHandler Opened;

		public UltraPopupControlContainer(IContainer container)
		{
			container.Add(this);
		}

		/// <summary>The control shown in the drop-down.</summary>
		public Control PopupControl { get; set; }

		/// <summary>Drops the PopupControl down below Owner, then raises Opened.</summary>
		public void Show(Control Owner)
		{
			if (PopupControl == null)
				return;
			if (mHost == null || mHost.Control != PopupControl)
			{
				Size ControlSize = PopupControl.Size;
				PopupControl.Visible = true;
				mHost = new ToolStripControlHost(PopupControl);
				mHost.AutoSize = false;
				mHost.Margin = Padding.Empty;
				mHost.Padding = Padding.Empty;
				mHost.Size = ControlSize;
				mDropDown = new ToolStripDropDown();
				mDropDown.Padding = Padding.Empty;
				mDropDown.Items.Add(mHost);
				// The drop-down is a window of its own: it goes with the form that owns it.
				Owner.FindForm().FormClosed += delegate { Dispose(); };
			}
			mOwner = Owner;
			mDropDown.Show(Owner, new Point(0, Owner.Height));
			PopupControl.Focus();
			Opened?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>Hides the drop-down and redraws its owner, whose image may have changed.</summary>
		public void Close()
		{
			if (mDropDown != null && mDropDown.Visible)
				mDropDown.Close();
			if (mOwner != null)
				mOwner.Invalidate();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && mDropDown != null)
				mDropDown.Dispose();
			base.Dispose(disposing);
		}
	}
}
