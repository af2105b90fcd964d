using System;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

namespace TreNotesM
{
	/// <summary>
	/// Operates off TreNotesIcon.dll, and exposes a family of methods used throughout the app
	/// </summary>
	sealed class ItemIcons
	{
		ResourceManager ResMgr;
		short[] IconOrder;
		ArrayList FavIcons;

		/// <summary>
		/// Loads the icon resources from TreNotesIcon.dll in the application folder
		/// </summary>
		public ItemIcons()
		{
			// Throws if the library is missing from the application folder, so no ItemIcons can be
			// built without it.
			Assembly IconAssembly = Assembly.LoadFrom(Application.StartupPath + @"\TreNotesIcon.dll");
			ResMgr = new ResourceManager("TreNotesIcon.Icons", IconAssembly);
		}

		/// <summary>
		/// Returns an image from the specified resource
		/// </summary>
		/// <param name="Name">Resource Name</param>
		/// <returns>Icon in Bitmap format</returns>	
		public Bitmap GetIcon(string Name)
		{
			// The resource must exist and be an Icon; otherwise the cast gives null and ToBitmap
			// throws.
			return (ResMgr.GetObject(Name) as Icon).ToBitmap();
		}

		/// <summary>
		/// Converts an icon to an image and then applies overlay, draws eclipsed bitmap
		/// </summary>
		public Bitmap GetSmallIcon(string Name, bool bOverlay)
		{
			Bitmap Image;
			Graphics g;

			Image = GetSmallIcon(Name);

			// The overlay is drawn at the top-left corner over the icon, which is already scaled
			// to the system small-icon size.
			if (bOverlay)
			{
				Bitmap Plus;
				Plus = GetSmallIcon("800");
				g = Graphics.FromImage(Image);
				g.DrawImage(Plus, 0, 0);
				g.Dispose();
				Plus.Dispose();
			}

			return Image;
		}

		/// <summary>
		/// Loads an icon from the resource, resizes it and returns it as a Bitmap
		/// </summary>
		/// <param name="Name">Icon Name</param>
		/// <returns>Icon in Bitmap format of small standard size</returns>
		public Bitmap GetSmallIcon(string Name)
		{
			Size SysSmallIconSize;
			SysSmallIconSize = SystemInformation.SmallIconSize;
			// Picks the image in the icon closest to the small system size, for example 16x16 at
			// normal DPI.
			return (new Icon(ResMgr.GetObject(Name) as Icon, SysSmallIconSize)).ToBitmap();
		}

		/// <summary>
		/// Retireves the application icon
		/// </summary>
		/// <returns><see cref="GetSmallIcon(string)"/></returns>
		public Bitmap GetAppIcon()
		{
			return GetSmallIcon("1");
		}

		/// <summary>
		/// Retrieves the progress icons - automatic and manual icons are different
		/// </summary>
		/// <param name="bAuto">Whether automatic or manual</param>
		/// <returns><see cref="GetSmallIcon(string)"/></returns>
		public Bitmap GetProgressIcon(bool bAuto)
		{
			string ResName;
			if (bAuto)
			{
				ResName = "9";
			}
			else
			{
				ResName = "8";
			}

			return GetSmallIcon(ResName);
		}

		/// <summary>
		/// Retrieves the folder icon for the Priority branch
		/// </summary>
		/// <returns><see cref="GetSmallIcon(string)"/></returns>
		public Bitmap GetPriorityFolderIcon()
		{
			return GetSmallIcon("5");
		}

		/// <summary>
		/// Retrieves the folder icon for the Category branch
		/// </summary>
		/// <returns><see cref="GetSmallIcon(string)"/></returns>
		public Bitmap GetCategoryFolderIcon()
		{
			return GetSmallIcon("6");
		}

		/// <summary>
		/// Retrieves the folder icon for the Due date branch
		/// </summary>
		/// <returns><see cref="GetSmallIcon(string)"/></returns>
		public Bitmap GetDueDateFolderIcon()
		{
			return GetSmallIcon("7");
		}

		/// <summary>
		/// Retrieves the web hyperlink icon
		/// </summary>
		/// <returns><see cref="GetSmallIcon(string)"/></returns>
		public Bitmap GetWebIcon()
		{
			return GetSmallIcon("817");
		}

		/// <summary>
		/// Retrieves the file hyperlink icon
		/// </summary>
		/// <returns><see cref="GetSmallIcon(string)"/></returns>
		public Bitmap GetFileIcon()
		{
			return GetSmallIcon("811");
		}

