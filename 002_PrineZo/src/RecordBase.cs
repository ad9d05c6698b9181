using System;
using System.Text;
using System.Windows.Forms;
using System.Xml;

/// <summary>
/// Base for records with ten string fields. Subclasses supply the category and display name, and
/// may override loading and formatting.
/// </summary>
internal abstract class RecordBase
{
	String _code;
	String _title;
	String _author;
	String _path;
	String _notes;
	String _status;
	String _owner;
	String _date;
	String _region;
	String _reference;

	public abstract String GetCategory();
	public abstract String GetDisplayName();

	/// <summary>
	/// Arguments are stored as given, with no null or empty check. The Get accessors return them
	/// unchanged until LoadFields replaces them.
	/// </summary>
	public RecordBase(String code, String title, String author,
						String path, String notes, String status, String owner,
						String date, String region, String reference)
	{
		_code = code;
		_title = title;
		_author = author;
		_path = path;
		_notes = notes;
		_status = status;
		_owner = owner;
		_date = date;
		_region = region;
		_reference = reference;
	}

	public String GetCode()
	{
		return _code;
	}

	public String GetTitle()
	{
		return _title;
	}

	public String GetAuthor()
	{
		return _author;
	}

	public String GetPath()
	{
		return _path;
	}

	public String GetNotes()
	{
		return _notes;
	}

	public String GetStatus()
	{
		return _status;
	}

	public String GetOwner()
	{
		return _owner;
	}

	public String GetDate()
	{
		return _date;
	}

	public String GetRegion()
	{
		return _region;
	}

	public String GetReference()
	{
		return _reference;
	}

	/// <summary>
	/// Overwrites all ten fields from child nodes of template, in a fixed order. Each lookup goes
	/// through TextHelpers.RequireNodeText, so a missing node is handled there and not here.
	/// </summary>
	public virtual void LoadFields(XmlNode template)
	{
		_code = TextHelpers.RequireNodeText(template, Localizer.vx(-826618612));
		_title = TextHelpers.RequireNodeText(template, Localizer.vx(-826618598));
		_author = TextHelpers.RequireNodeText(template, Localizer.vx(-826618513));
		_path = TextHelpers.RequireNodeText(template, Localizer.vx(-826618500));
		_notes = TextHelpers.RequireNodeText(template, Localizer.vx(-826618540));
		_status = TextHelpers.RequireNodeText(template, Localizer.vx(-826618715));
		_owner = TextHelpers.RequireNodeText(template, Localizer.vx(-826618702));
		_date = TextHelpers.RequireNodeText(template, Localizer.vx(-826618690));
		_region = TextHelpers.RequireNodeText(template, Localizer.vx(-826618736));
		_reference = TextHelpers.RequireNodeText(template, Localizer.vx(-826618722));
	}

	/// <summary>
	/// Wraps every field, empty or not, between a fixed opening and closing text.
	/// </summary>
	public virtual String ToDetailString()
	{
		// The builder starts with the opening text, so field lines follow it directly.
		StringBuilder ret = new StringBuilder(Localizer.vx(-826618642));
		ret.Append(String.Format(Localizer.vx(-826618627), _code));
		ret.Append(String.Format(Localizer.vx(-826618666), _title));
		ret.Append(String.Format(Localizer.vx(-826618819), _author));
		ret.Append(String.Format(Localizer.vx(-826618860), _path));
		ret.Append(String.Format(Localizer.vx(-826618815), _notes));
		ret.Append(String.Format(Localizer.vx(-826617952), _status));
		ret.Append(String.Format(Localizer.vx(-826617929), _owner));
		ret.Append(String.Format(Localizer.vx(-826617972), _date));
		ret.Append(String.Format(Localizer.vx(-826617875), _region));
		ret.Append(String.Format(Localizer.vx(-826617914), _reference));
		ret.Append(Localizer.vx(-826618077));

		return ret.ToString();
	}
	
	/// <summary>
	/// One line per field in the same order as ToDetailString. Each format string takes the value
	/// as {0} and Environment.NewLine as {1}.
	/// </summary>
	public virtual String ToLines()
	{
		StringBuilder ret = new StringBuilder();
		ret.Append(String.Format(Localizer.vx(-826618061), _code, Environment.NewLine));
		ret.Append(String.Format(Localizer.vx(-826618094), _title, Environment.NewLine));
		ret.Append(String.Format(Localizer.vx(-826618039), _author, Environment.NewLine));
		ret.Append(String.Format(Localizer.vx(-826618240), _path, Environment.NewLine));
		ret.Append(String.Format(Localizer.vx(-826618121), _notes, Environment.NewLine));
		ret.Append(String.Format(Localizer.vx(-826618322), _status, Environment.NewLine));
		ret.Append(String.Format(Localizer.vx(-826618355), _owner, Environment.NewLine));
		ret.Append(String.Format(Localizer.vx(-826618300), _date, Environment.NewLine));
		ret.Append(String.Format(Localizer.vx(-826619485), _region, Environment.NewLine));
		ret.Append(String.Format(Localizer.vx(-826619518), _reference, Environment.NewLine));

		return ret.ToString();
	}

	/// <summary>
	/// Unlike ToDetailString, this writes _date always and every other field only when it
	/// is non-null and non-empty. The order here also differs from the field order.
	/// </summary>
	public String BuildSummary()
	{
		StringBuilder ret = new StringBuilder(Localizer.vx(-826619423));
		// Written even when empty, so the summary always carries this entry.
		ret.Append(String.Format(Localizer.vx(-826619408), _date));
		if (!String.IsNullOrEmpty(_status))
			ret.Append(String.Format(Localizer.vx(-826619439), _status));
		if (!String.IsNullOrEmpty(_notes))
			ret.Append(String.Format(Localizer.vx(-826619598), _notes));
		if (!String.IsNullOrEmpty(_code))
			ret.Append(String.Format(Localizer.vx(-826619621), _code));
		if (!String.IsNullOrEmpty(_author))
			ret.Append(String.Format(Localizer.vx(-826619532), _author));
		if (!String.IsNullOrEmpty(_title))
			ret.Append(String.Format(Localizer.vx(-826619573), _title));
		if (!String.IsNullOrEmpty(_owner))
			ret.Append(String.Format(Localizer.vx(-826619726), _owner));
		if (!String.IsNullOrEmpty(_path))
			ret.Append(String.Format(Localizer.vx(-826619769), _path));
		if (!String.IsNullOrEmpty(_reference))
			ret.Append(String.Format(Localizer.vx(-826619660), _reference));
		if (!String.IsNullOrEmpty(_region))
			ret.Append(String.Format(Localizer.vx(-826619695), _region));
		ret.Append(Localizer.vx(-826619862));
		return ret.ToString();
	}

	/// <summary>
	/// True only when _date is neither null nor empty.
	/// </summary>
	public virtual bool HasDate()
	{
		if (String.IsNullOrEmpty(_date))
			return false;
		return true;
	}
}
