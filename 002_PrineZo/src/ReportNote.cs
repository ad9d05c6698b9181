using System;
using System.Windows.Forms;
using System.Xml;

/// <summary>
/// Client that finalises the document: the request carries the note text, written with the
/// element names of <see cref="IdGroup"/>; the reply's value is read at ScanReport's note text
/// path.
/// </summary>
internal sealed class ReportNote : WebServiceClient
{
  private string text;

  public void SetText(string value)
  {
    text = value;
  }

  /// <summary>
  /// Vrací hodnotu z odpovědi, nebo null, není-li odpověď nebo uzel chybí.
  /// </summary>
  public string GetNoteValue()
  {
    if (GetResponseDocument() == null)
      return null;
    XmlNode node = GetResponseDocument().SelectSingleNode(Localizer.vx(-826623734), GetNamespaceManager());
    if (node == null)
      return null;
    return node.InnerText;
  }

  /// <summary>
  /// Vymaže pole a zapíše záznam odpovědi; hodnotu z odpovědi přidá, jen není-li stav Error.
  /// </summary>
  public void RenderNote(ValidationResult result, RichTextBox output)
  {
    output.Clear();
    AppendLog(output, Localizer.vx(-826629395), Localizer.vx(-826629618), Localizer.vx(-826622549));

    if (result.GetStatus() != ResultStatus.Error)
      output.AppendText(string.Format("{0}{1}", GetNoteValue(), Environment.NewLine));
  }

  /// <summary>
  /// Layout as in IdGroup: wrapper attached first, then the text entry.
  /// </summary>
  public override void AppendBodyElement(XmlElement parent)
  {
    XmlElement noteNode = parent.OwnerDocument.CreateElement(Localizer.vx(-826622472), Localizer.vx(-826633659));
    parent.AppendChild(noteNode);

    XmlElement textNode = parent.OwnerDocument.CreateElement(Localizer.vx(-826626637), Localizer.vx(-826633659));
    textNode.InnerText = text;
    noteNode.AppendChild(textNode);
  }
}
