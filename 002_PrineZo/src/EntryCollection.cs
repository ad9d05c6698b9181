using System.Collections.Generic;

/// <summary>
/// Repräsentiert eine Liste von <see cref="NumberedEntry"/>-Objekten.
/// </summary>
public sealed class EntryCollection
{
    /// <summary>
    /// This list is created once and never replaced. ClearEntries empties it in place.
    /// </summary>
    private List<NumberedEntry> entries = new List<NumberedEntry>();

    /// <summary>
    /// Erstellt ein neues <see cref="EntryCollection"/>-Objekt.
    /// </summary>
    public EntryCollection()
    {
    }

    /// <summary>
    /// Gibt einen Wert zurück, der angibt, ob die Liste Einträge enthält.
    /// </summary>
    /// <returns>true, falls die Liste Einträge enthält; andernfalls false.</returns>
    public bool HasEntries()
    {
        return entries.Count > 0;
    }

    /// <summary>
    /// Entfernt alle Einträge aus der Liste.
    /// </summary>
    public void ClearEntries()
    {
        entries.Clear();
    }

    /// <summary>
    /// Sortiert die Einträge innerhalb der Liste in aufsteigender Reihenfolge.
    /// </summary>
    public void SortEntries()
    {
        // Uses the default comparer of NumberedEntry, so ordering depends on how that type
        // compares.
        entries.Sort();
    }

    /// <summary>
    /// Erstellt einen neuen Eintrag und fügt diesen der Liste hinzu.
    /// </summary>
    /// <param name="id">Die Nummer des Eintrags.</param>
    /// <param name="label">Die Beschriftung des Eintrags.</param>
    public void AddEntry(long id, string label)
    {
        // Duplicate ids and labels are accepted. Each call appends a new entry.
        entries.Add(new NumberedEntry(id, label));
    }

    /// <summary>
    /// Gibt die Einträge der Liste zurück.
    /// </summary>
    /// <returns>Die Einträge der Liste.</returns>
    public IEnumerable<NumberedEntry> GetEntries()
    {
        // Returns the live list. Later adds, clears or sorts are visible to anyone still holding
        // it.
        return entries;
    }
}
