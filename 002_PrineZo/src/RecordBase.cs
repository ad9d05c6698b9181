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
	String _operationDetails;
	String _attachmentFilesList;
	String _specificTicketDetails;
	String _customObject1;
	String _customObject2;
	String _customObject3;
	String _customObject4;
	String _customObject5;
	String _customObject6;
	String _customObject7;

	public abstract String GetCategory();
	public abstract String GetDisplayName();

	/// <summary>
	/// Arguments are stored as given, with no null or empty check. The Get accessors return them
	/// unchanged until LoadFields replaces them.
	/// </summary>
	public RecordBase(String operationDetails, String attachmentFilesList, String specificTicketDetails,
						String customObject1, String customObject2, String customObject3, String customObject4,
						String customObject5, String customObject6, String customObject7)
	{
		_operationDetails = operationDetails;
		_attachmentFilesList = attachmentFilesList;
		_specificTicketDetails = specificTicketDetails;
		_customObject1 = customObject1;
		_customObject2 = customObject2;
		_customObject3 = customObject3;
		_customObject4 = customObject4;
		_customObject5 = customObject5;
		_customObject6 = customObject6;
		_customObject7 = customObject7;
	}

	public String GetCode()
	{
		return _operationDetails;
	}

	public String GetTitle()
	{
		return _attachmentFilesList;
	}

	public String GetAuthor()
	{
		return _specificTicketDetails;
	}

	public String GetPath()
	{
		return _customObject1;
	}

	public String GetNotes()
	{
		return _customObject2;
	}

	public String GetStatus()
	{
		return _customObject3;
	}

	public String GetOwner()
	{
		return _customObject4;
	}

	public String GetDate()
	{
		return _customObject5;
	}

	public String GetRegion()
	{
		return _customObject6;
	}

	public String GetReference()
	{
		return _customObject7;
	}

	/// <summary>
	/// Overwrites all ten fields from child nodes of template, in a fixed order. Each lookup goes
	/// through TextHelpers.RequireNodeText, so a missing node is handled there and not here.
	/// </summary>
	public virtual void LoadFields(XmlNode template)
	{
		_operationDetails = TextHelpers.RequireNodeText(template, Localizer.vx(-826618612));
		_attachmentFilesList = TextHelpers.RequireNodeText(template, Localizer.vx(-826618598));
		_specificTicketDetails = TextHelpers.RequireNodeText(template, Localizer.vx(-826618513));
		_customObject1 = TextHelpers.RequireNodeText(template, Localizer.vx(-826618500));
		_customObject2 = TextHelpers.RequireNodeText(template, Localizer.vx(-826618540));
		_customObject3 = TextHelpers.RequireNodeText(template, Localizer.vx(-826618715));
		_customObject4 = TextHelpers.RequireNodeText(template, Localizer.vx(-826618702));
		_customObject5 = TextHelpers.RequireNodeText(template, Localizer.vx(-826618690));
		_customObject6 = TextHelpers.RequireNodeText(template, Localizer.vx(-826618736));
		_customObject7 = TextHelpers.RequireNodeText(template, Localizer.vx(-826618722));
	}

	/// <summary>
	/// Wraps every field, empty or not, between a fixed opening and closing text.
	/// </summary>
	public virtual String ToDetailString()
	{
		// The builder starts with the opening text, so field lines follow it directly.
		StringBuilder ret = new StringBuilder(Localizer.vx(-826618642));
		ret.Append(String.Format(Localizer.vx(-826618627), _operationDetails));
		ret.Append(String.Format(Localizer.vx(-826618666), _attachmentFilesList));
		ret.Append(String.Format(Localizer.vx(-826618819), _specificTicketDetails));
		ret.Append(String.Format(Localizer.vx(-826618860), _customObject1));
		ret.Append(String.Format(Localizer.vx(-826618815), _customObject2));
		ret.Append(String.Format(Localizer.vx(-826617952), _customObject3));
		ret.Append(String.Format(Localizer.vx(-826617929), _customObject4));
		ret.Append(String.Format(Localizer.vx(-826617972), _customObject5));
		ret.Append(String.Format(Localizer.vx(-826617875), _customObject6));
		ret.Append(String.Format(Localizer.vx(-826617914), _customObject7));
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
		ret.Append(String.Format(Localizer.vx(-826618061), _operationDetails, Environment.NewLine));
		ret.Append(String.Format(Localizer.vx(-826618094), _attachmentFilesList, Environment.NewLine));
		ret.Append(String.Format(Localizer.vx(-826618039), _specificTicketDetails, Environment.NewLine));
		ret.Append(String.Format(Localizer.vx(-826618240), _customObject1, Environment.NewLine));
		ret.Append(String.Format(Localizer.vx(-826618121), _customObject2, Environment.NewLine));
		ret.Append(String.Format(Localizer.vx(-826618322), _customObject3, Environment.NewLine));
		ret.Append(String.Format(Localizer.vx(-826618355), _customObject4, Environment.NewLine));
		ret.Append(String.Format(Localizer.vx(-826618300), _customObject5, Environment.NewLine));
		ret.Append(String.Format(Localizer.vx(-826619485), _customObject6, Environment.NewLine));
		ret.Append(String.Format(Localizer.vx(-826619518), _customObject7, Environment.NewLine));

		return ret.ToString();
	}

	/// <summary>
	/// Unlike ToDetailString, this writes _customObject5 always and every other field only when it
	/// is non-null and non-empty. The order here also differs from the field order.
	/// </summary>
	public String BuildSummary()
	{
		StringBuilder ret = new StringBuilder(Localizer.vx(-826619423));
		// Written even when empty, so the summary always carries this entry.
		ret.Append(String.Format(Localizer.vx(-826619408), _customObject5));
		if (!String.IsNullOrEmpty(_customObject3))
			ret.Append(String.Format(Localizer.vx(-826619439), _customObject3));
		if (!String.IsNullOrEmpty(_customObject2))
			ret.Append(String.Format(Localizer.vx(-826619598), _customObject2));
		if (!String.IsNullOrEmpty(_operationDetails))
			ret.Append(String.Format(Localizer.vx(-826619621), _operationDetails));
		if (!String.IsNullOrEmpty(_specificTicketDetails))
			ret.Append(String.Format(Localizer.vx(-826619532), _specificTicketDetails));
		if (!String.IsNullOrEmpty(_attachmentFilesList))
			ret.Append(String.Format(Localizer.vx(-826619573), _attachmentFilesList));
		if (!String.IsNullOrEmpty(_customObject4))
			ret.Append(String.Format(Localizer.vx(-826619726), _customObject4));
		if (!String.IsNullOrEmpty(_customObject1))
			ret.Append(String.Format(Localizer.vx(-826619769), _customObject1));
		if (!String.IsNullOrEmpty(_customObject7))
			ret.Append(String.Format(Localizer.vx(-826619660), _customObject7));
		if (!String.IsNullOrEmpty(_customObject6))
			ret.Append(String.Format(Localizer.vx(-826619695), _customObject6));
		ret.Append(Localizer.vx(-826619862));
		return ret.ToString();
	}

	/// <summary>
	/// True only when _customObject5 is neither null nor empty.
	/// </summary>
	public virtual bool HasDate()
	{
		if (String.IsNullOrEmpty(_customObject5))
			return false;
		return true;
	}
}
