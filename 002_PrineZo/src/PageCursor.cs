/*
 * Holds one record's data, which it loads from and saves to an OdbcDatabase: a TextTriple token,
 * lists of ints, longs, index ranges, Measure and IntPair items, plus a title and a label. Load
 * resets everything, fetches the token and, on success, fills each list keyed by the token's first
 * value and the record id. Save writes the same pieces back. SetStore must come first, because
 * both methods use the store without a null check. currentId keeps the last id loaded or saved, so
 * Reload can repeat that load.
 */
using System.Collections.Generic;

public sealed class PageCursor
{
  private OdbcDatabase store;
  /// <summary>
  /// Only a successful Load sets this to true. Save leaves it unchanged.
  /// </summary>
  private bool loaded;
  private long currentId;
  private string title;
  private string label;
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

  public void SetLoaded(bool value)
  {
    loaded = value;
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
  /// <param name="value">Spojení s databází.</param>
  public void SetStore(OdbcDatabase value)
  {
    store = value;
  }

  public TextTriple GetToken()
  {
    return token;
  }

  public void SetToken(TextTriple value)
  {
    token = value;
  }

  public List<int> GetPageNumbers()
  {
    return pageNumbers;
  }

  /// <summary>
  /// The list setters store the caller's list itself, so Reset and Load later clear and refill that
  /// same instance.
  /// </summary>
  public void SetPageNumbers(List<int> value)
  {
    pageNumbers = value;
  }

  public List<long> GetOffsets()
  {
    return offsets;
  }

  public void SetOffsets(List<long> value)
  {
    offsets = value;
  }

  public List<IndexRange> GetRanges()
  {
    return ranges;
  }

  public void SetRanges(List<IndexRange> value)
  {
    ranges = value;
  }

  public List<Measure> GetLinks()
  {
    return links;
  }

  public void SetLinks(List<Measure> value)
  {
    links = value;
  }

  public List<IntPair> GetTags()
  {
    return tags;
  }

  public void SetTags(List<IntPair> value)
  {
    tags = value;
  }

  public string GetTitle()
  {
    return title;
  }

  public void SetTitle(string value)
  {
    title = value;
  }

  public string GetLabel()
  {
    return label;
  }

  public void SetLabel(string value)
  {
    label = value;
  }

  /// <summary>
  /// Vymazání uložených dat.
  /// </summary>
  public void Reset()
  {
    loaded = false;
    // The lists are cleared rather than replaced, so references obtained through the getters still
    // show the current data. currentId is not reset, so Reload after Reset loads the last id
    // again.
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
    Load(currentId);
  }

  /// <summary>
  /// Načítá informace z databáze.
  /// </summary>
  /// <param name="id">Identifikátor záznamu v databázi.</param>
  public void Load(long id)
  {
    Reset();
    // A zero or negative id leaves the cursor empty and unloaded and keeps the previous currentId.
    if (id <= 0)
      return;
    // Load passes the token by ref so LoadInfo can fill it. If LoadInfo returns false, the cursor
    // stays reset and currentId keeps its old value.
    if (store.LoadInfo(id, ref token))
    {
      this.store.FetchIntValues(this.token.GetFirst(), id, this.pageNumbers);
      this.store.FetchLongValues(this.token.GetFirst(), id, this.offsets);
      this.store.FetchIntPairs(this.token.GetFirst(), id, this.ranges);
      this.store.LoadSegments(this.token.GetFirst(), id, this.links);
      this.store.LoadPoints(this.token.GetFirst(), id, this.tags);
      // Load never reads the label, so it stays null after Load.
      this.title = this.store.ReadString(this.token.GetFirst(), id);
      this.currentId = id;
      this.loaded = true;
    }
  }

  /// <summary>
  /// Zapisuje informace do databáze (metoda slouží pro jejich doplnění).
  /// </summary>
  /// <param name="id">Identifikátor záznamu v databázi.</param>
  public void Save(long id)
  {
    if (id <= 0)
      return;
    // Save writes the token and the five lists, but neither title nor label.
    store.ExecuteScripts(id);
    this.store.InsertRecord(id, this.token);
    this.store.InsertIntValues(id, this.token.GetFirst(), this.pageNumbers);
    this.store.InsertLongValues(id, this.token.GetFirst(), this.offsets);
    this.store.InsertIntPairs(id, this.token.GetFirst(), this.ranges);
    this.store.InsertSegments(id, this.token.GetFirst(), this.links);
    this.store.InsertPoints(id, this.token.GetFirst(), this.tags);
    this.currentId = id;
  }
}
