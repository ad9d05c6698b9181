using System;
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// Client that adds links of the second kind (with a surplus, the extra number) to the document:
/// the request carries a name and five values, written with the element names of
/// <see cref="ProfileSetting"/> (which removes such a link); the reply's links are read as
/// <see cref="ItemWithFlag"/> reads them.
/// </summary>
internal sealed class PropertySearchRequest : WebServiceClient
{
  private string name;
  private int rank;
  private int index;
  private int code;
  private int extraNumber;
  private int pageSize;

  public string GetName()
  {
    return name;
  }

  public void SetName(string value)
  {
    name = value;
  }

  public void SetRank(int value)
  {
    rank = value;
  }

  public void SetIndex(int value)
  {
    index = value;
  }

  public void SetCode(int value)
  {
    code = value;
  }

  public void SetExtraNumber(int value)
  {
    extraNumber = value;
  }

  public void SetPageSize(int value)
  {
    pageSize = value;
  }

  /// <summary>
  /// Vrací vazby z odpovědi: jednu za každý uzel přebytku, se společným počtem. Prázdná shoda dá
  /// prázdný seznam.
  /// </summary>
  public List<Measure> LoadItems()
  {
    List<Measure> links = new List<Measure>();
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
    return links;
  }

  /// <summary>
  /// Layout as in ProfileSetting: wrapper, name entry, then an entry holding rank, index, code,
  /// page size and extra number in the order whole, part, form, count, surplus.
  /// </summary>
  public override void AppendBodyElement(XmlElement parent)
  {
    XmlElement requestNode = parent.OwnerDocument.CreateElement(Localizer.vx(-826625192), Localizer.vx(-826633659));
    parent.AppendChild(requestNode);

    XmlElement nameNode = parent.OwnerDocument.CreateElement(Localizer.vx(-826626637), Localizer.vx(-826633659));
    nameNode.InnerText = name;
    requestNode.AppendChild(nameNode);

    XmlElement valuesNode = parent.OwnerDocument.CreateElement(Localizer.vx(-826625283), Localizer.vx(-826633659));
    requestNode.AppendChild(valuesNode);

    XmlElement rankNode = parent.OwnerDocument.CreateElement(Localizer.vx(-826622793), Localizer.vx(-826633659));
    rankNode.InnerText = rank.ToString();
    valuesNode.AppendChild(rankNode);

    XmlElement indexNode = parent.OwnerDocument.CreateElement(Localizer.vx(-826622021), Localizer.vx(-826633659));
    indexNode.InnerText = index.ToString();
    valuesNode.AppendChild(indexNode);

    XmlElement codeNode = parent.OwnerDocument.CreateElement(Localizer.vx(-826622066), Localizer.vx(-826633659));
    codeNode.InnerText = code.ToString();
    valuesNode.AppendChild(codeNode);

    XmlElement pageSizeNode = parent.OwnerDocument.CreateElement(Localizer.vx(-826622211), Localizer.vx(-826633659));
    pageSizeNode.InnerText = pageSize.ToString();
    valuesNode.AppendChild(pageSizeNode);

    XmlElement extraNode = parent.OwnerDocument.CreateElement(Localizer.vx(-826625322), Localizer.vx(-826633659));
    extraNode.InnerText = extraNumber.ToString();
    valuesNode.AppendChild(extraNode);
  }
}
