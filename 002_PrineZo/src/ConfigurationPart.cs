using System.Text;
using System.Xml;

/// <summary>
/// Repräsentiert einen Teil der Konfiguration, der einen Datensatz enthält.
/// </summary>
internal abstract class ConfigurationPart
{
    private RecordBase part;

    public abstract string GetCaption();

    public abstract string GetSummary();

    public abstract string GetDetail();

    /// <summary>
    /// Erstellt ein neues <see cref="ConfigurationPart"/>-Objekt.
    /// </summary>
    /// <param name="record">Der Datensatz.</param>
    public ConfigurationPart(RecordBase record)
    {
        part = record;
    }

    /// <summary>
    /// Gibt den enthaltenen Datensatz zurück.
    /// </summary>
    /// <returns>Der enthaltene Datensatz.</returns>
    public RecordBase GetPart()
    {
        return part;
    }

    /// <summary>
    /// Lädt den Datensatz aus einem Xml-Knoten.
    /// </summary>
    /// <param name="node">Der Xml-Knoten.</param>
    public void LoadPart(XmlNode node)
    {
        // If the expression finds nothing, recordNode is null and the next line throws.
        var recordNode = node.SelectSingleNode(Localizer.vx(-826619846));

        // Any element name other than the one compared here produces a LabeledCommand. The
        // previous part is replaced before its fields are loaded.
        part = recordNode.Name == Localizer.vx(-826619900) ? (RecordBase)new PersonName() : new LabeledCommand();
        
        part.LoadFields(recordNode);
    }

    /// <summary>
    /// Gibt den Text zurück, der den Datensatz beschreibt.
    /// </summary>
    /// <returns>Die Textdarstellung.</returns>
    public string BuildText()
    {
        // The builder starts with a fixed prefix, then the category, caption and display name,
        // then a fixed suffix.
        var stringBuilder = new StringBuilder(Localizer.vx(-826619881));

        stringBuilder.Append(string.Format(Localizer.vx(-826619800), part.GetCategory()));
        stringBuilder.Append(string.Format(Localizer.vx(-826619825), GetCaption()));
        stringBuilder.Append(part.GetDisplayName());
        stringBuilder.Append(Localizer.vx(-826618956));

        return stringBuilder.ToString();
    }

    /// <summary>
    /// Gibt einen Wert zurück, der angibt, ob der Datensatz ein Datum enthält.
    /// </summary>
    /// <returns>true, falls ein Datensatz vorhanden ist und ein Datum enthält; andernfalls false.</returns>
    public bool HasPart()
    {
        // A missing part reports false instead of throwing.
        return this.part == null ? false : this.part.HasDate();
    }
}
