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

  public string GetFirst()
  {
    return first;
  }

  public string GetSecond()
  {
    return second;
  }

  public string GetThird()
  {
    return third;
  }

  public string GetFourth()
  {
    return fourth;
  }
}
