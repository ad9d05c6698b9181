/*
 * Runs database commands over the ODBC connection inherited from OdbcDatabase. Initialize empties
 * four working tables through ExecuteCommand, and GetLastInsertId reads a POMOC_ID value from one
 * of those tables, wrapping ODBC failures in FailedStatusSource.
 */
using System.Data.Odbc;

/// <summary>
/// Vykonání příkazů v databázi.
/// </summary>
public sealed class OdbcStore : OdbcDatabase
{
  /// <summary>
  /// Inicializace dat v databázi.
  /// </summary>
  public override void Initialize()
  {
    ExecuteCommand(" DELETE From INC_R_DTPRACOVNISLUZBY", true);
    ExecuteCommand(" DELETE From INC_POMBD_WSGP", false);
    ExecuteCommand(" DELETE From INC_UKLADOVANI_POMBD_WSGP", false);
    ExecuteCommand(" DELETE FROM INC_RM_ZASILKADTPOM ", false);
  }

  /// <summary>
  /// Identifikace uloženého záznamu v databázi.
  /// </summary>
  /// <returns>Identifikátor uloženého záznamu v databázi.</returns>
  public override string GetLastInsertId()
  {
    OdbcCommand command = new OdbcCommand();
    string str = null;
    try
    {
      command.CommandText = string.Format(" SELECT FIRST 1 POMOC_ID FROM INC_POMBD_WSGP", new object[0]);
      command.Connection = this.connection;
      using (OdbcDataReader odbcDataReader = command.ExecuteReader())
      {
        // FIRST 1 returns at most one row, so the loop runs at most once. On an empty table str
        // stays null and the method returns null.
        while (odbcDataReader.Read())
          str = odbcDataReader.GetValue(0).ToString();
        odbcDataReader.Close();
      }
    }
    catch (OdbcException ex)
    {
      // ODBC errors become a FailedStatusSource with the DatabaseMessage code and the original
      // exception as cause. The finally block still disposes the command.
      throw new FailedStatusSource(ErrorCode.DatabaseMessage, string.Format(Messages.ResourceString20(), command), ex);
    }
    finally
    {
      if (command != null)
        command.Dispose();
      command = null;
    }
    return str;
  }
}
