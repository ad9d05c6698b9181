using System.Globalization;

/// <summary>
/// Pět celočíselných hodnot jedné vazby: celek, část, forma, počet a přebytek.
/// </summary>
public sealed class Measure
{
  private int whole;
  private int part;
  private int form;
  private int count;
  private int surplus;

  /// <summary>
  /// Vytvoří vazbu z jejích pěti hodnot.
  /// </summary>
  public Measure(int whole, int part, int form, int count, int surplus)
  {
    this.whole = whole;
    this.part = part;
    this.form = form;
    this.count = count;
    this.surplus = surplus;
  }

  public int GetWhole()
  {
    return whole;
  }

  public int GetPart()
  {
    return part;
  }

  public int GetForm()
  {
    return form;
  }

  public int GetCount()
  {
    return count;
  }

  /// <summary>
  /// Vrací přebytek; 0 znamená, že vazba žádný nemá.
  /// </summary>
  public int GetSurplus()
  {
    return surplus;
  }

  /// <summary>
  /// Vrací popisek vazby: forma a počet oddělené tečkou, a je-li přebytek nenulový, i ten
  /// (např. "3.12" nebo "3.12.5").
  /// </summary>
  /// <returns>Popisek vazby.</returns>
  public string BuildLabel()
  {
    if (surplus == 0)
      return string.Format(CultureInfo.InvariantCulture, "{0}.{1}", form, count);
    return string.Format(CultureInfo.InvariantCulture, "{0}.{1}.{2}", form, count, surplus);
  }
}
