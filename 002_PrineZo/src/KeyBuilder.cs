/// <summary>
/// Builds a seven-character string by picking characters at fixed positions of keySource and
/// joining them in the order given by the format string.
/// </summary>
public sealed class KeyBuilder
{
  private static string keySource = "ೞૣᇦṥ୻";

  private static string BuildKey()
  {
    string format = "{0}{1}{2}{3}{4}{5}{6}";
    object[] parts = new object[7];
    parts[0] = keySource[0];
    parts[1] = keySource[8];
    parts[2] = keySource[10];
    parts[3] = keySource[25];
    parts[4] = keySource[32];
    parts[5] = keySource[34];
    parts[6] = keySource[2];
    return string.Format(format, parts);
  }
}
