using System;
using System.Windows.Forms;

/// <summary>
/// Mutable struct, so each assignment copies it. Setters called on a copy do not change the
/// original.
/// </summary>
public struct TextTriple
{
	String _street;
	String _city;
	String _country;

	public String GetFirst()
	{
		return _street;
	}

	public void SetFirst(String value)
	{
		_street = value;
	}

	public String GetSecond()
	{
		return _city;
	}

	public void SetSecond(String value)
	{
		_city = value;
	}

	public String GetThird()
	{
		return _country;
	}

	public void SetThird(String value)
	{
		_country = value;
	}

	/// <summary>
	/// Sets all three values to empty strings. A default instance instead holds nulls.
	/// </summary>
	public void Clear()
	{
		_street = String.Empty;
		_city = String.Empty;
		_country = String.Empty;
	}
}
