using System;
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// Client that adds links of the first kind (no surplus) to the document: the request carries a
/// name and four values, written with the element names of <see cref="LinkedEntry"/> (which
/// removes such a link); the reply's links are read as <see cref="ItemWithFlag"/> reads them.
/// </summary>
internal sealed class TimingRecord : WebServiceClient
{
  private string name;
  private int startHour;
  private int startMinute;
  private int endHour;
  private int endMinute;

  public string GetName()
  {
    return name;
  }

  public void SetName(string value)
  {
    name = value;
  }

  public void SetStartHour(int value)
  {
    startHour = value;
  }

  public void SetStartMinute(int value)
  {
    startMinute = value;
  }

  public void SetEndHour(int value)
  {
    endHour = value;
  }

  public void SetEndMinute(int value)
  {
    endMinute = value;
  }

  /// <summary>
  /// Vrací vazby z odpovědi: jednu za každý uzel počtu, s nulovým přebytkem. Prázdná shoda dá
  /// prázdný seznam.
  /// </summary>
  public List<Measure> LoadSlots()
  {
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
    return links;
  }

  /// <summary>
  /// Layout as in LinkedEntry: wrapper, name entry, then an entry holding the start hour, start
  /// minute, end hour and end minute in that order.
  /// </summary>
  public override void AppendBodyElement(XmlElement parent)
  {
    XmlElement requestNode = parent.OwnerDocument.CreateElement(Localizer.vx(-826625192), Localizer.vx(-826633659));
    parent.AppendChild(requestNode);

    XmlElement nameEntry = parent.OwnerDocument.CreateElement(Localizer.vx(-826626637), Localizer.vx(-826633659));
    nameEntry.InnerText = name;
    requestNode.AppendChild(nameEntry);

    XmlElement slotEntry = parent.OwnerDocument.CreateElement(Localizer.vx(-826625306), Localizer.vx(-826633659));
    requestNode.AppendChild(slotEntry);

    XmlElement startHourElem = parent.OwnerDocument.CreateElement(Localizer.vx(-826622793), Localizer.vx(-826633659));
    startHourElem.InnerText = startHour.ToString();
    slotEntry.AppendChild(startHourElem);

    XmlElement startMinuteElem = parent.OwnerDocument.CreateElement(Localizer.vx(-826622021), Localizer.vx(-826633659));
    startMinuteElem.InnerText = startMinute.ToString();
    slotEntry.AppendChild(startMinuteElem);

    XmlElement endHourElem = parent.OwnerDocument.CreateElement(Localizer.vx(-826622066), Localizer.vx(-826633659));
    endHourElem.InnerText = endHour.ToString();
    slotEntry.AppendChild(endHourElem);

    XmlElement endMinuteElem = parent.OwnerDocument.CreateElement(Localizer.vx(-826622211), Localizer.vx(-826633659));
    endMinuteElem.InnerText = endMinute.ToString();
    slotEntry.AppendChild(endMinuteElem);
  }
}
