using System;

/// <summary>
/// Holds one record's fields behind Get/Set pairs.
/// </summary>
public sealed class RecordState
{
	Int64 offset;
	String title = string.Empty;
	/// <summary>
	/// Starts at -1 rather than 0, and Reset puts it back to -1.
	/// </summary>
	Int32 index = -1;
	String label = string.Empty;
	String code = string.Empty;
	String description = string.Empty;
	String source = string.Empty;
	String note = string.Empty;

	public RecordState()
	{
	}

	/// <summary>
	/// Returns the stored offset, not a computed one.
	/// </summary>
	public Int64 GetOffset()
	{
		return offset;
	}

	public void SetOffset(Int64 value)
	{
		offset = value;
	}

	public String GetTitle()
	{
		return title;
	}

	public void SetTitle(String value)
	{
		title = value;
	}

	public Int32 GetIndex()
	{
		return index;
	}

	public void SetIndex(Int32 value)
	{
		index = value;
	}

	public String GetLabel()
	{
		return label;
	}

	public void SetLabel(String value)
	{
		label = value;
	}

	public String GetCode()
	{
		return code;
	}

	public void SetCode(String value)
	{
		code = value;
	}

	public String GetDescription()
	{
		return description;
	}

	public void SetDescription(String value)
	{
		description = value;
	}

	public String GetSource()
	{
		return source;
	}

	public void SetSource(String value)
	{
		source = value;
	}

	public String GetNote()
	{
		return note;
	}

	public void SetNote(String value)
	{
		note = value;
	}

	/// <summary>
	/// Puts offset back to 0, index back to -1 and the cleared strings back to empty,
	/// matching their initial values.
	/// </summary>
	public void Reset()
	{
		offset = 0;
		title = string.Empty;
		index = -1;
		label = string.Empty;
		code = string.Empty;
		description = string.Empty;
		source = string.Empty;
	}
}
