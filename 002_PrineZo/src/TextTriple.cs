using System;
using System.Windows.Forms;

/// <summary>
/// Mutable struct, so each assignment copies it. Setters called on a copy do not change the
/// original.
/// </summary>
public struct TextTriple
{
	String _first;
	String _second;
	String _third;

	public String GetFirst()
	{
		return _first;
	}

	public void SetFirst(String value)
	{
		_first = value;
	}

	public String GetSecond()
	{
		return _second;
	}

	public void SetSecond(String value)
	{
		_second = value;
	}

	public String GetThird()
	{
		return _third;
	}

	public void SetThird(String value)
	{
		_third = value;
	}

	/// <summary>
	/// Sets all three values to empty strings. A default instance instead holds nulls.
	/// </summary>
	public void Clear()
	{
		_first = String.Empty;
		_second = String.Empty;
		_third = String.Empty;
	}
}
