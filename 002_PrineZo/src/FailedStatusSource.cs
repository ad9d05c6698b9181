using System;

/// <summary>
/// Chyba, kterou aplikace vyhazuje, když operace selže; má stupeň <see cref="LogLevel.Error"/>.
/// </summary>
public class FailedStatusSource : AppException
{
  public FailedStatusSource(ErrorCode code, string text) : base(code, text)
  {
  }

  public FailedStatusSource(ErrorCode code, string text, Exception innerException) : base(code, text, innerException)
  {
  }

  public FailedStatusSource(ErrorCode code, string text, string detail) : base(code, text, detail)
  {
  }

  public FailedStatusSource(ErrorCode code, string text, Exception innerException, string detail) : base(code, text, innerException, detail)
  {
  }

  /// <summary>
  /// Vrací stupeň chyby.
  /// </summary>
  /// <returns>Vždy <see cref="LogLevel.Error"/>.</returns>
  public override LogLevel Status()
  {
    return LogLevel.Error;
  }
}
