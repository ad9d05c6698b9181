/// <summary>
/// Číselný kód s názvem.
/// </summary>
public sealed class Handle
{
  private int id;
  private string name;

  /// <summary>
  /// Vytvoří kód s číslem a názvem.
  /// </summary>
  /// <param name="id">Číslo kódu.</param>
  /// <param name="name">Název kódu.</param>
  public Handle(int id, string name)
  {
    this.id = id;
    this.name = name;
  }

  /// <summary>
  /// Vrací číslo kódu.
  /// </summary>
  /// <returns>Číslo kódu.</returns>
  public int GetId()
  {
    return id;
  }

  /// <summary>
  /// Vrací název kódu.
  /// </summary>
  /// <returns>Název kódu.</returns>
  public string GetName()
  {
    return name;
  }
}
