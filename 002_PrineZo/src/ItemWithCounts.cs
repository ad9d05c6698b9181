using System;
using System.Xml;

/// <summary>
/// Client whose request header carries a name and a nested pair of counts.
/// </summary>
internal sealed class ItemWithCounts : WebServiceClient
{
	String _name;
	Int32 _count;
	Int32 _total;

	public String GetName()
	{
		return _name;
	}

	public void SetName(String value)
	{
		_name = value;
	}

	public Int32 GetCount()
	{
		return _count;
	}

	public void SetCount(Int32 value)
	{
		_count = value;
	}

	public Int32 GetTotal()
	{
		return _total;
	}

	public void SetTotal(Int32 value)
	{
		_total = value;
	}

	/// <summary>
	/// Layout: wrapper, then a name entry, then a counts entry holding count before total. Both
	/// numbers are written with the current culture's ToString.
	/// </summary>
	public override void AppendBodyElement(XmlElement parent)
	{
		XmlElement requestNode = parent.OwnerDocument.CreateElement(Localizer.vx(-826625490), Localizer.vx(-826633659));
		parent.AppendChild(requestNode);

		XmlElement nameEntry = parent.OwnerDocument.CreateElement(Localizer.vx(-826626637), Localizer.vx(-826633659));
		nameEntry.InnerText = _name;
		requestNode.AppendChild(nameEntry);

		// The count and total elements are children of this entry, not of the wrapper.
		XmlElement countsEntry = parent.OwnerDocument.CreateElement(Localizer.vx(-826625520), Localizer.vx(-826633659));
		requestNode.AppendChild(countsEntry);

		XmlElement countElem = parent.OwnerDocument.CreateElement(Localizer.vx(-826622793), Localizer.vx(-826633659));
		countElem.InnerText = _count.ToString();
		countsEntry.AppendChild(countElem);

		XmlElement totalElem = parent.OwnerDocument.CreateElement(Localizer.vx(-826622021), Localizer.vx(-826633659));
		totalElem.InnerText = _total.ToString();
		countsEntry.AppendChild(totalElem);
	}
}
