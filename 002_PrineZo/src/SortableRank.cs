using System;
using System.Windows.Forms;

/// <summary>
/// Holds three values and orders instances by the rank value only. Tag and weight play no part in
/// the ordering.
/// </summary>
public sealed class SortableRank : IComparable
{
	int _rank;
	String _tag;
	int _weight;

	public int GetRank()
	{
		return _rank;
	}

	public void SetRank(int value)
	{
		_rank = value;
	}

	public String GetTag()
	{
		return _tag;
	}

	public void SetTag(String value)
	{
		_tag = value;
	}

	public int GetWeight()
	{
		return _weight;
	}

	public void SetWeight(int value)
	{
		_weight = value;
	}

	#region IComparable Members

	/// <summary>
	/// A null argument sorts before this instance. Any object that is not a SortableRank throws
	/// InvalidCastException on the cast.
	/// </summary>
	int IComparable.CompareTo(object obj)
	{
		if (obj == null)
			return 1;
		// Computed as a difference, so the sign gives the order. For example, rank 2 against rank
		// 5 gives -3.
		return this._rank - ((SortableRank)obj).GetRank();
	}

	#endregion
}
