using System.Drawing;

public class ColourHelper
{
	//*******************************************************************************************
    ///		Method returns a contrast colour to the colour given in the parameter
	///		Parameters:
	/// 
	///		crSrc: normal rgb colour value
	//*******************************************************************************************

	public static Color ContrastColour(Color crSrc)
	{
		
		int IColour;
		
		IColour = crSrc.ToArgb();

		
		if((IColour >= (Color.FromArgb(240,240,0)).ToArgb()) && (IColour < Color.FromArgb(0,0,1).ToArgb()))
		{
			return (Color.Black);
		}

		if(IColour >= Color.FromArgb(192,192,192).ToArgb())
		{
			if((crSrc.R == 0) && (crSrc.G == 0))
			{
				return (Color.White);
			}
			else
			{
				return (Color.Black);
			}
		}
		return(Color.White);

	}


}
