/// <summary>
/// Výsledek volání webové služby: stav a případná zpráva o částečném výsledku.
/// </summary>
public sealed class ValidationResult
{
  private ResultStatus status = ResultStatus.Success;
  private bool partial;
  private string partialMessage;

  /// <summary>
  /// Vrací stav výsledku.
  /// </summary>
  /// <returns>Stav výsledku.</returns>
  public ResultStatus GetStatus()
  {
    return status;
  }

  /// <summary>
  /// Nastavuje stav výsledku.
  /// </summary>
  /// <param name="value">Stav výsledku.</param>
  public void SetStatus(ResultStatus value)
  {
    status = value;
  }

  /// <summary>
  /// Nastavuje, zda je výsledek částečný.
  /// </summary>
  /// <param name="value">true, je-li výsledek částečný.</param>
  public void SetPartial(bool value)
  {
    partial = value;
  }

  /// <summary>
  /// Nastavuje zprávu k částečnému výsledku.
  /// </summary>
  /// <param name="value">Text zprávy.</param>
  public void SetPartialMessage(string value)
  {
    partialMessage = value;
  }

  /// <summary>
  /// Vrací, zda výsledek nese zprávu (výsledek byl označen jako částečný).
  /// </summary>
  /// <returns>true, je-li výsledek částečný.</returns>
  public bool HasMessage()
  {
    return partial;
  }

  /// <summary>
  /// Vrací zprávu k částečnému výsledku.
  /// </summary>
  /// <returns>Text zprávy nebo null.</returns>
  public string GetMessage()
  {
    return partialMessage;
  }
}
