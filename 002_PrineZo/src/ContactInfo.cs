/// <summary>
/// Čtyři kontaktní údaje sady nastavení (<see cref="ConfigBundle"/>), v pořadí, v jakém je
/// formulář předává konstruktoru.
/// </summary>
internal sealed class ContactInfo
{
  private string first;
  private string second;
  private string third;
  private string fourth;

  public ContactInfo(string first, string second, string third, string fourth)
  {
    this.first = first;
    this.second = second;
    this.third = third;
    this.fourth = fourth;
  }

  public string kt()
  {
    return first;
  }

  public string ku()
  {
    return second;
  }

  public string kv()
  {
    return third;
  }

  public string kw()
  {
    return fourth;
  }
}
