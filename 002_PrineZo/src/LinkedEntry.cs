using System;
using System.Xml;

/// <summary>
/// Client whose request header carries a key and one Measure.
/// </summary>
internal sealed class LinkedEntry : WebServiceClient
{
	String _key;
	Measure _entry;

	public String GetKey()
	{
		return _key;
	}

	public void SetKey(String value)
	{
		_key = value;
	}

	public Measure GetEntry()
	{
		return _entry;
	}

	/// <summary>
	/// Measure is stored as given. AppendBodyElement reads it without a null check.
	/// </summary>
	public void SetEntry(Measure value)
	{
		_entry = value;
	}

	/// <summary>
	/// Layout: wrapper, key entry, then a measure entry holding whole, part, form and count in that
	/// order. The fifth Measure value that LoadFromXml reads is never written here.
	/// </summary>
	public override void AppendBodyElement(XmlElement parent)
	{
		XmlElement requestNode = parent.OwnerDocument.CreateElement(Localizer.vx(-826625192), Localizer.vx(-826633659));
		parent.AppendChild(requestNode);

		XmlElement keyEntry = parent.OwnerDocument.CreateElement(Localizer.vx(-826626637), Localizer.vx(-826633659));
		keyEntry.InnerText = _key;
		requestNode.AppendChild(keyEntry);

		XmlElement measureEntry = parent.OwnerDocument.CreateElement(Localizer.vx(-826625306), Localizer.vx(-826633659));
		requestNode.AppendChild(measureEntry);

		// The first two element names are the same ones ItemWithCounts uses for its count and
		// total.
		XmlElement wholeElem = parent.OwnerDocument.CreateElement(Localizer.vx(-826622793), Localizer.vx(-826633659));
		wholeElem.InnerText = _entry.GetWhole().ToString();
		measureEntry.AppendChild(wholeElem);

		XmlElement partElem = parent.OwnerDocument.CreateElement(Localizer.vx(-826622021), Localizer.vx(-826633659));
		partElem.InnerText = _entry.GetPart().ToString();
		measureEntry.AppendChild(partElem);

		XmlElement formElem = parent.OwnerDocument.CreateElement(Localizer.vx(-826622066), Localizer.vx(-826633659));
		formElem.InnerText = _entry.GetForm().ToString();
		measureEntry.AppendChild(formElem);

		XmlElement countElem = parent.OwnerDocument.CreateElement(Localizer.vx(-826622211), Localizer.vx(-826633659));
		countElem.InnerText = _entry.GetCount().ToString();
		measureEntry.AppendChild(countElem);
	}
}
