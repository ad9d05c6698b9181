/// <summary>
/// Struktura dvojice identifikátorů.
/// </summary>
public sealed class IndexRange
{
  /// <summary>
  /// No ordering between start and end is enforced.
  /// </summary>
  private int start;
  private int end;

  /// <summary>
  /// Struktura dvojice identifikátorů.
  /// </summary>
  /// <param name="start">První identifikátor.</param>
  /// <param name="end">Druhý identifikátor.</param>
  public IndexRange(int start, int end)
  {
    this.start = start;
    this.end = end;
  }

  /// <summary>
  /// Vrací první identifikátor.
  /// </summary>
  /// <returns>První identifikátor.</returns>
  public int GetStart()
  {
    return this.start;
  }

  /// <summary>
  /// Nastaví první identifikátor.
  /// </summary>
  /// <param name="value">První identifikátor.</param>
  public void SetStart(int value)
  {
    start = value;
  }

  /// <summary>
  /// Vrací druhý identifikátor.
  /// </summary>
  /// <returns>Druhý identifikátor.</returns>
  public int GetEnd()
  {
    return this.end;
  }

  /// <summary>
  /// Nastaví druhý identifikátor.
  /// </summary>
  /// <param name="value">Druhý identifikátor.</param>
  public void SetEnd(int value)
  {
    end = value;
  }
}
