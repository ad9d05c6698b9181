/// <summary>
/// Druh databáze, ke které se připojuje <see cref="OdbcDatabase"/>.
/// </summary>
public enum DatabaseKind
{
  Oracle,
  MySQL
}
