using System;
using System.Xml;

/// <summary>
/// Client that assigns a range to the document: the request carries the document code and the
/// level, written with the element names of <see cref="ItemWithCounts"/> (which removes a range);
/// the reply carries the assigned value, read at the path <see cref="ItemWithFlag"/> reads ranges
/// from.
/// </summary>
internal sealed class CodeEntry : WebServiceClient
{
  private string code;
  private int level;

  public string GetCode()
  {
    return code;
  }

  public void SetCode(string value)
  {
    code = value;
  }

  public void SetLevel(int value)
  {
    level = value;
  }

  /// <summary>
  /// Vrací přidělenou hodnotu z odpovědi, nebo null, není-li odpověď nebo uzel chybí.
  /// </summary>
  public string GetEntryValue()
  {
    if (GetResponseDocument() == null)
      return null;
    XmlNode rangeNode = GetResponseDocument().SelectSingleNode(Localizer.vx(-826633300), GetNamespaceManager());
    if (rangeNode == null)
      return null;
    XmlNode valueNode = rangeNode.SelectSingleNode(Localizer.vx(-826633265), GetNamespaceManager());
    if (valueNode == null)
      return null;
    return valueNode.InnerText;
  }

  /// <summary>
  /// Vrací přidělený rozsah: úroveň a hodnotu z odpovědi. Bez číselné hodnoty Convert vyhodí výjimku.
  /// </summary>
  public IndexRange CreateRecord()
  {
    return new IndexRange(level, Convert.ToInt32(GetEntryValue()));
  }

  /// <summary>
  /// Layout as in ItemWithCounts: wrapper, code entry, then an entry holding the level.
  /// </summary>
  public override void AppendBodyElement(XmlElement parent)
  {
    XmlElement requestNode = parent.OwnerDocument.CreateElement(Localizer.vx(-826625490), Localizer.vx(-826633659));
    parent.AppendChild(requestNode);

    XmlElement codeEntry = parent.OwnerDocument.CreateElement(Localizer.vx(-826626637), Localizer.vx(-826633659));
    codeEntry.InnerText = code;
    requestNode.AppendChild(codeEntry);

    XmlElement levelEntry = parent.OwnerDocument.CreateElement(Localizer.vx(-826625520), Localizer.vx(-826633659));
    requestNode.AppendChild(levelEntry);

    XmlElement levelElem = parent.OwnerDocument.CreateElement(Localizer.vx(-826622793), Localizer.vx(-826633659));
    levelElem.InnerText = level.ToString();
    levelEntry.AppendChild(levelElem);
  }
}
