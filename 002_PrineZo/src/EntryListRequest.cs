using System;
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// Client that adds entries to the document: the request carries a name, the rank and the lot
/// number, written with the element names of <see cref="TaggedCount"/> (which removes an entry);
/// the reply's pairs are read as <see cref="ItemWithFlag"/> reads the document's tags.
/// </summary>
internal sealed class EntryListRequest : WebServiceClient
{
  private string name;
  private int rank;
  private int lotNumber;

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

  public void SetLotNumber(int value)
  {
    lotNumber = value;
  }

  /// <summary>
  /// Vrací dvojice z odpovědi: jednu za každý uzel hodnoty, všechny se společným klíčem.
  /// </summary>
  public List<IntPair> LoadPairs()
  {
    List<IntPair> pairs = new List<IntPair>();
    foreach (XmlNode tagNode in GetResponseDocument().SelectNodes(Localizer.vx(-826633527), GetNamespaceManager()))
    {
      XmlNode keyNode = tagNode.SelectSingleNode(Localizer.vx(-826633221), GetNamespaceManager());
      foreach (XmlNode valueNode in tagNode.SelectNodes(Localizer.vx(-826633710), GetNamespaceManager()))
        pairs.Add(new IntPair(Convert.ToInt32(keyNode.InnerText), Convert.ToInt32(valueNode.InnerText)));
    }
    return pairs;
  }

  /// <summary>
  /// Layout as in TaggedCount: wrapper, name entry, then an entry holding rank and lot number.
  /// </summary>
  public override void AppendBodyElement(XmlElement parent)
  {
    XmlElement requestNode = parent.OwnerDocument.CreateElement(Localizer.vx(-826625192), Localizer.vx(-826633659));
    parent.AppendChild(requestNode);

    XmlElement nameNode = parent.OwnerDocument.CreateElement(Localizer.vx(-826626637), Localizer.vx(-826633659));
    nameNode.InnerText = name;
    requestNode.AppendChild(nameNode);

    XmlElement valuesNode = parent.OwnerDocument.CreateElement(Localizer.vx(-826625349), Localizer.vx(-826633659));
    requestNode.AppendChild(valuesNode);

    XmlElement rankNode = parent.OwnerDocument.CreateElement(Localizer.vx(-826622793), Localizer.vx(-826633659));
    rankNode.InnerText = rank.ToString();
    valuesNode.AppendChild(rankNode);

    XmlElement lotNode = parent.OwnerDocument.CreateElement(Localizer.vx(-826625389), Localizer.vx(-826633659));
    lotNode.InnerText = lotNumber.ToString();
    valuesNode.AppendChild(lotNode);
  }
}