		/// <summary>
		/// Retrieves the mobile icons
		/// </summary>
		/// <returns><see cref="GetSmallIcon(string)"/></returns>
		public Bitmap GetMobileIcon()
		{
			return GetSmallIcon("928");
		}

		/// <summary>
		/// Retrieves a check mark or cross
		/// </summary>
		/// <param name="wProgress">0 to retrieve a cross for 0% completion, 100 to retrieve a check for 100% completion</param>
		/// <returns><see cref="GetSmallIcon(string)"/></returns>
		public Bitmap GetAutoCheckBox(short wProgress)
		{
			// Any value other than 0 or 100, negatives included, gets the partly-done icon.
			if (wProgress == 0)
			{
				return GetSmallIcon("2");
			}
			if (wProgress == 100)
			{
				return GetSmallIcon("4");				
			}
			
			return GetSmallIcon("3");
		}

		/// <summary>
		/// Retrieves the number of icons available
		/// </summary>
		/// <returns>Number of icon indexes known to the app</returns>
		public int GetCount()
		{
			// The count is stored as a string resource and parsed here.
			return Convert.ToInt32(ResMgr.GetString("Count"));
		}

		/// <summary>
		/// Read the icon indexes in their default order from the grp file
		/// </summary>
		/// <returns>The success of the operation</returns>
		public bool LoadIconGroups()
		{
			BinaryReader IconGroups;
			try
			{
				IconGroups = new BinaryReader(new FileStream(Application.StartupPath + @"\TreNotesIcon.grp", FileMode.Open, FileAccess.Read));
				try
				{
					int x;
					int y;
					int z = 0;
					int Types;
					int Icons;
					short Index;
					
					// The array is sized from the resource count, so the group file must not list
					// more icons than that or the write below throws; unfilled slots stay 0.
					IconOrder = new short[GetCount()];
					IconOrder.Initialize();

					// The first integer is read only to move past it, and its value is overwritten
					// below.
					Icons = IconGroups.ReadInt32();
					Types = IconGroups.ReadInt32();
					for (x = 0; x < Types; x++)
					{
						// Each group starts with an integer that is skipped, then its icon count,
						// then that many 16-bit indexes.
						IconGroups.ReadInt32();
						Icons = IconGroups.ReadInt32();
						for (y = 0; y < Icons; y++)
						{
							Index = IconGroups.ReadInt16();
							IconOrder[z] = Index;
							z++;
						}
					}
				}
				finally
				{
					IconGroups.Close();
				}
			}
			catch (FileNotFoundException E)
			{
				MessageBox.Show(E.Message, Application.SafeTopLevelCaptionFormat, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			return true;
		}		

		/// <summary>
		/// Retrieve the loaded icon indexs in the order stated in the grp file
		/// </summary>
		/// <returns>An array of icon indexes</returns>
		public short[] GetIconOrders()
		{
			return IconOrder;
		}

		/// <summary>
		/// Builds the icon list for the drop down: the favourite icons first, followed by the remaining icons in their default order
		/// </summary>
		/// <param name="AppConf">The list of preferred icon indexes</param>
		public void PreloadFavIcons(Configs AppConf)
		{
			// LoadIconGroups must have succeeded first, since IconOrder is used here.
			FavIcons = new ArrayList(IconOrder.Length);

			int z;

			if (AppConf.FavouriteIcons.Count > 0)
			{
				IEnumerator Ptr;
				short IconIndex;
							
				Ptr = AppConf.FavouriteIcons.GetEnumerator();
				if (Ptr.MoveNext())
				{
					do
					{		
						IconIndex = Convert.ToInt16(Ptr.Current);
						FavIcons.Add(new FannSoft.FavIconControl.FavIconItem(GetSmallIcon(Convert.ToString(IconIndex)), IconIndex));
					}
					while (Ptr.MoveNext());
				}
			}
			
			// Favourites are skipped from the default order, in whatever order they are stored.
			z = 0;
			while (z < IconOrder.Length)
			{
				if (!AppConf.FavouriteIcons.Contains(IconOrder[z]))
				{
					FavIcons.Add(new FannSoft.FavIconControl.FavIconItem(GetSmallIcon(Convert.ToString(IconOrder[z])), IconOrder[z]));
				}
				z++;
			}
		}

		/// <summary>
		/// Retrieve the icon list built by PreloadFavIcons
		/// </summary>
		/// <returns>A list of icon items</returns>
		public ArrayList GetFavIcons()
		{
			return FavIcons;
		}
	}
}
