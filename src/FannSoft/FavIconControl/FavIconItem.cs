using System.Drawing;

namespace FannSoft.FavIconControl
{
	/// <summary>
	/// One image of a FavIconList, with a number the caller gives it (an icon id or a colour index).
	/// </summary>
	public class FavIconItem
	{
		private Bitmap mIconImage;
		private short mExtraData;

		public FavIconItem(Bitmap image, short extraData)
		{
			mIconImage = image;
			mExtraData = extraData;
		}

		public Bitmap IconImage
		{
			get { return mIconImage; }
		}

		public short ExtraData
		{
			get { return mExtraData; }
		}
	}
}
