using System.Collections.Generic;
using System.Xml;

/// <summary>
/// Client in the manner of <see cref="EntryReader"/>: the request body holds only a requestType
/// element and the reply is read as a list of rows of three texts (id, delivery time and acceptance
/// time of each entry).
/// </summary>
internal sealed class ReadRequest : WebServiceClient
{
  /// <summary>
  /// Vrací řádky načtené z odpovědi webové služby.
  /// </summary>
  /// <returns>Seznam řádků.</returns>
  public List<LabelTriple> GetRows()
  {
    List<LabelTriple> list = new List<LabelTriple>();
    // GetResponseDocument is null until Send has parsed an envelope.
    foreach (XmlNode rowNode in this.GetResponseDocument().SelectNodes("/S:Envelope/S:Body/QueryResponse/MessagesDetails/MessageDetail", this.GetNamespaceManager()))
    {
      XmlNode idNode = rowNode.SelectSingleNode("dmID", this.GetNamespaceManager());
      XmlNode deliveryNode = rowNode.SelectSingleNode("deliveryTime", this.GetNamespaceManager());
      XmlNode acceptanceNode = rowNode.SelectSingleNode("acceptanceTime", this.GetNamespaceManager());
      // dmID and deliveryTime are required, as in EntryReader; the acceptance time defaults to an
      // empty string.
      list.Add(new LabelTriple(idNode.InnerText, deliveryNode.InnerText, acceptanceNode == null ? string.Empty : acceptanceNode.InnerText));
    }
    return list;
  }

  public override void AppendBodyElement(XmlElement parent)
  {
    parent.AppendChild(parent.OwnerDocument.CreateElement("v2:requestType", "http://isds.czechpoint.cz/as/commontypes/v20"));
  }
}
