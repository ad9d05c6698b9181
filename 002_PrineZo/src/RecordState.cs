using System;

/// <summary>
/// Holds one record's fields behind Get/Set pairs. The accessor names differ from the field names,
/// so go by the field each accessor reads or writes.
/// </summary>
public sealed class RecordState
{
	Int64 ticketId;
	String licenseCode = string.Empty;
	/// <summary>
	/// Starts at -1 rather than 0, and Reset puts it back to -1.
	/// </summary>
	Int32 hardwareId = -1;
	String printerName = string.Empty;
	String sensorClassMap = string.Empty;
	String feederClassMap = string.Empty;
	String ticketHandlingRule = string.Empty;
	String routingProfile = string.Empty;

	public RecordState()
	{
	}

	/// <summary>
	/// Returns ticketId, not a computed offset.
	/// </summary>
	public Int64 GetOffset()
	{
		return ticketId;
	}

	public void SetOffset(Int64 value)
	{
		ticketId = value;
	}

	public String GetTitle()
	{
		return licenseCode;
	}

	public void SetTitle(String value)
	{
		licenseCode = value;
	}

	public Int32 GetIndex()
	{
		return hardwareId;
	}

	public void SetIndex(Int32 value)
	{
		hardwareId = value;
	}

	public String GetLabel()
	{
		return printerName;
	}

	public void SetLabel(String value)
	{
		printerName = value;
	}

	public String GetCode()
	{
		return sensorClassMap;
	}

	public void SetCode(String value)
	{
		sensorClassMap = value;
	}

	public String GetDescription()
	{
		return feederClassMap;
	}

	public void SetDescription(String value)
	{
		feederClassMap = value;
	}

	public String GetSource()
	{
		return ticketHandlingRule;
	}

	public void SetSource(String value)
	{
		ticketHandlingRule = value;
	}

	public String GetNote()
	{
		return routingProfile;
	}

	public void SetNote(String value)
	{
		routingProfile = value;
	}

	/// <summary>
	/// Puts ticketId back to 0, hardwareId back to -1 and the cleared strings back to empty,
	/// matching their initial values.
	/// </summary>
	public void Reset()
	{
		ticketId = 0;
		licenseCode = string.Empty;
		hardwareId = -1;
		printerName = string.Empty;
		sensorClassMap = string.Empty;
		feederClassMap = string.Empty;
		ticketHandlingRule = string.Empty;
	}
}
