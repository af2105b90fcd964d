/*
 * Paints a vertical-gradient progress bar in place onto a bitmap the caller supplies; Generate
 * must run before ProgressBitmap returns the painted image.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace TreNotesM
{
	/// <summary>
	/// Draws a progress bar onto an item bitmap.
	/// </summary>
	internal class ProgressBmp
	{
		private Bitmap mBmp;
		private int mProgress;
		Configs AppConf;

		public ProgressBmp(Bitmap BaseBmp, int iProgress, Configs Conf)
		{
			mBmp = BaseBmp;
			mProgress = iProgress;

			AppConf = Conf;

			
		}

		/// <summary>
		/// Leaves the progress at 0, so Generate draws no bar for an instance made this way.
		/// </summary>
		public ProgressBmp(Bitmap BaseBmp, Configs Conf)
		{
			mBmp = BaseBmp;
		
			AppConf = Conf;
		}

		public void  Generate()
		{
			Graphics BmpGraphics = Graphics.FromImage(mBmp);

			// The gradient runs from near-white at the top to the configured progress colour,
			// looked up by index in StdColours.
			Color SecondCol = Color.FromArgb(StdColours.StdColourValues[AppConf.ProgressColour]);

			Color FirstCol = Color.FromArgb(246, 246, 246);

			// The bar starts at x=1, y=5, is 6 pixels high and up to 14 wide; e.g. 50 gives
			// 50*14/100 = 7 pixels, and anything under 8 gives width 0 by integer division, so
			// nothing is drawn.
			Rectangle rect = new Rectangle(1,5,(mProgress*14)/100,6);

			if(rect.Width >0)
			{
				LinearGradientBrush brush = new LinearGradientBrush(rect,FirstCol,SecondCol,LinearGradientMode.Vertical);
				BmpGraphics.FillRectangle(brush,rect);
				brush.Dispose();
			}


			BmpGraphics.Dispose();
		}

		public Bitmap ProgressBitmap
		{	get 
			{
				return mBmp;
			} 
		}
	}
}
