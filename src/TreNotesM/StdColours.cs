/*
 * Builds the palette of standard item colours and a small swatch bitmap for each. StdColourValues
 * holds the ARGB values, with automatic colour at index 0. The constructor wraps each value in a
 * FavIconItem that pairs its swatch with its index, so a colour is identified by its position in
 * the palette. CreateColourBitmap draws a grey-bordered square at the system small-icon size; for
 * automatic colour it fills the square with white and prints an "A".
 */
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace TreNotesM;

internal class StdColours {
    private ArrayList mStdColours;

    /// <summary>
    /// Black's ARGB is 0xFF000000, so this value is 0xFF000001, one above the automatic marker and
    /// distinct from it.
    /// </summary>
    public static int ColourAny = Color.Black.ToArgb() + 1;

    /// <summary>
    /// Automatic colour has the same value as plain black, so CreateColourBitmap treats any black
    /// value as automatic.
    /// </summary>
    public static int ColourAuto = Color.Black.ToArgb();

    /// <summary>
    /// When an array has both a size and an initializer, C# requires Module.ColourMax to be a
    /// constant equal to the 36 entries listed, so adding or removing a colour means changing it
    /// too.
    /// </summary>
    public static int[] StdColourValues = new int[Module.ColourMax] {
	ColourAuto, Color.Blue.ToArgb(), Color.Navy.ToArgb(),
	Color.FromArgb(0x00, 0x80, 0xFF).ToArgb(), Color.FromArgb(0x00, 0x00, 0x40).ToArgb(),
	Color.Red.ToArgb(), Color.Maroon.ToArgb(), Color.Fuchsia.ToArgb(),
	Color.FromArgb(0xFF, 0xAA, 0xFF).ToArgb(), Color.FromArgb(0x80, 0x80, 0xC0).ToArgb(),
	Color.FromArgb(0x40, 0x00, 0x40).ToArgb(), Color.FromArgb(0x80, 0xFF, 0xFF).ToArgb(),
	Color.FromArgb(0xFF, 0x80, 0x00).ToArgb(), Color.FromArgb(0x80, 0x40, 0x00).ToArgb(),
	Color.Lime.ToArgb(), Color.Green.ToArgb(),
	Color.FromArgb(0x40, 0x80, 0x80).ToArgb(), Color.Olive.ToArgb(),
	Color.FromArgb(0xF0, 0xF0, 0x00).ToArgb(), Color.FromArgb(0xB9, 0xC6, 0xF0).ToArgb(),
	Color.FromArgb(0x80, 0x80, 0xFF).ToArgb(), Color.FromArgb(0xFF, 0x80, 0xC0).ToArgb(),
	Color.FromArgb(0xFF, 0xCC, 0x66).ToArgb(), Color.FromArgb(0x66, 0x66, 0x99).ToArgb(),
	Color.FromArgb(0xB4, 0xE2, 0xFF).ToArgb(), Color.FromArgb(0x66, 0xCC, 0x33).ToArgb(),
	Color.FromArgb(0xB2, 0xFF, 0xB2).ToArgb(), Color.FromArgb(0xCC, 0xCC, 0xFF).ToArgb(),
	Color.FromArgb(0x8E, 0x33, 0xB4).ToArgb(), Color.FromArgb(0x8E, 0x60, 0x81).ToArgb(),
	Color.FromArgb(0xB4, 0x34, 0x9E).ToArgb(), Color.FromArgb(0xD4, 0x82, 0x00).ToArgb(),
	Color.FromArgb(0x7E, 0xCA, 0x7E).ToArgb(), Color.FromArgb(0x64, 0x64, 0x64).ToArgb(),
	Color.FromArgb(0xFA, 0x46, 0x76).ToArgb(), Color.FromArgb(0x00, 0x40, 0x00).ToArgb()};

    /// <summary>
    /// The 'no colour' index: the first entry, automatic colour.
    /// </summary>
    public const short _NULL = 0;

    public StdColours() {
	mStdColours = new ArrayList(StdColourValues.Length);
	for (short i = 0; i < StdColourValues.Length; i++) {
	    mStdColours.Add(new FannSoft.FavIconControl.FavIconItem(CreateColourBitmap(StdColourValues[i]), i));
	}
    }

    public ArrayList StandardColours => mStdColours;

    public Bitmap CreateColourBitmap(int ColourVal) {
	int FillColour;

	// Automatic colour is shown as a white swatch rather than a black one.
	if (ColourVal == ColourAuto) {
	    FillColour = unchecked((int)0xFFFFFFFF);
	} else {
	    FillColour = ColourVal;
	}

	Bitmap Colour = new Bitmap(
	    SystemInformation.SmallIconSize.Width,
	    SystemInformation.SmallIconSize.Height,
	    PixelFormat.Format24bppRgb);

	Graphics g = Graphics.FromImage(Colour);

	try {
	    // The size is reduced by one because DrawRectangle covers x to x+Width inclusive; with a
	    // 16x16 icon the border spans pixels 0 to 15.
	    Rectangle rcFill = new Rectangle(0, 0,
		Colour.Size.Width - 1,
		Colour.Size.Height - 1);

	    g.DrawRectangle(Pens.DarkGray, rcFill);

	    // Shrinking to 1,1,13,13 and then widening to 14x14 makes the fill cover pixels 1 to 14,
	    // which is exactly the inside of the border.
	    rcFill.Inflate(-1, -1);

	    rcFill.Width += 1;
	    rcFill.Height += 1;

	    Color Paint = Color.FromArgb(FillColour);
	    var _FillBrush = new SolidBrush(Paint);

	    g.FillRectangle(_FillBrush, rcFill);

	    _FillBrush.Dispose();

	    // Add auto text if colour is auto

	    if (ColourVal == ColourAuto) {
		Font Font = new Font("Tahoma", 8f);

		StringFormat StrFormat =
		    new StringFormat {
			Alignment = StringAlignment.Center,
			LineAlignment = StringAlignment.Center
		    };

		// The "A" takes the window-text colour, the colour an item with automatic colour is drawn in.
		Color TextColour = Color.FromKnownColor(KnownColor.WindowText);

		_FillBrush = new SolidBrush(TextColour);

		g.DrawString("A", Font, _FillBrush, rcFill, StrFormat);

		_FillBrush.Dispose();
		StrFormat.Dispose();
		Font.Dispose();
	    }
	} finally {
	    // The Graphics object is disposed even if drawing throws, while the bitmap itself is
	    // returned to the caller.
	    g.Dispose();
	}

	return Colour;
    }


}
