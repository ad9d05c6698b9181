using System.Xml;

/// <summary>
/// Repräsentiert eine benannte Einstellung mit zugehörigen Maßangaben.
/// </summary>
internal sealed class ProfileSetting : WebServiceClient
{
    private string name;
    /// <summary>
    /// This field must be set before AppendBodyElement is called, because that method reads it
    /// without a null check.
    /// </summary>
    private Measure stats;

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
    /// Gibt die Maßangaben zurück.
    /// </summary>
    /// <returns>Die Maßangaben.</returns>
    public Measure GetStats()
    {
        return stats;
    }

    /// <summary>
    /// Legt die Maßangaben fest.
    /// </summary>
    /// <param name="value">Die Maßangaben.</param>
    public void SetStats(Measure value)
    {
        stats = value;
    }

    /// <summary>
    /// Schreibt die Einstellung in ein <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="parent"><see cref="XmlElement"/>, in das geschrieben werden soll.</param>
    public override void AppendBodyElement(XmlElement parent)
    {
        // All elements are created in one shared namespace. The outer element is attached before
        // its children are filled.
        XmlElement requestNode = parent.OwnerDocument.CreateElement(Localizer.vx(-826625192), Localizer.vx(-826633659));
        parent.AppendChild(requestNode);

        // The name is written as the first child, ahead of the nested block of values.
        XmlElement nameNode = parent.OwnerDocument.CreateElement(Localizer.vx(-826626637), Localizer.vx(-826633659));
        nameNode.InnerText = name;
        requestNode.AppendChild(nameNode);

        XmlElement valuesNode = parent.OwnerDocument.CreateElement(Localizer.vx(-826625283), Localizer.vx(-826633659));
        requestNode.AppendChild(valuesNode);

        // The five values are appended in fixed order: whole, part, form, count, surplus. A reader
        // that depends on position sees them in that sequence.
        XmlElement wholeNode = parent.OwnerDocument.CreateElement(Localizer.vx(-826622793), Localizer.vx(-826633659));
        // ToString uses the current culture. For integral values this only matters for negative
        // signs.
        wholeNode.InnerText = stats.GetWhole().ToString();
        valuesNode.AppendChild(wholeNode);

        XmlElement partNode = parent.OwnerDocument.CreateElement(Localizer.vx(-826622021), Localizer.vx(-826633659));
        partNode.InnerText = stats.GetPart().ToString();
        valuesNode.AppendChild(partNode);

        XmlElement formNode = parent.OwnerDocument.CreateElement(Localizer.vx(-826622066), Localizer.vx(-826633659));
        formNode.InnerText = stats.GetForm().ToString();
        valuesNode.AppendChild(formNode);

        XmlElement countNode = parent.OwnerDocument.CreateElement(Localizer.vx(-826622211), Localizer.vx(-826633659));
        countNode.InnerText = stats.GetCount().ToString();
        valuesNode.AppendChild(countNode);

        XmlElement surplusNode = parent.OwnerDocument.CreateElement(Localizer.vx(-826625322), Localizer.vx(-826633659));
        surplusNode.InnerText = stats.GetSurplus().ToString();
        valuesNode.AppendChild(surplusNode);
    }
}
