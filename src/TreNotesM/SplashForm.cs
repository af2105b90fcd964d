/*
 * Builds a borderless start-up window that shows the program's name and its assembly version, and
 * paints a one-pixel frame around it.
 */
namespace TreNotesM
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// The borderless start-up screen: the program's name and version, centred on the screen.
	/// </summary>
	internal class SplashForm : System.Windows.Forms.Form
	{
		private void InitializeComponent()
		{
			this.NameLabel = new System.Windows.Forms.Label();
			this.VersionLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// NameLabel
			// 
			this.NameLabel.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.NameLabel.Location = new System.Drawing.Point(8, 40);
			this.NameLabel.Name = "NameLabel";
			this.NameLabel.Size = new System.Drawing.Size(344, 48);
			this.NameLabel.TabIndex = 0;
			this.NameLabel.Text = "TreNotes";
			this.NameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// VersionLabel
			// 
			this.VersionLabel.Location = new System.Drawing.Point(8, 100);
			this.VersionLabel.Name = "VersionLabel";
			this.VersionLabel.Size = new System.Drawing.Size(344, 20);
			this.VersionLabel.TabIndex = 1;
			this.VersionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// SplashForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(360, 160);
			this.Controls.Add(this.VersionLabel);
			this.Controls.Add(this.NameLabel);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "SplashForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "TreNotes";
			this.ResumeLayout(false);
		}

		System.Windows.Forms.Label NameLabel;
		System.Windows.Forms.Label VersionLabel;

		public SplashForm()
		{
			// Required for Win Form Designer support
			InitializeComponent();
			VersionLabel.Text = "Version " + typeof(SplashForm).Assembly.GetName().Version.ToString();
		}

		/// <summary>
		/// A thin frame, since the form has no border of its own.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// One is subtracted because DrawRectangle covers width plus one pixels, so at 360 by
			// 160 the frame ends on pixels 359 and 159.
			e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
		}
	}
}
