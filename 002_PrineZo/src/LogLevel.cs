/// <summary>
/// Stupeň závažnosti chyby nebo záznamu v protokolu.
/// </summary>
public enum LogLevel
{
  Info,
  Warning,
  Error
}
