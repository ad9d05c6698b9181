/// <summary>
/// Stav odpovědi webové služby.
/// </summary>
public enum ResultStatus
{
  Success,
  Informace,
  Warning,
  Error
}
