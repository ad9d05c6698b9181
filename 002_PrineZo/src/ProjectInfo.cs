using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

/// <summary>
/// Client that sends the document's results: a title, then the nine flags, then the version and
/// the comment, written with the element names of <see cref="ScanReport"/> (title, then two value
/// lists); the reply's text is read at ScanReport's source text path.
/// </summary>
internal sealed class ProjectInfo : WebServiceClient
{
  private string title;
  private string version;
  private bool enabled;
  private bool visible;
  private bool locked;
  private bool archived;
  private bool hidden;
  private bool readOnly;
  private bool shared;
  private bool pinned;
  private bool starred;
  private string comment;

  public void SetTitle(string value)
  {
    title = value;
  }

  public void SetVersion(string value)
  {
    version = value;
  }

  public void SetEnabled(bool value)
  {
    enabled = value;
  }

  public void SetVisible(bool value)
  {
    visible = value;
  }

  public void SetLocked(bool value)
  {
    locked = value;
  }

  public void SetArchived(bool value)
  {
    archived = value;
  }

  public void SetHidden(bool value)
  {
    hidden = value;
  }

  public void SetReadOnly(bool value)
  {
    readOnly = value;
  }

  public void SetShared(bool value)
  {
    shared = value;
  }

  public void SetPinned(bool value)
  {
    pinned = value;
  }

  public void SetStarred(bool value)
  {
    starred = value;
  }

  public void SetComment(string value)
  {
    comment = value;
  }

  /// <summary>
  /// Vrací text z odpovědi, nebo null, není-li odpověď nebo uzel chybí.
  /// </summary>
  public string ReadSelectedText()
  {
    if (GetResponseDocument() == null)
      return null;
    XmlNode node = GetResponseDocument().SelectSingleNode(Localizer.vx(-826623944), GetNamespaceManager());
    if (node == null)
      return null;
    return node.InnerText;
  }

  /// <summary>
  /// Vymaže pole a zapíše záznam odpovědi; text z odpovědi přidá, jen není-li stav Error.
  /// </summary>
  public void ShowDetails(ValidationResult result, RichTextBox output)
  {
    output.Clear();
    AppendLog(output, Localizer.vx(-826623936), Localizer.vx(-826623097), Localizer.vx(-826623018));

    if (result.GetStatus() != ResultStatus.Error)
      output.AppendText(string.Format("{0}{1}", ReadSelectedText(), Environment.NewLine));
  }

  /// <summary>
  /// Layout as in ScanReport: wrapper, title, a list entry with the nine flags (lowercase "true" or
  /// "false", in setter order), then a list entry with the version and the comment.
  /// </summary>
  public override void AppendBodyElement(XmlElement parent)
  {
    XmlElement requestNode = parent.OwnerDocument.CreateElement(Localizer.vx(-826623332), Localizer.vx(-826633659));
    parent.AppendChild(requestNode);

    XmlElement titleEntry = parent.OwnerDocument.CreateElement(Localizer.vx(-826623238), Localizer.vx(-826633659));
    titleEntry.InnerText = title;
    requestNode.AppendChild(titleEntry);

    XmlElement flagsEntry = parent.OwnerDocument.CreateElement(Localizer.vx(-826623280), Localizer.vx(-826633659));
    requestNode.AppendChild(flagsEntry);

    List<bool> flags = new List<bool> { enabled, visible, locked, archived, hidden, readOnly, shared, pinned, starred };
    for (int i = 0; i < flags.Count; i++)
    {
      XmlElement flagElem = parent.OwnerDocument.CreateElement(Localizer.vx(-826623449), Localizer.vx(-826628148));
      flagElem.InnerText = flags[i].ToString().ToLower();
      flagsEntry.AppendChild(flagElem);
    }

    XmlElement textEntry = parent.OwnerDocument.CreateElement(Localizer.vx(-826622508), Localizer.vx(-826633659));
    requestNode.AppendChild(textEntry);

    XmlElement versionElem = parent.OwnerDocument.CreateElement(Localizer.vx(-826622676), Localizer.vx(-826628148));
    versionElem.InnerText = version;
    textEntry.AppendChild(versionElem);

    XmlElement commentElem = parent.OwnerDocument.CreateElement(Localizer.vx(-826622676), Localizer.vx(-826628148));
    commentElem.InnerText = comment;
    textEntry.AppendChild(commentElem);
  }
}
