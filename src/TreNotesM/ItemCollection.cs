/*
 * An enumerator walks the ArrayList it was given and subscribes to its owning collection's change
 * event. When that event fires, the enumerator becomes dirty, and MoveNext and Current then throw
 * InvalidOperationException until Reset is called. raise_OnDataChanged notifies every subscribed
 * enumerator at once.
 */
using System;
using System.Collections;

namespace TreNotesM
{
	/// <summary>
	/// An enumerator for the BasicItemCollectionBase object
	/// </summary>
	class BasicItemEnumerator : IEnumerator
	{
		ArrayList SrcData;		
		BasicItemCollectionBase SrcOwner;
		int iIndex;
		bool bDirty;

		void OnDataChanged()
		{
			bDirty = true;
		}

		public BasicItemEnumerator(ArrayList Src, BasicItemCollectionBase SrcCol)
		{		
			iIndex = -1;
			bDirty = false;
			SrcData = Src;
			SrcOwner = SrcCol;
			SrcCol.OnDataChanged += new BasicItemCollectionBase.OnDataChangedHandleType(this.OnDataChanged);
		}

		public BasicItemEnumerator()
		{		
			iIndex = -1;
			bDirty = false;
		}

		public virtual bool MoveNext()
		{
			if (bDirty)
			{
				throw new InvalidOperationException();
			}

			bool bValid;

			// With two items, iIndex moves from -1 to 0 (true), then 0 to 1 (true), then 1 to 2
			// (false), so Current is readable only at indexes 0 and 1.
			bValid = (iIndex < SrcData.Count);
			iIndex++;

			// At the end the enumerator leaves the collection's event, so finished enumerators
			// are not kept alive by it; Reset joins it again.
			bool bMore = (bValid && (iIndex < SrcData.Count));
			if (!bMore && SrcOwner != null)
				SrcOwner.OnDataChanged -= new BasicItemCollectionBase.OnDataChangedHandleType(this.OnDataChanged);
			return bMore;
		}
		
		public virtual void Reset()
		{
			bDirty = false;
			iIndex = -1;
			if (SrcOwner != null)
			{
				// Removing first leaves exactly one subscription, so repeated Reset calls never
				// run the handler twice; removing an absent handler does nothing.
				SrcOwner.OnDataChanged -= new BasicItemCollectionBase.OnDataChangedHandleType(this.OnDataChanged);
				SrcOwner.OnDataChanged += new BasicItemCollectionBase.OnDataChangedHandleType(this.OnDataChanged);
			}
		}

		object IEnumerator.Current
		{
			get
			{
				// Current throws before the first MoveNext (index -1) and once the index passes
				// the end (index equals Count).
				if ((iIndex != -1) && (iIndex != SrcData.Count) && (!bDirty))
				{
					return SrcData[iIndex];
				}
				else
				{
					throw new System.InvalidOperationException();
				}
			}
		}

	}

	/// <summary>
	/// An ArrayList wrapper that can be enumerated
	/// </summary>
	abstract class BasicItemCollectionBase
	{
		public delegate void OnDataChangedHandleType();
		
		public event OnDataChangedHandleType OnDataChanged;

		protected ArrayList Children;
		protected bool bDirty;

		public BasicItemCollectionBase()
		{
			bDirty = false;

			OnDataChanged = null;
			Children = new ArrayList();			
		}

		public void SortChildren(IComparer SortHelper)
		{
			Children.Sort(SortHelper);
		}

		protected void raise_OnDataChanged()
		{
			if (OnDataChanged != null)
			{
				OnDataChanged();
			}
		}
	}
}
