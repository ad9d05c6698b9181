using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

/// <summary>
/// Client whose request header carries a text value and a flag. Its response is read into a
/// PageCursor.
/// </summary>
internal sealed class ItemWithFlag : WebServiceClient
{
	String _label;
	bool _isActive;

	public String GetLabel()
	{
		return _label;
	}

	public void SetLabel(String value)
	{
		_label = value;
	}

	public bool GetIsActive()
	{
		return _isActive;
	}

	public void SetIsActive(bool value)
	{
		_isActive = value;
	}

	/// <summary>
	/// Clears the box before writing, so earlier output is lost.
	/// </summary>
	public void Display(RichTextBox output)
	{
		output.Clear();
		AppendLog(output, Localizer.vx(-826632599), Localizer.vx(-826633838), Localizer.vx(-826633929));
	}

	/// <summary>
	/// Reads the stored response document with the shared namespace manager. The first two nodes
	/// must exist, because their InnerText is read without a null check. The third may be missing
	/// and then gives an empty string.
	/// </summary>
	public PageCursor LoadFromXml()
	{
		PageCursor cursor = new PageCursor();

		TextTriple token = default(TextTriple);
		XmlNode node = GetResponseDocument().SelectSingleNode(Localizer.vx(-826633908), GetNamespaceManager());
		token.SetFirst(node.InnerText);
		node = GetResponseDocument().SelectSingleNode(Localizer.vx(-826634050), GetNamespaceManager());
		token.SetSecond(node.InnerText);
		node = GetResponseDocument().SelectSingleNode(Localizer.vx(-826633999), GetNamespaceManager());
		token.SetThird(node == null ? String.Empty : node.InnerText);
		cursor.SetToken(token);

		// Each node's text must parse as Int32. Convert.ToInt32 throws on text that is not numeric
		// or out of range. An empty match gives an empty list.
		List<Int32> pageNumbers = new List<Int32>();
		foreach (XmlNode pageNode in GetResponseDocument().SelectNodes(Localizer.vx(-826634203), GetNamespaceManager()))
			pageNumbers.Add(Convert.ToInt32(pageNode.InnerText));
		cursor.SetPageNumbers(pageNumbers);

		List<Int64> offsets = new List<Int64>();
		foreach (XmlNode offsetNode in GetResponseDocument().SelectNodes(Localizer.vx(-826634136), GetNamespaceManager()))
			offsets.Add(Convert.ToInt64(offsetNode.InnerText));
		cursor.SetOffsets(offsets);

		List<IndexRange> ranges = new List<IndexRange>();
		// Each range node needs both child nodes. A missing child makes InnerText fail on null.
		foreach (XmlNode rangeNode in GetResponseDocument().SelectNodes(Localizer.vx(-826633300), GetNamespaceManager()))
		{
			XmlNode firstNode = rangeNode.SelectSingleNode(Localizer.vx(-826633221), GetNamespaceManager());
			XmlNode secondNode = rangeNode.SelectSingleNode(Localizer.vx(-826633265), GetNamespaceManager());
			ranges.Add(new IndexRange(Convert.ToInt32(firstNode.InnerText), Convert.ToInt32(secondNode.InnerText)));
		}
		cursor.SetRanges(ranges);

		// One Measure is added per count child, repeating the node's first three values. For
		// example, a node with two count children yields two Measures that differ only in count. A
		// node with no count children adds nothing. These entries get 0 as their fifth value.
		List<Measure> links = new List<Measure>();
		foreach (XmlNode linkNode in GetResponseDocument().SelectNodes(Localizer.vx(-826633437), GetNamespaceManager()))
		{
			XmlNode wholeNode = linkNode.SelectSingleNode(Localizer.vx(-826633221), GetNamespaceManager());
			XmlNode partNode = linkNode.SelectSingleNode(Localizer.vx(-826633265), GetNamespaceManager());
			XmlNode formNode = linkNode.SelectSingleNode(Localizer.vx(-826633361), GetNamespaceManager());
			foreach (XmlNode countNode in linkNode.SelectNodes(Localizer.vx(-826633398), GetNamespaceManager()))
			{
				links.Add(new Measure(Convert.ToInt32(wholeNode.InnerText), Convert.ToInt32(partNode.InnerText),
					Convert.ToInt32(formNode.InnerText), Convert.ToInt32(countNode.InnerText), 0));
			}
		}
		// A second node kind is appended to the same list after the first. Here one Measure is
		// added per extra child, and the single count value is repeated.
		foreach (XmlNode linkNode in GetResponseDocument().SelectNodes(Localizer.vx(-826633567), GetNamespaceManager()))
		{
			XmlNode wholeNode = linkNode.SelectSingleNode(Localizer.vx(-826633221), GetNamespaceManager());
			XmlNode partNode = linkNode.SelectSingleNode(Localizer.vx(-826633265), GetNamespaceManager());
			XmlNode formNode = linkNode.SelectSingleNode(Localizer.vx(-826633361), GetNamespaceManager());
			XmlNode countNode = linkNode.SelectSingleNode(Localizer.vx(-826633398), GetNamespaceManager());
			foreach (XmlNode extraNode in linkNode.SelectNodes(Localizer.vx(-826633488), GetNamespaceManager()))
			{
				links.Add(new Measure(Convert.ToInt32(wholeNode.InnerText), Convert.ToInt32(partNode.InnerText),
					Convert.ToInt32(formNode.InnerText), Convert.ToInt32(countNode.InnerText), Convert.ToInt32(extraNode.InnerText)));
			}
		}
		cursor.SetLinks(links);

		List<IntPair> tags = new List<IntPair>();
		// One pair is added per value child, all sharing the same key. For example, key 3 with
		// values 5 and 7 gives (3,5) and (3,7).
		foreach (XmlNode tagNode in GetResponseDocument().SelectNodes(Localizer.vx(-826633527), GetNamespaceManager()))
		{
			XmlNode keyNode = tagNode.SelectSingleNode(Localizer.vx(-826633221), GetNamespaceManager());
			foreach (XmlNode valueNode in tagNode.SelectNodes(Localizer.vx(-826633710), GetNamespaceManager()))
				tags.Add(new IntPair(Convert.ToInt32(keyNode.InnerText), Convert.ToInt32(valueNode.InnerText)));
		}
		cursor.SetTags(tags);

		// Set last, so a cursor is only marked loaded once every list has been read without
		// throwing.
		cursor.SetLoaded(true);
		return cursor;
	}

	/// <summary>
	/// Adds a wrapper element to parent, holding the text entry followed by the flag entry, all in
	/// one namespace.
	/// </summary>
	public override void AppendBodyElement(XmlElement parent)
	{
		XmlElement requestNode = parent.OwnerDocument.CreateElement(Localizer.vx(-826633626), Localizer.vx(-826633659));
		parent.AppendChild(requestNode);

		XmlElement entry = parent.OwnerDocument.CreateElement(Localizer.vx(-826626637), Localizer.vx(-826633659));
		entry.InnerText = _label;
		requestNode.AppendChild(entry);

		entry = parent.OwnerDocument.CreateElement(Localizer.vx(-826626681), Localizer.vx(-826633659));
		// Written as lowercase "true" or "false" rather than the "True"/"False" that bool.ToString
		// gives.
		entry.InnerText = _isActive.ToString().ToLower();
		requestNode.AppendChild(entry);
	}
}
