using System.Windows.Forms;
using System.Xml;

/// <summary>
/// Client that starts a new document: the request carries its text and a comment, written with
/// the element names of <see cref="ItemWithFlag"/>; the reply's document code is read at the path
/// ItemWithFlag reads the token from.
/// </summary>
internal sealed class ReportBuilder : WebServiceClient
{
  private string text;
  private string comment;

  /// <summary>
  /// Nastavuje text dokumentu.
  /// </summary>
  public void SetText(string value)
  {
    text = value;
  }

  /// <summary>
  /// Nastavuje komentář.
  /// </summary>
  public void SetComment(string value)
  {
    comment = value;
  }

  /// <summary>
  /// Vrací kód nového dokumentu z odpovědi, nebo null, není-li odpověď nebo uzel chybí.
  /// </summary>
  public string GetDocumentCode()
  {
    if (GetResponseDocument() == null)
      return null;
    XmlNode node = GetResponseDocument().SelectSingleNode(Localizer.vx(-826633908), GetNamespaceManager());
    if (node == null)
      return null;
    return node.InnerText;
  }

  /// <summary>
  /// Vymaže pole a zapíše do něj záznam odpovědi.
  /// </summary>
  public void Display(RichTextBox output)
  {
    output.Clear();
    AppendLog(output, Localizer.vx(-826632599), Localizer.vx(-826633838), Localizer.vx(-826633929));
  }

  /// <summary>
  /// Layout as in ItemWithFlag: wrapper, text entry, then comment entry, all in one namespace.
  /// </summary>
  public override void AppendBodyElement(XmlElement parent)
  {
    XmlElement requestNode = parent.OwnerDocument.CreateElement(Localizer.vx(-826633626), Localizer.vx(-826633659));
    parent.AppendChild(requestNode);

    XmlElement entry = parent.OwnerDocument.CreateElement(Localizer.vx(-826626637), Localizer.vx(-826633659));
    entry.InnerText = text;
    requestNode.AppendChild(entry);

    entry = parent.OwnerDocument.CreateElement(Localizer.vx(-826626681), Localizer.vx(-826633659));
    entry.InnerText = comment;
    requestNode.AppendChild(entry);
  }
}
