using System.Collections.Generic;

/// <summary>
/// Holds one database record's data (token, number lists, ranges, links, tags, title, label) and
/// the store it is loaded from and saved to; a store must be set before Load or Save.
/// </summary>
public sealed class PageCursor
{
  private OdbcDatabase store;
  private bool loaded;
  private long currentId;
  private string title;
  private string label;
  /// <summary>
  /// A struct value, so Reset clears it in place and LoadInfo fills it through ref rather than
  /// replacing a shared object.
  /// </summary>
  private TextTriple token = default(TextTriple);
  private List<int> pageNumbers = new List<int>();
  private List<long> offsets = new List<long>();
  private List<IndexRange> ranges = new List<IndexRange>();
  private List<Measure> links = new List<Measure>();
  private List<IntPair> tags = new List<IntPair>();

  public PageCursor()
  {
  }

  public bool IsLoaded()
  {
    return loaded;
  }

  public void SetLoaded(bool prikazy)
  {
    loaded = prikazy;
  }

  /// <summary>
  /// Vrací současnou instanci spojení s databází.
  /// </summary>
  /// <returns>Spojení s databází.</returns>
  public OdbcDatabase GetStore()
  {
    return store;
  }

  /// <summary>
  /// Nastavuje instanci spojení s databází.
  /// </summary>
  /// <param name="prikazy">Spojení s databází.</param>
  public void SetStore(OdbcDatabase prikazy)
  {
    store = prikazy;
  }

  public TextTriple GetToken()
  {
    return token;
  }

  public void SetToken(TextTriple prikazy)
  {
    token = prikazy;
  }

  public List<int> GetPageNumbers()
  {
    return pageNumbers;
  }

  public void SetPageNumbers(List<int> prikazy)
  {
    pageNumbers = prikazy;
  }

  public List<long> GetOffsets()
  {
    return offsets;
  }

  public void SetOffsets(List<long> prikazy)
  {
    offsets = prikazy;
  }

  public List<IndexRange> GetRanges()
  {
    return ranges;
  }

  public void SetRanges(List<IndexRange> prikazy)
  {
    ranges = prikazy;
  }

  public List<Measure> GetLinks()
  {
    return links;
  }

  public void SetLinks(List<Measure> prikazy)
  {
    links = prikazy;
  }

  public List<IntPair> GetTags()
  {
    return tags;
  }

  public void SetTags(List<IntPair> prikazy)
  {
    tags = prikazy;
  }

  public string GetTitle()
  {
    return title;
  }

  public void SetTitle(string prikazy)
  {
    title = prikazy;
  }

  public string GetLabel()
  {
    return label;
  }

  public void SetLabel(string prikazy)
  {
    label = prikazy;
  }

  /// <summary>
  /// Vymazání uložených dat.
  /// </summary>
  public void Reset()
  {
    // Clears the existing lists rather than replacing them, so a list handed in through a setter
    // or taken from a getter is emptied as well.
    loaded = false;
    token.Clear();
    pageNumbers.Clear();
    offsets.Clear();
    ranges.Clear();
    links.Clear();
    tags.Clear();
    title = null;
    label = null;
  }

  /// <summary>
  /// Znovu načte informace z databáze.
  /// </summary>
  public void Reload()
  {
    // Uses the id of the last successful Load or Save; before either it is zero, so Load returns
    // after only clearing the data.
    Load(currentId);
  }

  /// <summary>
  /// Načítá informace z databáze.
  /// </summary>
  /// <param name="preklad">Identifikátor záznamu v databázi.</param>
  public void Load(long preklad)
  {
    // Data is cleared before the id check, so an id of zero or less, or a failed LoadInfo, leaves
    // an empty cursor with IsLoaded false.
    Reset();
    if (preklad <= 0)
      return;
    if (store.LoadInfo(preklad, ref token))
    {
      // Every child query is keyed by the token's first value as read by LoadInfo, so LoadInfo
      // must run first.
      this.store.FetchIntValues(this.token.GetFirst(), preklad, this.pageNumbers);
      this.store.FetchLongValues(this.token.GetFirst(), preklad, this.offsets);
      this.store.FetchIntPairs(this.token.GetFirst(), preklad, this.ranges);
      this.store.LoadSegments(this.token.GetFirst(), preklad, this.links);
      this.store.LoadPoints(this.token.GetFirst(), preklad, this.tags);
      this.title = this.store.ReadString(this.token.GetFirst(), preklad);
      // currentId and the loaded flag change only when LoadInfo succeeds, so Reload after a failed
      // Load retries the previous id.
      this.currentId = preklad;
      this.loaded = true;
    }
  }

  /// <summary>
  /// Zapisuje informace do databáze (metoda slouží pro jejich doplnění).
  /// </summary>
  /// <param name="nahrat">Identifikátor záznamu v databázi.</param>
  public void Save(long nahrat)
  {
    // An id of zero or less is ignored, matching Load.
    if (nahrat <= 0)
      return;
    // Scripts run before the main record and child rows are inserted; the loaded flag and label
    // are left unchanged here.
    store.ExecuteScripts(nahrat);
    this.store.InsertRecord(nahrat, this.token);
    this.store.InsertIntValues(nahrat, this.token.GetFirst(), this.pageNumbers);
    this.store.InsertLongValues(nahrat, this.token.GetFirst(), this.offsets);
    this.store.InsertIntPairs(nahrat, this.token.GetFirst(), this.ranges);
    this.store.InsertSegments(nahrat, this.token.GetFirst(), this.links);
    this.store.InsertPoints(nahrat, this.token.GetFirst(), this.tags);
    this.currentId = nahrat;
  }
}
