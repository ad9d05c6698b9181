using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;

/// <summary>
/// Client that sends a title plus two value lists and reads text fields from the response.
/// </summary>
internal sealed class ScanReport : WebServiceClient
{
	String _title;
	List<Int32> _values = new List<Int32>();
	List<Int64> _longValues = new List<Int64>();

	public ScanReport()
	{
	}

	public String GetTitle()
	{
		return _title;
	}

	public void SetTitle(String value)
	{
		_title = value;
	}

	/// <summary>
	/// Each Get...Text reader returns null when there is no response document or the node is
	/// missing. Callers must allow for null.
	/// </summary>
	public String GetStartText()
	{
		if (GetResponseDocument() == null)
			return null;
		XmlNode node = GetResponseDocument().SelectSingleNode(Localizer.vx(-826623571), GetNamespaceManager());
		if (node == null)
			return null;
		return node.InnerText;
	}

	public String GetEndText()
	{
		if (GetResponseDocument() == null)
			return null;
		XmlNode node = GetResponseDocument().SelectSingleNode(Localizer.vx(-826623494), GetNamespaceManager());
		if (node == null)
			return null;
		return node.InnerText;
	}

	public String GetNoteText()
	{
		if (GetResponseDocument() == null)
			return null;
		XmlNode node = GetResponseDocument().SelectSingleNode(Localizer.vx(-826623734), GetNamespaceManager());
		if (node == null)
			return null;
		return node.InnerText;
	}

	public String GetOwnerText()
	{
		if (GetResponseDocument() == null)
			return null;
		XmlNode node = GetResponseDocument().SelectSingleNode(Localizer.vx(-826623656), GetNamespaceManager());
		if (node == null)
			return null;
		return node.InnerText;
	}

	public String GetRegionText()
	{
		if (GetResponseDocument() == null)
			return null;
		XmlNode node = GetResponseDocument().SelectSingleNode(Localizer.vx(-826623770), GetNamespaceManager());
		if (node == null)
			return null;
		return node.InnerText;
	}

	public String GetSourceText()
	{
		if (GetResponseDocument() == null)
			return null;
		XmlNode node = GetResponseDocument().SelectSingleNode(Localizer.vx(-826623944), GetNamespaceManager());
		if (node == null)
			return null;
		return node.InnerText;
	}

	/// <summary>
	/// Returns null before any response has been stored. Otherwise the token takes start and end
	/// text from the response and its third value from the local title, not from the response.
	/// </summary>
	public PageCursor BuildResult()
	{
		if (GetResponseDocument() == null)
			return null;

		PageCursor cursor = new PageCursor();
		TextTriple token = default(TextTriple);
		token.SetFirst(GetStartText());
		token.SetSecond(GetEndText());
		token.SetThird(GetTitle());
		cursor.SetToken(token);
		cursor.SetLoaded(true);
		return cursor;
	}

	public void AddValue(Int32 value)
	{
		_values.Add(value);
	}

	public void AddLongValue(Int64 value)
	{
		_longValues.Add(value);
	}

	/// <summary>
	/// Clears the title and both lists, so the next header carries no previous values.
	/// </summary>
	public void Reset()
	{
		_title = null;
		_values.Clear();
		_longValues.Clear();
	}

	/// <summary>
	/// Always clears the box and writes the log entry. The result details are added only when the
	/// status is not Error.
	/// </summary>
	public void WriteReport(ValidationResult result, RichTextBox output)
	{
		output.Clear();
		AppendLog(output, Localizer.vx(-826623936), Localizer.vx(-826623097), Localizer.vx(-826623018));

		if (result.GetStatus() != ResultStatus.Error)
		{
			output.AppendText(string.Format(Localizer.vx(-826623203), Environment.NewLine));
			output.AppendText(string.Format(Localizer.vx(-826626982), Environment.NewLine));
			// GetStartText may return null here, and String.Format then writes an empty value.
			output.AppendText(string.Format(Localizer.vx(-826623324), GetStartText(), Environment.NewLine));
			output.AppendText(string.Format(Localizer.vx(-826623360), GetEndText(), Environment.NewLine));
		}
	}

	/// <summary>
	/// Layout: wrapper, title, then two list entries, each possibly empty. Elements in the list
	/// entries use a second namespace, unlike their parents.
	/// </summary>
	public override void AppendBodyElement(XmlElement parent)
	{
		XmlElement requestNode = parent.OwnerDocument.CreateElement(Localizer.vx(-826623332), Localizer.vx(-826633659));
		parent.AppendChild(requestNode);

		XmlElement titleEntry = parent.OwnerDocument.CreateElement(Localizer.vx(-826623238), Localizer.vx(-826633659));
		titleEntry.InnerText = _title;
		requestNode.AppendChild(titleEntry);

		XmlElement listEntry = parent.OwnerDocument.CreateElement(Localizer.vx(-826623280), Localizer.vx(-826633659));
		requestNode.AppendChild(listEntry);

		XmlElement valueElem;
		// List order is kept, one child per value. An empty list leaves an empty entry element.
		for (int i = 0; i < _values.Count; i++)
		{
			valueElem = parent.OwnerDocument.CreateElement(Localizer.vx(-826623449), Localizer.vx(-826628148));
			valueElem.InnerText = _values[i].ToString();
			listEntry.AppendChild(valueElem);
		}

		listEntry = parent.OwnerDocument.CreateElement(Localizer.vx(-826622508), Localizer.vx(-826633659));
		requestNode.AppendChild(listEntry);

		XmlElement longValueElem;
		for (int i = 0; i < _longValues.Count; i++)
		{
			longValueElem = parent.OwnerDocument.CreateElement(Localizer.vx(-826622676), Localizer.vx(-826628148));
			longValueElem.InnerText = _longValues[i].ToString();
			listEntry.AppendChild(longValueElem);
		}
	}
}
