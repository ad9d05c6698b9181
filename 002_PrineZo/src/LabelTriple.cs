/// <summary>
/// Tři texty jednoho řádku seznamu (srov. <see cref="TextTriple"/>).
/// </summary>
public sealed class LabelTriple
{
  private string first;
  private string second;
  private string third;

  public LabelTriple(string first, string second, string third)
  {
    this.first = first;
    this.second = second;
    this.third = third;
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
}
