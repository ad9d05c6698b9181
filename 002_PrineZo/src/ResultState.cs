using System.Globalization;

/// <summary>
/// Parcela pravidla nebo přílohy: identifikátor, druh, způsob číslování a části parcelního čísla.
/// Čekající identifikátor a index jsou -1, dokud nejsou nastaveny.
/// </summary>
public sealed class ResultState
{
  private long id;
  private string label;
  private int mode;
  private int number;
  private int offset;
  private int repeat;
  private int pendingId = -1;
  private int rank;
  private int index = -1;

  public long GetId()
  {
    return id;
  }

  public void SetId(long value)
  {
    id = value;
  }

  public string GetLabel()
  {
    return label;
  }

  public void SetLabel(string value)
  {
    label = value;
  }

  public int GetMode()
  {
    return mode;
  }

  public void SetMode(int value)
  {
    mode = value;
  }

  public int GetNumber()
  {
    return number;
  }

  public void SetNumber(int value)
  {
    number = value;
  }

  public int GetOffset()
  {
    return offset;
  }

  public void SetOffset(int value)
  {
    offset = value;
  }

  public int GetRepeat()
  {
    return repeat;
  }

  public void SetRepeat(int value)
  {
    repeat = value;
  }

  public int GetPendingId()
  {
    return pendingId;
  }

  public void SetPendingId(int value)
  {
    pendingId = value;
  }

  public int GetRank()
  {
    return rank;
  }

  public void SetRank(int value)
  {
    rank = value;
  }

  public int GetIndex()
  {
    return index;
  }

  public void SetIndex(int value)
  {
    index = value;
  }

  /// <summary>
  /// Vrací popis parcely: druh a kmenové číslo, za nimi poddělení, díl a index, jsou-li nastaveny,
  /// každý se značkou, kterou pro něj čte MainForm.CreateRule.
  /// </summary>
  /// <returns>Popis parcely.</returns>
  public string BuildDescription()
  {
    string text = string.Format(CultureInfo.InvariantCulture, "{0} {1}", label, number);
    if (offset != 0)
      text += Localizer.GetString(-826664910) + offset.ToString(CultureInfo.InvariantCulture);
    if (repeat != 0)
      text += Localizer.GetString(-826650124) + repeat.ToString(CultureInfo.InvariantCulture);
    if (index != -1)
      text += Localizer.GetString(-826650215) + index.ToString(CultureInfo.InvariantCulture);
    return text;
  }
}
