using System.Xml;

/// <summary>
/// Repräsentiert eine Beschriftung mit zwei Zahlenwerten.
/// </summary>
internal sealed class TaggedCount : WebServiceClient
{
    /// <summary>
    /// Label and both values default to null and 0 until set. They are written as they are.
    /// </summary>
    private string label;
    private int firstValue;
    private int secondValue;

    /// <summary>
    /// Gibt die Beschriftung zurück.
    /// </summary>
    /// <returns>Die Beschriftung.</returns>
    public string GetLabel()
    {
        return label;
    }

    /// <summary>
    /// Legt die Beschriftung fest.
    /// </summary>
    /// <param name="value">Die Beschriftung.</param>
    public void SetLabel(string value)
    {
        label = value;
    }

    /// <summary>
    /// Gibt den ersten Wert zurück.
    /// </summary>
    /// <returns>Der erste Wert.</returns>
    public int GetFirstValue()
    {
        return firstValue;
    }

    /// <summary>
    /// Legt den ersten Wert fest.
    /// </summary>
    /// <param name="value">Der erste Wert.</param>
    public void SetFirstValue(int value)
    {
        firstValue = value;
    }

    /// <summary>
    /// Gibt den zweiten Wert zurück.
    /// </summary>
    /// <returns>Der zweite Wert.</returns>
    public int GetSecondValue()
    {
        return secondValue;
    }

    /// <summary>
    /// Legt den zweiten Wert fest.
    /// </summary>
    /// <param name="value">Der zweite Wert.</param>
    public void SetSecondValue(int value)
    {
        secondValue = value;
    }

    /// <summary>
    /// Schreibt die Beschriftung mit ihren Werten in ein <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="parent"><see cref="XmlElement"/>, in das geschrieben werden soll.</param>
    public override void AppendBodyElement(XmlElement parent)
    {
        // This uses the same outer and name element names as ProfileSetting, but a different inner
        // element name.
        XmlElement requestNode = parent.OwnerDocument.CreateElement(Localizer.vx(-826625192), Localizer.vx(-826633659));
        parent.AppendChild(requestNode);

        XmlElement nameNode = parent.OwnerDocument.CreateElement(Localizer.vx(-826626637), Localizer.vx(-826633659));
        // The label is written first, before the nested pair of values.
        nameNode.InnerText = label;
        requestNode.AppendChild(nameNode);

        XmlElement valuesNode = parent.OwnerDocument.CreateElement(Localizer.vx(-826625349), Localizer.vx(-826633659));
        requestNode.AppendChild(valuesNode);

        // This first value shares its element name with ProfileSetting's first value. The second
        // value uses its own element name.
        XmlElement firstValueNode = parent.OwnerDocument.CreateElement(Localizer.vx(-826622793), Localizer.vx(-826633659));
        firstValueNode.InnerText = firstValue.ToString();
        valuesNode.AppendChild(firstValueNode);

        XmlElement secondValueNode = parent.OwnerDocument.CreateElement(Localizer.vx(-826625389), Localizer.vx(-826633659));
        // Values are written in fixed order, first then second.
        secondValueNode.InnerText = secondValue.ToString();
        valuesNode.AppendChild(secondValueNode);
    }
}
