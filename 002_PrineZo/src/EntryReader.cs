/*
 * Reads message details from a SOAP response that the base class WebServiceClient has already
 * received and parsed, and supplies the body element that base class puts into the request.
 * AppendBodyElement is called while the envelope is built, and ReadEntries works only after a send
 * has filled the response document and namespace manager.
 */
using System.Collections.Generic;
using System.Xml;

internal sealed class EntryReader : WebServiceClient
{
  /// <summary>
  /// Vrací položky načtené z odpovědi webové služby.
  /// </summary>
  /// <returns>Seznam načtených položek.</returns>
  public List<KeyValueItem> ReadEntries()
  {
    List<KeyValueItem> list = new List<KeyValueItem>();
    // Before a send that found an envelope, the response document is null and this line throws.
    foreach (XmlNode entryNode in this.GetResponseDocument().SelectNodes("/S:Envelope/S:Body/QueryResponse/MessagesDetails/MessageDetail", this.GetNamespaceManager()))
    {
      XmlNode idNode = entryNode.SelectSingleNode("dmID", this.GetNamespaceManager());
      XmlNode deliveryNode = entryNode.SelectSingleNode("deliveryTime", this.GetNamespaceManager());
      XmlNode acceptanceNode = entryNode.SelectSingleNode("acceptanceTime", this.GetNamespaceManager());
      XmlNode creationNode = entryNode.SelectSingleNode("creationTime", this.GetNamespaceManager());
      // dmID and deliveryTime are required, so a missing one gives a null node that throws here.
      // Missing acceptance and creation times become empty strings.
      string idText = idNode.InnerText;
      string deliveryText = deliveryNode.InnerText;
      string acceptanceText = acceptanceNode == null ? string.Empty : acceptanceNode.InnerText;
      string creationText = creationNode == null ? string.Empty : creationNode.InnerText;
      list.Add(new KeyValueItem(idText, deliveryText, acceptanceText, creationText));
    }
    return list;
  }

  public override void AppendBodyElement(XmlElement parent)
  {
    parent.AppendChild(parent.OwnerDocument.CreateElement("v2:requestType", "http://isds.czechpoint.cz/as/commontypes/v20"));
  }
}
