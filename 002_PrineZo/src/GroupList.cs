using System.Collections.Generic;

/// <summary>
/// Repräsentiert eine Liste von <see cref="SortableRank"/>-Objekten.
/// </summary>
public sealed class GroupList
{
    /// <summary>
    /// This list is created once. ClearItems empties it in place.
    /// </summary>
    private List<SortableRank> items = new List<SortableRank>();

    /// <summary>
    /// Erstellt ein neues <see cref="GroupList"/>-Objekt.
    /// </summary>
    public GroupList()
    {
    }

    /// <summary>
    /// Gibt einen Wert zurück, der angibt, ob die Liste Elemente enthält.
    /// </summary>
    /// <returns>true, falls die Liste Elemente enthält; andernfalls false.</returns>
    public bool HasItems()
    {
        return items.Count > 0;
    }

    /// <summary>
    /// Entfernt alle Elemente aus der Liste.
    /// </summary>
    public void ClearItems()
    {
        items.Clear();
    }

    /// <summary>
    /// Sortiert die Elemente innerhalb der Liste in aufsteigender Reihenfolge.
    /// </summary>
    public void SortItems()
    {
        items.Sort();
    }

    /// <summary>
    /// Erstellt ein neues Element und fügt dieses der Liste hinzu.
    /// </summary>
    /// <param name="id">Eine eindeutige Identifizierung.</param>
    /// <param name="tag">Der Name des Elements.</param>
    /// <param name="weight">Die Gewichtung des Elements.</param>
    public void AddItem(int id, string tag, int weight)
    {
        // Duplicate ids are accepted. FindItemById then returns only the first item added with
        // that id.
        var item = new SortableRank();
        // The id argument is stored as the rank, which FindItemById compares against.
        item.SetRank(id);
        item.SetTag(tag);
        item.SetWeight(weight);

        items.Add(item);
    }

    /// <summary>
    /// Gibt die Elemente der Liste zurück, deren Namen mit einem spezifischen Muster beginnen.
    /// </summary>
    /// <param name="prefix">Eine Zeichenfolge, die ein Suchmuster angibt.</param>
    /// <returns>Die Elemente der Liste, deren Namen mit einem spezifischen Muster beginnen.</returns>
    public List<SortableRank> FindItemsByPrefix(string prefix)
    {
        var matchingItems = new List<SortableRank>();
        // Both sides are uppercased with the current culture, so the match ignores case. An empty
        // prefix matches every item, and a null prefix throws.
        var upperPrefix = prefix.ToUpper();

        for (var i = 0; i < items.Count; i++)
        {
            // An item with a null tag throws here.
            if (items[i].GetTag().ToUpper().StartsWith(upperPrefix))
            {
                matchingItems.Add(items[i]);
            }
        }

        // A new list is returned, but it holds the same item objects, not copies.
        return matchingItems;
    }

    /// <summary>
    /// Gibt ein Element der Liste zurück, das durch eine eindeutige Identifikation spezifiziert wird.
    /// </summary>
    /// <param name="id">Die eindeutige Identifikation des Elements, das gesucht werden soll.</param>
    /// <returns>Das Element der Liste, das durch die eindeutige Identifikation spezifiziert wird, oder null.</returns>
    public SortableRank FindItemById(int id)
    {
        for (var i = 0; i < items.Count; i++)
        {
            // Linear search in list order. After SortItems the first match may be a different item
            // among duplicates.
            if (items[i].GetRank() == id)
            {
                return (items[i]);
            }
        }

        return null;
    }

    /// <summary>
    /// Gibt die Elemente der Liste zurück.
    /// </summary>
    /// <returns>Die Elemente der Liste.</returns>
    public IEnumerable<SortableRank> GetItems()
    {
        return items;
    }
}
