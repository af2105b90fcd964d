/*
 * Orders tree entries for sorting. Each argument is either a tree node whose Tag holds a StdItem,
 * or a StdItem itself. Both are compared by the field chosen at construction. Ties fall back to
 * creation time, and the final result is negated for descending order.
 */
using System;
using System.Collections;
using Infragistics.Win.UltraWinTree;

namespace TreNotesM
{
	/// <summary>
	/// Custom comparer.
	/// </summary>
	class ItemComparer : IComparer
	{
		int iSort;
		bool bAsc;

		public ItemComparer(int SortStyle, bool bAscending)
		{
			iSort = SortStyle;
			bAsc = bAscending;
		}


		/// <summary>
		/// Compares two objects.
		/// </summary>
		/// <param name="x">First tree object.</param>
		/// <param name="y">Second tree object.</param>
		/// <returns></returns>
		public virtual int Compare(object x, object y)
		{
			int iResult;
			StdItem sx, sy;

			// Only x's type is checked, so y must be the same kind of object as x.
			if (x.GetType() == typeof(UltraTreeNode))
			{
				sx = (StdItem)((UltraTreeNode)x).Tag;
				sy = (StdItem)((UltraTreeNode)y).Tag;
			}
			else
			{
				sx = (StdItem)x;
				sy = (StdItem)y;
			}

			switch (iSort)
			{
				// PER NAME, DURH!
				case (int)SortType.SortName:
					iResult = sx.Name.CompareTo(sy.Name);
					break;

				// PRIORITY
				case (int)SortType.SortPriority:
					if (sx.Priority < sy.Priority)
						iResult = -1;
					else if (sx.Priority > sy.Priority)
						iResult = 1;
					else
						iResult = 0;
					break;

				// CATEGORY
				case (int)SortType.SortCategory:
					string cat1, cat2;
					cat1 = sx.Category;
					cat2 = sy.Category;

					// Treat null strings as empty strings.
					if (cat1 == null)
						cat1 = String.Empty;
					if (cat2 == null)
						cat2 = String.Empty;

					iResult = cat1.CompareTo(cat2);
					break;

				// PROGRESS
				case (int)SortType.SortProgress:
					if (sx.Progress < sy.Progress)
						iResult = -1;
					else if (sx.Progress > sy.Progress)
						iResult = 1;
					else
						iResult = 0;
					break;

				// DUE DATE
				case (int)SortType.SortDueDate:
					iResult = DateTime.Compare(sx.DueDate, sy.DueDate);
					break;

				// CREATED DATE
				case (int)SortType.SortCreatedDate:
					iResult = DateTime.Compare(sx.CreatedTime, sy.CreatedTime);
					break;

				// UNSORTED
				default:
					// Any other sort key, including manual sort, leaves the order to the
					// creation-time tie-break below.
					iResult = 0;
					break;
			}

			// Example: two items with the same name compare by CreatedTime, so the earlier one
			// sorts first when ascending.
			if (iResult == 0)
				iResult = DateTime.Compare(sx.CreatedTime, sy.CreatedTime);

			// Negating after the tie-break also reverses it, so among equal keys a descending sort
			// lists newer items first.
			if (bAsc == false)
				iResult = -iResult;

			return iResult;
		}
	}
}
