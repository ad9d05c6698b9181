/*
 * Gives the ODBC database its setup step and a way to read back a generated key. Initialize sends
 * two fixed commands through the inherited ExecuteCommand. GetLastInsertId runs one query on the
 * inherited connection and returns its result as text, disposing the reader and the command even
 * when the query fails.
 */
using System.Data.Odbc;

/// <summary>
/// Repräsentiert einen Datenbankzugriff über ODBC.
/// </summary>
public sealed class OdbcScalarQuery : OdbcDatabase
{
    public override void Initialize()
    {
        ExecuteCommand(Localizer.vx(-826631556), false);
        ExecuteCommand(Localizer.vx(-826632788), false);
    }

    public override string GetLastInsertId()
    {
        var command = new OdbcCommand();
        string refNum = null;
        OdbcDataReader reader = null;

        try
        {
            try
            {
                command.CommandText = string.Format(Localizer.vx(-826632804));
                command.Connection = connection;

                reader = command.ExecuteReader();

                try
                {
                    // When the query yields several rows, only the last row's first column is
                    // kept; when it yields none, null is returned.
                    while (reader.Read())
                    {
                        refNum = reader.GetValue(0).ToString();
                    }

                    reader.Close();
                }
                finally
                {
                    if (reader != null)
                    {
                        reader.Dispose();
                    }
                }
            }
            catch (OdbcException ex)
            {
                // The OdbcException stays available as the inner exception of the wrapping error.
                throw new FailedStatusSource(ErrorCode.DatabaseQueryFailed, string.Format(Messages.ResourceString20(), command), ex);
            }
        }
        finally
        {
            if (command != null)
            {
                command.Dispose();
            }

            command = null;
        }

        return refNum;
    }
}
