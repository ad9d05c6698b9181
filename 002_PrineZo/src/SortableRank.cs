using System;
using System.Windows.Forms;

/// <summary>
/// Holds three values and orders instances by the rank value only. Tag and weight play no part in
/// the ordering.
/// </summary>
public sealed class SortableRank : IComparable
{
	int _id;
	String _label;
	int _sensorTypeId;

	public int GetRank()
	{
		return _id;
	}

	public void SetRank(int value)
	{
		_id = value;
	}

	public String GetTag()
	{
		return _label;
	}

	public void SetTag(String value)
	{
		_label = value;
	}

	public int GetWeight()
	{
		return _sensorTypeId;
	}

	public void SetWeight(int value)
	{
		_sensorTypeId = value;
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
		return this._id - ((SortableRank)obj).GetRank();
	}

	#endregion
}
