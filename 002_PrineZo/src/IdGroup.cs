using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

/// <summary>
/// Repräsentiert eine benannte Gruppe von Nummern.
/// </summary>
internal sealed class IdGroup : WebServiceClient
{
    private string name;
    /// <summary>
    /// Ids keep the order in which they were added, and duplicates are kept.
    /// </summary>
    private List<long> ids = new List<long>();

    /// <summary>
    /// Erstellt ein neues <see cref="IdGroup"/>-Objekt.
    /// </summary>
    public IdGroup()
    {
    }

    /// <summary>
    /// Gibt den Namen zurück.
    /// </summary>
    /// <returns>Der Name.</returns>
    public string GetName()
    {
        return name;
    }

    /// <summary>
    /// Legt den Namen fest.
    /// </summary>
    /// <param name="value">Der Name.</param>
    public void SetName(string value)
    {
        name = value;
    }

    /// <summary>
    /// Fügt der Gruppe eine Nummer hinzu.
    /// </summary>
    /// <param name="id">Die Nummer.</param>
    public void AddId(long id)
    {
        ids.Add(id);
    }

    /// <summary>
    /// Leert die RichTextBox und schreibt einen Protokolleintrag hinein.
    /// </summary>
    /// <param name="richTextBox">Die RichTextBox.</param>
    public void Display(RichTextBox richTextBox)
    {
        // The box is cleared first, so it ends up holding only this one log entry.
        richTextBox.Clear();
        
        // Only the fixed log entry is appended.
        this.AppendLog(richTextBox, Localizer.vx(-826629395), Localizer.vx(-826629618), Localizer.vx(-826622549));
    }

    /// <summary>
    /// Schreibt die Gruppe in ein <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="parent"><see cref="XmlElement"/>, in das geschrieben werden soll.</param>
    public override void AppendBodyElement(XmlElement parent)
    {
        // The group element is attached to the parent before it is filled.
        XmlElement groupNode = parent.OwnerDocument.CreateElement(Localizer.vx(-826622472), Localizer.vx(-826633659));
        parent.AppendChild(groupNode);

        XmlElement nameNode = parent.OwnerDocument.CreateElement(Localizer.vx(-826626637), Localizer.vx(-826633659));
        nameNode.InnerText = name;
        groupNode.AppendChild(nameNode);

        XmlElement idsNode = parent.OwnerDocument.CreateElement(Localizer.vx(-826622508), Localizer.vx(-826633659));
        groupNode.AppendChild(idsNode);

        // Every id is written in insertion order, one element each, duplicates included. An empty
        // group still produces the empty container element.
        for (var i = 0; i < ids.Count; i++)
        {
            // Id elements use a different namespace from the surrounding group elements.
            XmlElement idNode = parent.OwnerDocument.CreateElement(Localizer.vx(-826622676), Localizer.vx(-826628148));
            idNode.InnerText = ids[i].ToString();
            idsNode.AppendChild(idNode);
        }
    }
}
