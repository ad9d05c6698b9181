/// <summary>
/// Položka s pořadím a názvem (řádek souboru, který čte <see cref="RecordFileReader"/>).
/// </summary>
public sealed class RankedItem
{
  private int rank;
  private string title;

  public RankedItem(int rank, string title)
  {
    this.rank = rank;
    this.title = title;
  }

  public int GetRank()
  {
    return rank;
  }

  public string GetTitle()
  {
    return title;
  }
}
