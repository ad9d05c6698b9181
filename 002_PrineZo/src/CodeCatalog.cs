using System.Collections.Generic;

/// <summary>
/// Repräsentiert eine Liste von <see cref="Handle"/>-Objekten.
/// </summary>
public sealed class CodeCatalog
{
    private List<Handle> codes = new List<Handle>();

    /// <summary>
    /// Ids are unique here but not in numeric order: 11 is added after 13. GetCodes and any list
    /// built from it show that order.
    /// </summary>
    public CodeCatalog()
    {
        codes.Add(new Handle(1, Localizer.vx(-826634908)));
        codes.Add(new Handle(2, Localizer.vx(-826634929)));
        codes.Add(new Handle(3, Localizer.vx(-826635080)));
        codes.Add(new Handle(4, Localizer.vx(-826635031)));
        codes.Add(new Handle(5, Localizer.vx(-826635232)));
        codes.Add(new Handle(6, Localizer.vx(-826635233)));
        codes.Add(new Handle(7, Localizer.vx(-826635178)));
        codes.Add(new Handle(8, Localizer.vx(-826634359)));
        codes.Add(new Handle(9, Localizer.vx(-826634258)));
        codes.Add(new Handle(10, Localizer.vx(-826634457)));
        codes.Add(new Handle(12, Localizer.vx(-826634480)));
        codes.Add(new Handle(13, Localizer.vx(-826634431)));
        // FindCode returns the first match, so a duplicate id added later would never be found.
        codes.Add(new Handle(11, Localizer.vx(-826634584)));
    }

    /// <summary>
    /// Gibt einen Wert zurück, der angibt, ob die Liste Codes enthält.
    /// </summary>
    /// <returns>true, falls die Liste Codes enthält; andernfalls false.</returns>
    public bool HasCodes()
    {
        return codes.Count > 0;
    }

    /// <summary>
    /// Entfernt alle Codes aus der Liste.
    /// </summary>
    public void ClearCodes()
    {
        // After this, FindCode returns null for every id until codes are added again.
        codes.Clear();
    }
    
    /// <summary>
    /// Sucht einen Code anhand seiner Nummer.
    /// </summary>
    /// <param name="id">Die Nummer des gesuchten Codes.</param>
    /// <returns>Der gefundene Code oder null.</returns>
    public Handle FindCode(int id)
    {
        // This is a linear search over the small fixed list. The result is null when the id is not
        // present.
        for (var i = 0; i < codes.Count; i++)
        {
            if (codes[i].GetId() == id)
            {
                return codes[i];
            }
        }

        return null;
    }

    /// <summary>
    /// Gibt die Codes der Liste zurück.
    /// </summary>
    /// <returns>Die Codes der Liste.</returns>
    public IEnumerable<Handle> GetCodes()
    {
        return codes;
    }
}
