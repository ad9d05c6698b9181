using System.Drawing;

/// <summary>
/// Barvy řádků v seznamech kroků průvodců.
/// </summary>
internal static class Colors
{
  /// <summary>
  /// Krok, který lze vybrat.
  /// </summary>
  public static readonly Color Available = Color.Black;

  /// <summary>
  /// Krok, který nyní nelze vybrat (průvodce jeho výběr odmítne).
  /// </summary>
  public static readonly Color Unavailable = Color.Gray;

  /// <summary>
  /// Krok, který lze vybrat, zvýrazněný jinou barvou.
  /// </summary>
  public static readonly Color Highlighted = Color.Blue;
}
