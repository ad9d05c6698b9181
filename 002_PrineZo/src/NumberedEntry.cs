/// <summary>
/// Repräsentiert einen Eintrag mit Nummer und Beschriftung.
/// </summary>
public sealed class NumberedEntry
{
    /// <summary>
    /// Both fields are mutable after construction. An entry already in a list or combo can change
    /// its id or label in place.
    /// </summary>
    private long id;
    private string label;

    /// <summary>
    /// Erstellt ein neues <see cref="NumberedEntry"/>-Objekt.
    /// </summary>
    /// <param name="idValue">Die Nummer.</param>
    /// <param name="labelValue">Die Beschriftung.</param>
    public NumberedEntry(long idValue, string labelValue)
    {
        // The label may be null. Nothing here checks it.
        id = idValue;
        label = labelValue;
    }

    /// <summary>
    /// Gibt die Nummer zurück.
    /// </summary>
    /// <returns>Die Nummer.</returns>
    public long GetId()
    {
        return id;
    }

    /// <summary>
    /// Legt die Nummer fest.
    /// </summary>
    /// <param name="value">Die Nummer.</param>
    public void SetId(long value)
    {
        id = value;
    }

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
}
