using System.Globalization;

/// <summary>
/// Souhrn řízení nalezeného v katastru: identifikátor, kód pracoviště, typ, pořadové číslo a rok.
/// </summary>
public sealed class RecordSummary
{
  private long id;
  private int officeCode;
  private string type;
  private int number;
  private int year;

  public RecordSummary(long id, int officeCode, string type, int number, int year)
  {
    this.id = id;
    this.officeCode = officeCode;
    this.type = type;
    this.number = number;
    this.year = year;
  }

  /// <summary>
  /// Vrací označení řízení ve tvaru typ-pořadové číslo/rok-kód pracoviště (např. "V-123/2020-101").
  /// </summary>
  /// <returns>Označení řízení.</returns>
  public string FormatSummary()
  {
    return string.Format(CultureInfo.InvariantCulture, "{0}-{1}/{2}-{3}", type, number, year, officeCode);
  }

  /// <summary>
  /// Vrací identifikátor řízení.
  /// </summary>
  /// <returns>Identifikátor řízení.</returns>
  public long GetId()
  {
    return id;
  }
}
