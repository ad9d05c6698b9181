using System;
using System.Text;

/// <summary>
/// Configuration part whose texts come from the record returned by GetPart.
/// </summary>
internal class SummaryExporter : ConfigurationPart
{
	public SummaryExporter(RecordBase record)
		: base(record)
	{
	}

	public override String GetCaption()
	{
		return Localizer.vx(-826620301);
	}

	/// <summary>
	/// The record's detail string is wrapped in a fixed opening and closing text.
	/// </summary>
	public override String GetSummary()
	{
		StringBuilder ret = new StringBuilder(Localizer.vx(-826620292));
		ret.Append(GetPart().ToDetailString());
		ret.Append(Localizer.vx(-826620337));
		return ret.ToString();
	}

	public override String GetDetail()
	{
		return GetPart().ToLines();
	}
}
