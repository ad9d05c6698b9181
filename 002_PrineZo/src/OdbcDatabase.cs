/*
 * Wraps one ODBC connection and turns statement texts from Localizer.GetString into reads and
 * writes of the program's data objects. CreateProvider picks a concrete subclass by database kind.
 * Connect opens the connection and then calls the subclass's Initialize, and every command built
 * here runs on that same connection. Command methods turn OdbcException into FailedStatusSource
 * carrying the command text. Numbers are formatted straight into the statement, while text values
 * wrapped by TextParameter become positional ODBC parameters through SetCommandText. The
 * Execute*Scripts methods run their statement lists inside the single transaction held in
 * m_jTransaction, committing only when no statement threw; the Delete* helpers derive a DELETE
 * from the matching INSERT text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Text.RegularExpressions;

/// <summary>
/// Base class for the database providers: subclasses supply Initialize and GetLastInsertId and
/// inherit every query and write method, all of which go through the protected connection. An
/// instance tracks at most one open transaction at a time.
/// </summary>
public abstract class OdbcDatabase : IDisposable {
    /// <summary>
    /// The transaction opened by BeginTransaction, or null when none is open. ExecuteCommand
    /// attaches it to its commands; the read and write methods below never set it on theirs.
    /// </summary>
    private OdbcTransaction m_jTransaction;

    /// <summary>
    /// Called by Connect right after the connection opens, so a subclass can run its own setup on a
    /// live connection.
    /// </summary>
    public abstract void Initialize();

    /// <summary>
    /// Returns, as text, the key of the row just inserted; InsertRecord and SaveRecord call it
    /// right after a successful ExecuteNonQuery and hand its result back.
    /// </summary>
    public abstract string GetLastInsertId();

    /// <summary>
    /// Created unopened along with the object and shared by every command this class builds;
    /// subclasses reach it directly because it is protected.
    /// </summary>
    protected OdbcConnection connection = new OdbcConnection();

    protected OdbcDatabase() {}

    /// <summary>
    /// Closes the connection only if it is not already closed, then releases it.
    /// </summary>
    public virtual void Dispose() {
        if(connection != null) {  
    	    if(connection.State != ConnectionState.Closed)
        	    connection.Close();
            connection.Dispose();
        }		        

        // Clearing the field makes a second Dispose call do nothing; after this, Connect and every
        // query method would find no connection, so the object cannot be reused.
        connection = null;
    }

    /// <summary>
    /// Opens a session in a fixed order: close, set the connection string, open, then Initialize.
    /// This order ensures Initialize always sees an open connection.
    /// </summary>
    public virtual void Connect(String p_sConnectionString, String p_sUser) {
        try {
            // Close on a connection that is not open is accepted by ADO.NET, so this also serves
            // the first call. It is needed because ConnectionString can only be changed while the
            // connection is closed.
            connection.Close();
            connection.ConnectionString = p_sConnectionString;
            connection.Open();
            // Initialize runs inside the try block, so an OdbcException it raises is reported with
            // the same open-failure code as a failed Open.
            Initialize();            
        }
        catch(OdbcException je) {
            // The driver error is kept as the inner exception; exceptions of other types pass
            // through unwrapped.
            throw new FailedStatusSource(ErrorCode.ERRORE_APERTURA_DATABASE, String.Format(Messages.ResourceString8()), je);
        }
    }

#region ################ FACTORY DATABASE ################

            /// <summary>
            /// Maps a database kind to its concrete provider: Oracle gives an OdbcScalarQuery and
            /// MySQL an OdbcStore. Each call returns a new object whose connection is not open yet,
            /// so Connect must come before any query.
            /// </summary>
            public static OdbcDatabase CreateProvider(DatabaseKind p_eTipo)
            {
                switch (p_eTipo)
                {
                    case DatabaseKind.Oracle:
                        return new OdbcScalarQuery();
                    case DatabaseKind.MySQL:
                        return new OdbcStore();
                }
                // Any other kind, including a value outside the enum, ends here, and the kind is
                // formatted into the error message.
                throw new FailedStatusSource(ErrorCode.ERRATO_TIPO_DATABASE, String.Format(Messages.ResourceString38(), p_eTipo));
            }

#endregion

#region ################ METODI DI LETTURA ################

            /// <summary>
            /// Runs one query for the code and returns the first column of the last row read, as
            /// text. With no rows it returns an empty string, while ReadString returns null in that
            /// case.
            /// </summary>
            public String ReadSingleValue(long p_iCodice)
            {
                OdbcCommand jCommand = new OdbcCommand();
                String sRetValue = String.Empty;
                try
                {
                    // The numeric code is formatted straight into the statement text; only text
                    // values elsewhere go through TextParameter as parameters.
                    jCommand.CommandText = String.Format(Localizer.GetString(-826634709), p_iCodice);
                    jCommand.Connection = connection;
                    using (OdbcDataReader jReader = jCommand.ExecuteReader())
                    {
                        // Each row overwrites the result, so with several rows the last one wins.
                        // A database NULL becomes an empty string because DBNull's ToString
                        // returns String.Empty.
                        while (jReader.Read()) { sRetValue = jReader.GetValue(0).ToString(); }
                        jReader.Close();
                    }
                }
                catch (OdbcException je)
                {
                    // The message carries the command text that failed, and every reader and
                    // writer below follows this pattern. Exceptions other than OdbcException, such
                    // as a FormatException from a numeric conversion, escape unwrapped, but the
                    // finally block still runs.
                    throw new FailedStatusSource(ErrorCode.ERRORE_ESECUZIONE_QUERY, String.Format(Messages.ResourceString20(), jCommand.CommandText), je);
                }
                finally
                {
                    // The command is disposed on success and on error alike; the reader has
                    // already been closed by its using block.
                    jCommand.Dispose();
                }
                return sRetValue;
            }
            
            /// <summary>
            /// Refills the given list from a query that has no arguments. Each row supplies an int,
            /// a text and an int, and the list is sorted once after the last row.
            /// </summary>
            public void LoadEntries(GroupList p_jLista)
            {
                OdbcCommand jCommand = new OdbcCommand();
                try
                {
                    // Because the list is cleared before the query runs, a failure part way
                    // through leaves only the rows read so far, not old contents mixed with new
                    // ones.
                    p_jLista.ClearItems();

                    jCommand.CommandText = String.Format(Localizer.GetString(-826634642));
                    jCommand.Connection = connection;
                    using (OdbcDataReader jReader = jCommand.ExecuteReader())
                    {
                        // Columns 0 and 2 pass through ToString and Convert.ToInt32, so a NULL
                        // there becomes an empty string and raises FormatException instead of
                        // FailedStatusSource.
                        while (jReader.Read()) 
                            p_jLista.AddItem(Convert.ToInt32(jReader.GetValue(0).ToString()), jReader.GetValue(1).ToString(), Convert.ToInt32(jReader.GetValue(2).ToString())); 
                        jReader.Close();
                    }

                    // Sorting after all AddItem calls means one sort per load; it is skipped if
                    // any row fails.
                    p_jLista.SortItems();                        
                }
                catch (OdbcException je)
                {
                    throw new FailedStatusSource(ErrorCode.ERRORE_ESECUZIONE_QUERY, String.Format(Messages.ResourceString20(), jCommand.CommandText), je);
                }
                finally
                {
                    jCommand.Dispose();
                }
            }

            /// <summary>
            /// Fills the triple from the query for the code and returns whether any row came back.
            /// The triple is cleared first, so on false it is left in its cleared state; with
            /// several rows it ends up holding the last one.
            /// </summary>
            public bool LoadInfo(long p_iCodice, ref TextTriple p_jInfo)
            {
                OdbcCommand jCommand = new OdbcCommand();
                bool bTrovato = false;
                try
                {
                    p_jInfo.Clear();

                    jCommand.CommandText = String.Format(Localizer.GetString(-826635857), p_iCodice);
                    jCommand.Connection = connection;
                    using (OdbcDataReader jReader = jCommand.ExecuteReader())
                    {
                        while (jReader.Read()) 
                        {
                            p_jInfo.SetFirst(jReader.GetValue(0).ToString());
                            p_jInfo.SetSecond(jReader.GetValue(1).ToString());
                            p_jInfo.SetThird(jReader.GetValue(2).ToString());
                            // Set inside the loop, so a single row is enough for true even though
                            // its columns may be empty.
                            bTrovato = true;
                        }
                        jReader.Close();
                    }
                }
                catch (OdbcException je)
                {
                    throw new FailedStatusSource(ErrorCode.ERRORE_ESECUZIONE_QUERY, String.Format(Messages.ResourceString20(), jCommand.CommandText), je);
                }
                finally
                {
                    jCommand.Dispose();
                }
                return bTrovato;
            }
       
            /// <summary>
            /// Builds a Contact from the row for the code, reading columns by name rather than by
            /// position, and returns null when the query yields no row. With several rows, the
            /// fields of the last one remain.
            /// </summary>
            public Contact LoadRecord(long p_iCodice)
            {
                OdbcCommand jCommand = new OdbcCommand();
                bool bTrovato = false;
                Contact jContact = new Contact();
                
                try
                {
                    jCommand.CommandText = String.Format(Localizer.GetString(-826635826), p_iCodice);
                    jCommand.Connection = connection;
                    using (OdbcDataReader jReader = jCommand.ExecuteReader())
                    {
                        while (jReader.Read()) 
                        {
                            // Column names also come from Localizer.GetString, so the query text
                            // and these names must stay in step. A name the result lacks makes the
                            // reader's indexer throw IndexOutOfRangeException.
                            jContact.SetTitle(jReader[Localizer.GetString(-826636024)].ToString());
                            jContact.SetCode(jReader[Localizer.GetString(-826636015)].ToString());
                            jContact.SetName(jReader[Localizer.GetString(-826635931)].ToString());
                            String sValore = jReader[Localizer.GetString(-826635911)].ToString();
                            // Order, year and score treat NULL or empty as 0. For example, an
                            // empty order column gives SetOrder(0), while "12" gives SetOrder(12).
                            // The text columns keep a NULL as an empty string.
                            jContact.SetOrder(String.IsNullOrEmpty(sValore) ? 0 : Convert.ToInt32(sValore));
                            jContact.SetOwner(jReader[Localizer.GetString(-826635954)].ToString());
                            jContact.SetRegion(jReader[Localizer.GetString(-826636128)].ToString());
                            jContact.SetCity(jReader[Localizer.GetString(-826636113)].ToString());
                            jContact.SetStreet(jReader[Localizer.GetString(-826636160)].ToString());
                            jContact.SetZip(jReader[Localizer.GetString(-826636141)].ToString());
                            jContact.SetPhone(jReader[Localizer.GetString(-826636056)].ToString());
                            jContact.SetEmail(jReader[Localizer.GetString(-826636033)].ToString());
                        
                            sValore = jReader[Localizer.GetString(-826636074)].ToString();
                            jContact.SetYear(!String.IsNullOrEmpty(sValore) ? Convert.ToInt32(sValore) : 0);
                    
                            sValore = jReader[Localizer.GetString(-826636249)].ToString();
                            jContact.SetScore(!String.IsNullOrEmpty(sValore) ? Convert.ToInt32(sValore) : 0);
                        
                            bTrovato = true;
                        }
                        jReader.Close();
                    }
                }
                catch (OdbcException je)
                {
                    throw new FailedStatusSource(ErrorCode.ERRORE_ESECUZIONE_QUERY, String.Format(Messages.ResourceString20(), jCommand.CommandText), je);
                }
                finally
                {
                    jCommand.Dispose();
                }
                // The Contact is created before the query, so this flag is what separates a real
                // record from a blank object.
                if (!bTrovato)
                    return null;
                return jContact;
            }

            /// <summary>
            /// Fills the given record for the code and returns whether a row was found. The record
            /// is reset first, then seven positional columns are read into it, together with the
            /// code itself.
            /// </summary>
            public bool LoadDetails(long p_iCodice, ref RecordState p_jRecord)
            {
                OdbcCommand jCommand = new OdbcCommand();
                bool bTrovato = false;
                try
                {
                    p_jRecord.Reset();

                    jCommand.CommandText = String.Format(Localizer.GetString(-826636234), p_iCodice);
                    jCommand.Connection = connection;
                    using (OdbcDataReader jReader = jCommand.ExecuteReader())
                    {
                        while (jReader.Read()) 
                        {
                            // SetOffset receives the requested code, not a column value, and only
                            // when a row exists, so on false the record is left as Reset made it.
                            p_jRecord.SetOffset(p_iCodice);
                            p_jRecord.SetTitle(jReader.GetValue(0).ToString());
                            // Column 1 must hold a number; a NULL or non-numeric value there
                            // throws FormatException from Convert.ToInt32.
                            p_jRecord.SetIndex(Convert.ToInt32(jReader.GetValue(1).ToString()));
                            p_jRecord.SetLabel(jReader.GetValue(2).ToString());
                            p_jRecord.SetCode(jReader.GetValue(3).ToString());
                            p_jRecord.SetDescription(jReader.GetValue(4).ToString());
                            p_jRecord.SetSource(jReader.GetValue(5).ToString());
                            p_jRecord.SetNote(jReader.GetValue(6).ToString());
                            bTrovato = true;
                        }
                        jReader.Close();
                    }
                }
                catch (OdbcException je)
                {
                    throw new FailedStatusSource(ErrorCode.ERRORE_ESECUZIONE_QUERY, String.Format(Messages.ResourceString20(), jCommand.CommandText), je);
                }
                finally
                {
                    jCommand.Dispose();
                }
                return bTrovato;
            }

            /// <summary>
            /// Returns the first column of every row, as text, for the given text code; no rows
            /// give an empty list.
            /// </summary>
            public List<String> ListNames(String p_sMatricola)
            {
                OdbcCommand jCommand = new OdbcCommand();
                List<String> listaRisultati = new List<String>();
                try
                {
                    // The code is bound as a parameter, so a null code is sent as an empty text
                    // (see TextParameter).
                    SetCommandText(jCommand, Localizer.GetString(-826635390), TextParameter(p_sMatricola));
                    jCommand.Connection = connection;
                    using (OdbcDataReader jReader = jCommand.ExecuteReader())
                    {
                        while (jReader.Read()) { listaRisultati.Add(jReader.GetValue(0).ToString()); }
                        jReader.Close();
                    }
                }
                catch (OdbcException je)
                {
                    throw new FailedStatusSource(ErrorCode.ERRORE_ESECUZIONE_QUERY, String.Format(Messages.ResourceString20(), jCommand.CommandText), je);
                }
                finally
                {
                    jCommand.Dispose();
                }
                return listaRisultati;
            }
            
            /// <summary>
            /// Same shape as ListNames with another statement: one text per row, in the order the
            /// query returns them.
            /// </summary>
            public List<String> ListValues(String p_sMatricola)
            {
                OdbcCommand jCommand = new OdbcCommand();
                List<String> listaRisultati = new List<String>();
                try
                {
                    SetCommandText(jCommand, Localizer.GetString(-826635322), TextParameter(p_sMatricola));
                    jCommand.Connection = connection;
                    using (OdbcDataReader jReader = jCommand.ExecuteReader())
                    {
                        while (jReader.Read()) { listaRisultati.Add(jReader.GetValue(0).ToString()); }
                        jReader.Close();
                    }
                }
                catch (OdbcException je)
                {
                    throw new FailedStatusSource(ErrorCode.ERRORE_ESECUZIONE_QUERY, String.Format(Messages.ResourceString20(), jCommand.CommandText), je);
                }
                finally
                {
                    jCommand.Dispose();
                }
                return listaRisultati;
            }
                      
            /// <summary>
            /// Replaces the caller's list with the first column of each row, read as int. The text
            /// code is item {0} and is bound as a parameter; the number is item {1} and is written
            /// into the text.
            /// </summary>
            public void FetchIntValues(String p_sMatricola, long p_iCodice, List<int> p_listaResult)
            {
                OdbcCommand jCommand = new OdbcCommand();
                try
                {
                    // The list is cleared before the query runs, so after a failure it may hold
                    // only part of the new rows.
                    p_listaResult.Clear();

                    SetCommandText(jCommand, Localizer.GetString(-826635508), TextParameter(p_sMatricola), p_iCodice);
                    jCommand.Connection = connection;
                    using (OdbcDataReader jReader = jCommand.ExecuteReader())
                    {
                        while (jReader.Read())
                        { 
                            // Going through text lets Convert.ToInt32 accept numeric columns of
                            // any type. It throws FormatException on NULL and OverflowException
                            // for a value beyond the int range, for example 3000000000.
                            p_listaResult.Add(Convert.ToInt32(jReader.GetValue(0).ToString())); 
                        }
                        jReader.Close();
                    }
                }
                catch (OdbcException je)
                {
                    throw new FailedStatusSource(ErrorCode.ERRORE_ESECUZIONE_QUERY, String.Format(Messages.ResourceString20(), jCommand.CommandText), je);
                }
                finally
                {
                    jCommand.Dispose();
                }
            }

            /// <summary>
            /// As FetchIntValues, but each value is read with Convert.ToInt64, so values beyond the
            /// int range are kept.
            /// </summary>
            public void FetchLongValues(String p_sMatricola, long p_iCodice, List<long> p_listaResult)
            {
                OdbcCommand jCommand = new OdbcCommand();
                try
                {
                    p_listaResult.Clear();

                    SetCommandText(jCommand, Localizer.GetString(-826635614), TextParameter(p_sMatricola), p_iCodice);
                    jCommand.Connection = connection;
                    using (OdbcDataReader jReader = jCommand.ExecuteReader())
                    {
                        while (jReader.Read())
                        { 
                            p_listaResult.Add(Convert.ToInt64(jReader.GetValue(0).ToString())); 
                        }
                        jReader.Close();
                    }
                }
                catch (OdbcException je)
                {
                    throw new FailedStatusSource(ErrorCode.ERRORE_ESECUZIONE_QUERY, String.Format(Messages.ResourceString20(), jCommand.CommandText), je);
                }
                finally
                {
                    jCommand.Dispose();
                }
            }

            /// <summary>
            /// Same reading pattern as FetchLongValues with its own statement; items {0} and {1}
            /// are the text code and the number.
            /// </summary>
            public void FetchLongIds(String p_sMatricola, long p_iCodice, List<long> p_listaResult)
            {
                OdbcCommand jCommand = new OdbcCommand();
                try
                {
                    p_listaResult.Clear();

                    SetCommandText(jCommand, Localizer.GetString(-826635531), TextParameter(p_sMatricola), p_iCodice);
                    jCommand.Connection = connection;
                    using (OdbcDataReader jReader = jCommand.ExecuteReader())
                    {
                        while (jReader.Read())
                        { 
                            p_listaResult.Add(Convert.ToInt64(jReader.GetValue(0).ToString())); 
                        }
                        jReader.Close();
                    }
                }
                catch (OdbcException je)
                {
                    throw new FailedStatusSource(ErrorCode.ERRORE_ESECUZIONE_QUERY, String.Format(Messages.ResourceString20(), jCommand.CommandText), je);
                }
                finally
                {
                    jCommand.Dispose();
                }
            }

            /// <summary>
            /// Same reading pattern as FetchLongValues with another statement; the caller's list is
            /// replaced, not appended to.
            /// </summary>
            public void FetchLongItems(String p_sMatricola, long p_iCodice, List<long> p_listaResult)
            {
                OdbcCommand jCommand = new OdbcCommand();
                try
                {
                    p_listaResult.Clear();

                    SetCommandText(jCommand, Localizer.GetString(-826635765), TextParameter(p_sMatricola), p_iCodice);
                    jCommand.Connection = connection;
                    using (OdbcDataReader jReader = jCommand.ExecuteReader())
                    {
                        while (jReader.Read())
                        { 
                            p_listaResult.Add(Convert.ToInt64(jReader.GetValue(0).ToString())); 
                        }
                        jReader.Close();
                    }
                }
                catch (OdbcException je)
                {
                    throw new FailedStatusSource(ErrorCode.ERRORE_ESECUZIONE_QUERY, String.Format(Messages.ResourceString20(), jCommand.CommandText), je);
                }
                finally
                {
                    jCommand.Dispose();
                }
            }

            /// <summary>
            /// Same reading pattern as FetchIntValues with another statement; each result must fit
            /// in an int.
            /// </summary>
            public void FetchIntIds(String p_sMatricola, long p_iCodice, List<int> p_listaResult)
            {
                OdbcCommand jCommand = new OdbcCommand();
                try
                {
                    p_listaResult.Clear();

                    SetCommandText(jCommand, Localizer.GetString(-826636895), TextParameter(p_sMatricola), p_iCodice);
                    jCommand.Connection = connection;
                    using (OdbcDataReader jReader = jCommand.ExecuteReader())
                    {
                        while (jReader.Read())
                        { 
                            p_listaResult.Add(Convert.ToInt32(jReader.GetValue(0).ToString())); 
                        }
                        jReader.Close();
                    }
                }
                catch (OdbcException je)
                {
                    throw new FailedStatusSource(ErrorCode.ERRORE_ESECUZIONE_QUERY, String.Format(Messages.ResourceString20(), jCommand.CommandText), je);
                }
                finally
                {
                    jCommand.Dispose();
                }
            }

            /// <summary>
            /// Builds one ResultState per row from nine positional columns. Columns 0 to 3 and 7
            /// are required. Columns 4, 5, 6 and 8 may be NULL, in which case their setter is not
            /// called and the object keeps the value it was created with.
            /// </summary>
            public List<ResultState> LoadItems(long p_iCodice)
            {
                OdbcCommand jCommand = new OdbcCommand();
                List<ResultState> listaRisultati = new List<ResultState>();
                try
                {
                    listaRisultati.Clear();

                    jCommand.CommandText = String.Format(Localizer.GetString(-826636805), p_iCodice);
                    jCommand.Connection = connection;
                    using (OdbcDataReader jReader = jCommand.ExecuteReader())
                    {
                        while (jReader.Read())
                        {
                            ResultState jNuovo = new ResultState();
                            jNuovo.SetId(Convert.ToInt64(jReader.GetValue(0).ToString()));
                            jNuovo.SetLabel(jReader.GetValue(1).ToString());
                            jNuovo.SetMode(Convert.ToInt32(jReader.GetValue(2).ToString()));
                            jNuovo.SetNumber(Convert.ToInt32(jReader.GetValue(3).ToString()));
                            // The empty check is what lets a NULL through: DBNull converts to an
                            // empty string, which would make Convert.ToInt32 throw. For example, a
                            // row with NULL in column 5 still yields an object, just without a
                            // SetRepeat call.
                            if (!String.IsNullOrEmpty(jReader.GetValue(4).ToString()))
                                jNuovo.SetOffset(Convert.ToInt32(jReader.GetValue(4).ToString()));
                            if (!String.IsNullOrEmpty(jReader.GetValue(5).ToString()))
                                jNuovo.SetRepeat(Convert.ToInt32(jReader.GetValue(5).ToString()));
                            if (!String.IsNullOrEmpty(jReader.GetValue(6).ToString()))
                                jNuovo.SetPendingId(Convert.ToInt32(jReader.GetValue(6).ToString()));
                            // The rank has no such check, so a NULL in column 7 stops the whole
                            // load with FormatException.
                            jNuovo.SetRank(Convert.ToInt32(jReader.GetValue(7).ToString()));
                            if (!String.IsNullOrEmpty(jReader.GetValue(8).ToString()))
                                jNuovo.SetIndex(Convert.ToInt32(jReader.GetValue(8).ToString()));
                            listaRisultati.Add(jNuovo);
                        }
                        jReader.Close();
                    }
                }
                catch (OdbcException je)
                {
                    throw new FailedStatusSource(ErrorCode.ERRORE_ESECUZIONE_QUERY, String.Format(Messages.ResourceString20(), jCommand.CommandText), je);
                }
                finally
                {
                    jCommand.Dispose();
                }
                return listaRisultati;
            }

            /// <summary>
            /// Returns id and text pairs for the code. The result is a fully built List typed as
            /// IEnumerable, so all rows are read and the reader is closed before the caller starts
            /// iterating.
            /// </summary>
            public IEnumerable<NumberedEntry> LoadPairs(long p_iCodice)
            {
                OdbcCommand jCommand = new OdbcCommand();
                List<NumberedEntry> listaRisultati = new List<NumberedEntry>();
                try
                {
                    jCommand.CommandText = String.Format(Localizer.GetString(-826637094), p_iCodice);
                    jCommand.Connection = connection;
                    using (OdbcDataReader jReader = jCommand.ExecuteReader())
                    {
                        while (jReader.Read()) 
                        {
                            listaRisultati.Add(new NumberedEntry(Convert.ToInt64(jReader.GetValue(0).ToString()), jReader.GetValue(1).ToString())); 
                        }
                        jReader.Close();
                    }
                }
                catch (OdbcException je)
                {
                    throw new FailedStatusSource(ErrorCode.ERRORE_ESECUZIONE_QUERY, String.Format(Messages.ResourceString20(), jCommand.CommandText), je);
                }
                finally
                {
                    jCommand.Dispose();
                }
                return listaRisultati;                   
            }

            /// <summary>
            /// Adds an id and text entry per row to the given collection. Unlike the other loaders
            /// it does not clear its target first, so the rows are added to whatever the collection
            /// already holds.
            /// </summary>
            public void LoadNames(EntryCollection p_jCollezione)
            {
                OdbcCommand jCommand = new OdbcCommand();
                try
                {
                    jCommand.CommandText = String.Format(Localizer.GetString(-826636353));
                    jCommand.Connection = connection;
                    using (OdbcDataReader jReader = jCommand.ExecuteReader())
                    {
                        while (jReader.Read()) 
                            p_jCollezione.AddEntry(Convert.ToInt64(jReader.GetValue(0).ToString()), jReader.GetValue(1).ToString()); 
                        jReader.Close();
                    }
                }
                catch (OdbcException je)
                {
                    throw new FailedStatusSource(ErrorCode.ERRORE_ESECUZIONE_QUERY, String.Format(Messages.ResourceString20(), jCommand.CommandText), je);
                }
                finally
                {
                    jCommand.Dispose();
                }
            }

            /// <summary>
            /// Replaces the caller's list with one IndexRange per row, built from columns 0 and 1
            /// as ints; the text code is bound as a parameter and the number is written into the
            /// text.
            /// </summary>
            public void FetchIntPairs(String p_sMatricola, long p_iCodice, List<IndexRange> p_listaResult)
            {
                OdbcCommand jCommand = new OdbcCommand();
                try
                {
                    p_listaResult.Clear();

                    SetCommandText(jCommand, Localizer.GetString(-826636493), TextParameter(p_sMatricola), p_iCodice);
                    jCommand.Connection = connection;
                    using (OdbcDataReader jReader = jCommand.ExecuteReader())
                    {
                        while(jReader.Read())
                            p_listaResult.Add(new IndexRange(Convert.ToInt32(jReader.GetValue(0).ToString()), Convert.ToInt32(jReader.GetValue(1).ToString())));
                        jReader.Close();
                    }
                }
                catch (OdbcException je)
                {
                    throw new FailedStatusSource(ErrorCode.ERRORE_ESECUZIONE_QUERY, String.Format(Messages.ResourceString20(), jCommand.CommandText), je);
                }
                finally
                {
                    jCommand.Dispose();
                }
            }

            /// <summary>
            /// Replaces the caller's list with one Measure per row: columns 0 to 3 are required
            /// ints, and column 4 is the surplus.
            /// </summary>
            public void LoadSegments(String p_sMatricola, long p_iCodice, List<Measure> p_listaResult)
            {
                OdbcCommand jCommand = new OdbcCommand();
                try
                {
                    p_listaResult.Clear();

                    SetCommandText(jCommand, Localizer.GetString(-826636458), TextParameter(p_sMatricola), p_iCodice);
                    jCommand.Connection = connection;
                    using (OdbcDataReader jReader = jCommand.ExecuteReader())
                    {
                        while(jReader.Read())
                        {
                            String sSurplus = jReader.GetValue(4).ToString();
                            // A NULL or empty surplus becomes 0, which is the value InsertSegment
                            // and DeleteSegment handle through their own zero-surplus branch.
                            int iSurplus = String.IsNullOrEmpty(sSurplus) ? 0 : Convert.ToInt32(sSurplus);
                            p_listaResult.Add(new Measure(Convert.ToInt32(jReader.GetValue(0).ToString()), Convert.ToInt32(jReader.GetValue(1).ToString()), Convert.ToInt32(jReader.GetValue(2).ToString()), Convert.ToInt32(jReader.GetValue(3).ToString()), iSurplus));
                        }
                        jReader.Close();
                    }
                }
                catch (OdbcException je)
                {
                    throw new FailedStatusSource(ErrorCode.ERRORE_ESECUZIONE_QUERY, String.Format(Messages.ResourceString20(), jCommand.CommandText), je);
                }
                finally
                {
                    jCommand.Dispose();
                }
            }

            /// <summary>
            /// Replaces the caller's list with one IntPair per row, built from columns 0 and 1 as
            /// ints.
            /// </summary>
            public void LoadPoints(String p_sMatricola, long p_iCodice, List<IntPair> p_listaResult)
            {
                OdbcCommand jCommand = new OdbcCommand();
                try
                {
                    p_listaResult.Clear();

                    SetCommandText(jCommand, Localizer.GetString(-826636752), TextParameter(p_sMatricola), p_iCodice);
                    jCommand.Connection = connection;
                    using (OdbcDataReader jReader = jCommand.ExecuteReader())
                    {
                        while(jReader.Read())
                            p_listaResult.Add(new IntPair(Convert.ToInt32(jReader.GetValue(0).ToString()), Convert.ToInt32(jReader.GetValue(1).ToString())));
                        jReader.Close();
                    }
                }
                catch (OdbcException je)
                {
                    throw new FailedStatusSource(ErrorCode.ERRORE_ESECUZIONE_QUERY, String.Format(Messages.ResourceString20(), jCommand.CommandText), je);
                }
                finally
                {
                    jCommand.Dispose();
                }
            }

            /// <summary>
            /// Returns the first column of the last row as text. Null means no row came back, while
            /// an empty string means a row whose value is empty or NULL.
            /// </summary>
            public String ReadString(String p_sMatricola, long p_iCodice)
            {
                OdbcCommand jCommand = new OdbcCommand();
                String sRet = null;
                try
                {
                    SetCommandText(jCommand, Localizer.GetString(-826636717), TextParameter(p_sMatricola), p_iCodice);
                    jCommand.Connection = connection;
                    using (OdbcDataReader jReader = jCommand.ExecuteReader())
                    {
                        while (jReader.Read()) { sRet = jReader.GetValue(0).ToString(); }
                        jReader.Close();
                    }
                }
                catch (OdbcException je)
                {
                    throw new FailedStatusSource(ErrorCode.ERRORE_ESECUZIONE_QUERY, String.Format(Messages.ResourceString20(), jCommand.CommandText), je);
                }
                finally
                {
                    jCommand.Dispose();
                }
                return sRet;
            }

#endregion

#region ################ ESECUZIONE SCRIPT IN TRANSAZIONE ################

            /// <summary>
            /// Runs seven statements for the code inside one transaction. The code is formatted
            /// into each text before ExecuteCommand sees it, and the statements run in list order.
            /// </summary>
            public void ExecuteScripts(long p_iCodice)
            {
                bool bCommit = true;
                try
                {
                    // BeginTransaction throws when a transaction is already open, so these script
                    // methods cannot be nested inside one another or inside another caller's
                    // transaction.
                    BeginTransaction();
                    List<String> listaComandi = new List<String>();
                    // String.Format resolves the code here, so ExecuteCommand receives no values
                    // and sends each text unchanged.
                    listaComandi.Add(String.Format(Localizer.GetString(-826637846), p_iCodice));
                    listaComandi.Add(String.Format(Localizer.GetString(-826638048), p_iCodice));
                    listaComandi.Add(String.Format(Localizer.GetString(-826638057), p_iCodice));
                    listaComandi.Add(String.Format(Localizer.GetString(-826638001), p_iCodice));
                    listaComandi.Add(String.Format(Localizer.GetString(-826638203), p_iCodice));
                    listaComandi.Add(String.Format(Localizer.GetString(-826638083), p_iCodice));
                    listaComandi.Add(String.Format(Localizer.GetString(-826638284), p_iCodice));
                    // Errors are not ignored, so the first failing statement stops the loop and
                    // the statements after it never run.
                    for (int iCount = 0; iCount < listaComandi.Count; ++iCount)
                        ExecuteCommand(listaComandi[iCount], false);
                }
                catch (Exception)
                {
                    // Any exception, not only ODBC ones, marks the transaction for rollback and is
                    // then rethrown unchanged.
                    bCommit = false;
                    throw;
                }
                finally
                {
                    // If the driver failed to open a transaction, the field is still null; without
                    // this check EndTransaction would throw its not-open error and replace the
                    // original exception.
                    if (HasTransaction())
                        EndTransaction(bCommit);
                }
            }

            /// <summary>
            /// Runs seven fixed statements in one transaction, each receiving the text code as item
            /// {0}, which SetCommandText binds as a parameter inside ExecuteCommand.
            /// </summary>
            public void ExecuteSetupScripts(String p_sMatricola)
            {
                bool bCommit = true;
                try
                {
                    BeginTransaction();
                    List<String> listaComandi = new List<String>();
                    listaComandi.Add(Localizer.GetString(-826638229));
                    listaComandi.Add(Localizer.GetString(-826637405));
                    listaComandi.Add(Localizer.GetString(-826637412));
                    listaComandi.Add(Localizer.GetString(-826637354));
                    listaComandi.Add(Localizer.GetString(-826637554));
                    listaComandi.Add(Localizer.GetString(-826637496));
                    listaComandi.Add(Localizer.GetString(-826637695));
                    // Passing a value makes ExecuteCommand rewrite each text through
                    // SetCommandText; a statement without a {0} item simply leaves the value
                    // unused.
                    for (int iCount = 0; iCount < listaComandi.Count; ++iCount)
                        ExecuteCommand(listaComandi[iCount], false, TextParameter(p_sMatricola));
                }
                catch (Exception)
                {
                    bCommit = false;
                    throw;
                }
                finally
                {
                    if (HasTransaction())
                        EndTransaction(bCommit);
                }
            }

            /// <summary>
            /// Same transaction pattern as ExecuteScripts, with four statements and the code
            /// formatted in before execution.
            /// </summary>
            public void ExecuteCleanupScripts(long p_iCodice)
            {
                bool bCommit = true;
                try
                {
                    BeginTransaction();
                    List<String> listaComandi = new List<String>();
                    listaComandi.Add(String.Format(Localizer.GetString(-826630896), p_iCodice));
                    listaComandi.Add(String.Format(Localizer.GetString(-826630840), p_iCodice));
                    listaComandi.Add(String.Format(Localizer.GetString(-826630980), p_iCodice));
                    listaComandi.Add(String.Format(Localizer.GetString(-826630924), p_iCodice));
                    for (int iCount = 0; iCount < listaComandi.Count; ++iCount)
                        ExecuteCommand(listaComandi[iCount], false);
                }
                catch (Exception)
                {
                    bCommit = false;
                    throw;
                }
                finally
                {
                    if (HasTransaction())
                        EndTransaction(bCommit);
                }
            }

            /// <summary>
            /// Runs two statements in one transaction with a different value set for each:
            /// aaoValori[i] holds the values for listaComandi[i], so both must keep the same length
            /// and order.
            /// </summary>
            public void ExecuteNamedScripts(long p_iCodice, String p_sMatricola, String p_sValore)
            {
                bool bCommit = true;
                try
                {
                    BeginTransaction();
                    List<String> listaComandi = new List<String>();
                    // This is the same statement text as the sixth one in ExecuteSetupScripts, and
                    // here too it receives only the text code as item {0}.
                    listaComandi.Add(Localizer.GetString(-826637496));
                    listaComandi.Add(Localizer.GetString(-826631315));
                    // For the second statement, item {0} is the number, written into the text,
                    // while {1} and {2} are text values bound as parameters in the order their
                    // items appear in the statement.
                    object[][] aaoValori = { new object[] { TextParameter(p_sMatricola) }, new object[] { p_iCodice, TextParameter(p_sMatricola), TextParameter(p_sValore) } };
                    for (int iCount = 0; iCount < listaComandi.Count; ++iCount)
                        ExecuteCommand(listaComandi[iCount], false, aaoValori[iCount]);
                }
                catch (Exception)
                {
                    bCommit = false;
                    throw;
                }
                finally
                {
                    if (HasTransaction())
                        EndTransaction(bCommit);
                }
            }

#endregion

#region ################ METODI DI SCRITTURA ################

            /// <summary>
            /// Inserts one row with the code written in and the three texts bound as parameters,
            /// then returns the subclass's last insert id. The command does not attach
            /// m_jTransaction.
            /// </summary>
            public String InsertRecord(long p_iCodice, TextTriple p_jInfo)
            {
                String sRet = null;
                OdbcCommand jOdbcCommand = new OdbcCommand();
                try
                {
                    SetCommandText(jOdbcCommand, Localizer.GetString(-826637574), p_iCodice, TextParameter(p_jInfo.GetFirst()), TextParameter(p_jInfo.GetSecond()), TextParameter(p_jInfo.GetThird()));
                    jOdbcCommand.Connection = connection;
                    jOdbcCommand.ExecuteNonQuery();
                    // The id is fetched only after ExecuteNonQuery succeeded; on error the method
                    // throws and nothing is returned.
                    sRet = GetLastInsertId();
                }
                catch (OdbcException je)
                {
                    throw new FailedStatusSource(ErrorCode.ERRORE_ESECUZIONE_QUERY, String.Format(Messages.ResourceString20(), jOdbcCommand.CommandText), je);
                }
                finally
                {
                    jOdbcCommand.Dispose();
                }
                return sRet;
            }

            /// <summary>
            /// Inserts a contact row, writes the new id back into the contact through SetTitle and
            /// also returns it. Code and order are written in as numbers; the contact's code,
            /// owner, region and phone are bound as parameters.
            /// </summary>
            public String SaveRecord(long p_iCodice, Contact p_jContact)
            {
                String sRet = null;
                OdbcCommand jOdbcCommand = new OdbcCommand();
                try
                {
                    // City, street and zip go straight into the statement text after one Localizer
                    // string in each is replaced by another; they are the only text values here
                    // that are not bound. A null in one of them throws NullReferenceException
                    // before the command runs.
                    SetCommandText(jOdbcCommand, Localizer.GetString(-826637715),
                        p_iCodice,
                        TextParameter(p_jContact.GetCode()),
                        p_jContact.GetOrder(),
                        TextParameter(p_jContact.GetOwner()),
                        TextParameter(p_jContact.GetRegion()),
                        p_jContact.GetCity().Replace(Localizer.GetString(-826630849), Localizer.GetString(-826630905)),
                        p_jContact.GetStreet().Replace(Localizer.GetString(-826630849), Localizer.GetString(-826630905)),
                        p_jContact.GetZip().Replace(Localizer.GetString(-826630849), Localizer.GetString(-826630905)),
                        TextParameter(p_jContact.GetPhone()));
                    jOdbcCommand.Connection = connection;
                    jOdbcCommand.ExecuteNonQuery();
                    sRet = GetLastInsertId();
                    // Storing the id as the title is what UpdateRecord later reads back through
                    // GetTitle.
                    p_jContact.SetTitle(sRet);
                }
                catch (OdbcException je)
                {
                    throw new FailedStatusSource(ErrorCode.ERRORE_ESECUZIONE_QUERY, String.Format(Messages.ResourceString20(), jOdbcCommand.CommandText), je);
                }
                finally
                {
                    jOdbcCommand.Dispose();
                }
                return sRet;
            }

            /// <summary>
            /// Updates name and email, both bound as parameters, on the row addressed by the
            /// contact's title and the code, which are written into the statement.
            /// </summary>
            public void UpdateRecord(long p_iCodice, Contact p_jContact)
            {
                OdbcCommand jOdbcCommand = new OdbcCommand();
                try
                {
                    // GetTitle is written into the text the way String.Format would write it, not
                    // bound, so it must already hold a value that fits the statement, such as the
                    // id that SaveRecord stored.
                    SetCommandText(jOdbcCommand, Localizer.GetString(-826631124), TextParameter(p_jContact.GetName()), TextParameter(p_jContact.GetEmail()), p_jContact.GetTitle(), p_iCodice);
                    jOdbcCommand.Connection = connection;
                    jOdbcCommand.ExecuteNonQuery();
                }
                catch (OdbcException je)
                {
                    throw new FailedStatusSource(ErrorCode.ERRORE_ESECUZIONE_QUERY, String.Format(Messages.ResourceString20(), jOdbcCommand.CommandText), je);
                }
                finally
                {
                    jOdbcCommand.Dispose();
                }
            }

            /// <summary>
            /// Inserts one row per list value, each with the number, the text code and that value;
            /// an empty list runs nothing. No transaction is opened, so rows written before a
            /// failing one are not undone by this method.
            /// </summary>
            public void InsertIntValues(long p_iCodice, String p_sMatricola, List<int> p_listaValori)
            {
                int iCount;
                OdbcCommand jOdbcCommand = new OdbcCommand();
                try
                {                      	
                    // The connection is set once, and the same command is reused for every row.
                    jOdbcCommand.Connection = connection;
                    for(iCount = 0; iCount < p_listaValori.Count; ++iCount)
                    {
                        // SetCommandText clears the parameters before binding the code again, so
                        // each execution carries only this pass's parameters instead of
                        // accumulating one more each time.
                        SetCommandText(jOdbcCommand, Localizer.GetString(-826631081), p_iCodice, TextParameter(p_sMatricola), p_listaValori[iCount]);
                        jOdbcCommand.ExecuteNonQuery();
                    }                        
                }
                catch (OdbcException je)
                {
                    throw new FailedStatusSource(ErrorCode.ERRORE_ESECUZIONE_QUERY, String.Format(Messages.ResourceString20(), jOdbcCommand.CommandText), je);
                }
                finally
                {
                    jOdbcCommand.Dispose();
                }
            }

            /// <summary>
            /// Same per-row insert loop as InsertIntValues, for long values and with its own
            /// statement.
            /// </summary>
            public void InsertLongValues(long p_iCodice, String p_sMatricola, List<long> p_listaValori)
            {
                int iCount;
                OdbcCommand jOdbcCommand = new OdbcCommand();
                try
                {
                    jOdbcCommand.Connection = connection;
                    for(iCount = 0; iCount < p_listaValori.Count; ++iCount)
                    {
                        SetCommandText(jOdbcCommand, Localizer.GetString(-826630159), p_iCodice, TextParameter(p_sMatricola), p_listaValori[iCount]);
                        jOdbcCommand.ExecuteNonQuery();
                    }
                }
                catch (OdbcException je)
                {
                    throw new FailedStatusSource(ErrorCode.ERRORE_ESECUZIONE_QUERY, String.Format(Messages.ResourceString20(), jOdbcCommand.CommandText), je);
                }
                finally
                {
                    jOdbcCommand.Dispose();
                }
            }

            /// <summary>
            /// Same per-row insert loop as InsertLongValues with another statement; the error
            /// message shows the text of the row that failed.
            /// </summary>
            public void InsertLongItems(long p_iCodice, String p_sMatricola, List<long> p_listaValori)
            {
                int iCount;
                OdbcCommand jOdbcCommand = new OdbcCommand();
                try
                {
                    jOdbcCommand.Connection = connection;
                    for(iCount = 0; iCount < p_listaValori.Count; ++iCount)
                    {
                        SetCommandText(jOdbcCommand, Localizer.GetString(-826630392), p_iCodice, TextParameter(p_sMatricola), p_listaValori[iCount]);
                        jOdbcCommand.ExecuteNonQuery();    
                    }
                }
                catch (OdbcException je)
                {
                    throw new FailedStatusSource(ErrorCode.ERRORE_ESECUZIONE_QUERY, String.Format(Messages.ResourceString20(), jOdbcCommand.CommandText), je);
                }
                finally
                {
                    jOdbcCommand.Dispose();
                }
            }

            /// <summary>
            /// Same per-row insert loop as InsertLongValues with another statement.
            /// </summary>
            public void InsertLongIds(long p_iCodice, String p_sMatricola, List<long> p_listaValori)
            {
                int iCount;
                OdbcCommand jOdbcCommand = new OdbcCommand();
                try
                {
                    jOdbcCommand.Connection = connection;
                    for(iCount = 0; iCount < p_listaValori.Count; ++iCount)
                    {
                        SetCommandText(jOdbcCommand, Localizer.GetString(-826630494), p_iCodice, TextParameter(p_sMatricola), p_listaValori[iCount]);
                        jOdbcCommand.ExecuteNonQuery();    
                    }
                }
                catch (OdbcException je)
                {
                    throw new FailedStatusSource(ErrorCode.ERRORE_ESECUZIONE_QUERY, String.Format(Messages.ResourceString20(), jOdbcCommand.CommandText), je);
                }
                finally
                {
                    jOdbcCommand.Dispose();
                }
            }

            /// <summary>
            /// Same per-row insert loop as InsertIntValues with another statement.
            /// </summary>
            public void InsertIntIds(long p_iCodice, String p_sMatricola, List<int> p_listaValori)
            {
                int iCount;
                OdbcCommand jOdbcCommand = new OdbcCommand();
                try
                {
                    jOdbcCommand.Connection = connection;
                    for(iCount = 0; iCount < p_listaValori.Count; ++iCount)
                    {
                        SetCommandText(jOdbcCommand, Localizer.GetString(-826630404), p_iCodice, TextParameter(p_sMatricola), p_listaValori[iCount]);
                        jOdbcCommand.ExecuteNonQuery();    
                    }
                }
                catch (OdbcException je)
                {
                    throw new FailedStatusSource(ErrorCode.ERRORE_ESECUZIONE_QUERY, String.Format(Messages.ResourceString20(), jOdbcCommand.CommandText), je);
                }
                finally
                {
                    jOdbcCommand.Dispose();
                }
            }

            /// <summary>
            /// Inserts one range: the number as item {0}, the text code as {1} bound as a
            /// parameter, then start and end as {2} and {3}. DeleteIntPair derives its DELETE from
            /// this same statement text.
            /// </summary>
            public void InsertIntPair(long p_iCodice, String p_sMatricola, IndexRange p_jRange)
            {
                OdbcCommand jOdbcCommand = new OdbcCommand();
                try
                {
                    jOdbcCommand.Connection = connection;
                    SetCommandText(jOdbcCommand, Localizer.GetString(-826630630), p_iCodice, TextParameter(p_sMatricola), p_jRange.GetStart(), p_jRange.GetEnd());
                    jOdbcCommand.ExecuteNonQuery();
                }
                catch (OdbcException je)
                {
                    throw new FailedStatusSource(ErrorCode.ERRORE_ESECUZIONE_QUERY, String.Format(Messages.ResourceString20(), jOdbcCommand.CommandText), je);
                }
                finally
                {
                    jOdbcCommand.Dispose();
                }
            }

            /// <summary>
            /// Removes the range stored by InsertIntPair for the given code: the row of the same
            /// table whose code, start and end match.
            /// </summary>
            public void DeleteIntPair(String p_sMatricola, IndexRange p_jRange)
            {
                // Items {1}, {2} and {3} of the InsertIntPair text become the WHERE columns, and
                // the number in item {0} takes no part in the match.
                DeleteInserted(Localizer.GetString(-826630630), p_sMatricola, p_jRange.GetStart(), p_jRange.GetEnd());
            }

            /// <summary>
            /// Inserts one Measure with the number, the text code as a parameter, four ints and the
            /// surplus. A surplus of 0 is written as a fixed Localizer text instead of its digits.
            /// </summary>
            public void InsertSegment(long p_iCodice, String p_sMatricola, Measure p_jMeasure)
            {
                OdbcCommand jOdbcCommand = new OdbcCommand();
                try
                {
                    jOdbcCommand.Connection = connection;
                    // The choice is made on the int value: for example, surplus 0 writes the fixed
                    // text in place of "0", while 5 writes "5".
                    String sSurplus = p_jMeasure.GetSurplus() == 0 ? Localizer.GetString(-826632045) : p_jMeasure.GetSurplus().ToString();
                    SetCommandText(jOdbcCommand, Localizer.GetString(-826631899), p_iCodice, TextParameter(p_sMatricola), p_jMeasure.GetWhole(), p_jMeasure.GetPart(), p_jMeasure.GetForm(), p_jMeasure.GetCount(), sSurplus);
                    jOdbcCommand.ExecuteNonQuery();
                }
                catch (OdbcException je)
                {
                    throw new FailedStatusSource(ErrorCode.ERRORE_ESECUZIONE_QUERY, String.Format(Messages.ResourceString20(), jOdbcCommand.CommandText), je);
                }
                finally
                {
                    jOdbcCommand.Dispose();
                }
            }

            /// <summary>
            /// Deletes a Measure by the text code, its four ints and its surplus. For a zero
            /// surplus it uses the same fixed value text that InsertSegment writes.
            /// </summary>
            public void DeleteSegment(String p_sMatricola, Measure p_jMeasure)
            {
                OdbcCommand jOdbcCommand = new OdbcCommand();
                try
                {
                    jOdbcCommand.Connection = connection;
                    // The flag text also switches on zero versus non-zero surplus, so both the
                    // flag and the value change together when the surplus is 0.
                    String sFlag = p_jMeasure.GetSurplus() == 0 ? Localizer.GetString(-826632105) : Localizer.GetString(-826632113);
                    String sSurplus = p_jMeasure.GetSurplus() == 0 ? Localizer.GetString(-826632045) : p_jMeasure.GetSurplus().ToString();
                    SetCommandText(jOdbcCommand, Localizer.GetString(-826632034), TextParameter(p_sMatricola), p_jMeasure.GetWhole(), p_jMeasure.GetPart(), p_jMeasure.GetForm(), p_jMeasure.GetCount(), sFlag, sSurplus);
                    jOdbcCommand.ExecuteNonQuery();
                }
                catch (OdbcException je)
                {
                    throw new FailedStatusSource(ErrorCode.ERRORE_ESECUZIONE_QUERY, String.Format(Messages.ResourceString20(), jOdbcCommand.CommandText), je);
                }
                finally
                {
                    jOdbcCommand.Dispose();
                }
            }

            /// <summary>
            /// Inserts one IntPair: the number as {0}, the text code as {1} bound as a parameter,
            /// then its first and second ints as {2} and {3}, which DeletePoint reuses as WHERE
            /// columns.
            /// </summary>
            public void InsertPoint(long p_iCodice, String p_sMatricola, IntPair p_jPair)
            {
                OdbcCommand jOdbcCommand = new OdbcCommand();
                try
                {
                    jOdbcCommand.Connection = connection;
                    SetCommandText(jOdbcCommand, Localizer.GetString(-826631262), p_iCodice, TextParameter(p_sMatricola), p_jPair.GetFirst(), p_jPair.GetSecond());
                    jOdbcCommand.ExecuteNonQuery();
                }
                catch (OdbcException je)
                {
                    throw new FailedStatusSource(ErrorCode.ERRORE_ESECUZIONE_QUERY, String.Format(Messages.ResourceString20(), jOdbcCommand.CommandText), je);
                }
                finally
                {
                    jOdbcCommand.Dispose();
                }
            }

            /// <summary>
            /// Removes the pair stored by InsertPoint for the given code: the row of the same table
            /// whose code, first and second value match.
            /// </summary>
            public void DeletePoint(String p_sMatricola, IntPair p_jPair)
            {
                // Items {1}, {2} and {3} of the InsertPoint text become the conditions; item {0},
                // the number, is not part of the match.
                DeleteInserted(Localizer.GetString(-826631262), p_sMatricola, p_jPair.GetFirst(), p_jPair.GetSecond());
            }

            /// <summary>
            /// Deletes the row that the given INSERT statement stored with these code, first and
            /// second values ({1}, {2}, {3}).
            /// </summary>
            private void DeleteInserted(String p_sInsert, String p_sMatricola, int p_iPrimo, int p_iSecondo)
            {
                OdbcCommand jOdbcCommand = new OdbcCommand();
                try
                {
                    jOdbcCommand.Connection = connection;
                    // Items 1, 2 and 3 are passed in the same order as the three parameters added
                    // next, so each ? marker lines up with its value.
                    jOdbcCommand.CommandText = BuildDeleteFromInsert(p_sInsert, 1, 2, 3);
                    // Parameter names serve only as labels: the ODBC provider binds parameters to
                    // the ? markers by position, so these three lines must stay in this order.
                    jOdbcCommand.Parameters.AddWithValue("@matricola", p_sMatricola);
                    jOdbcCommand.Parameters.AddWithValue("@first", p_iPrimo);
                    jOdbcCommand.Parameters.AddWithValue("@second", p_iSecondo);
                    jOdbcCommand.ExecuteNonQuery();
                }
                catch (OdbcException je)
                {
                    throw new FailedStatusSource(ErrorCode.ERRORE_ESECUZIONE_QUERY, String.Format(Messages.ResourceString20(), jOdbcCommand.CommandText), je);
                }
                finally
                {
                    jOdbcCommand.Dispose();
                }
            }

            /// <summary>
            /// Builds "DELETE FROM table WHERE column = ? AND ..." for the table of an INSERT
            /// statement, one condition (an ODBC parameter) for each given format argument, on the
            /// column whose VALUES entry holds that argument ({n}). A statement of another shape
            /// fails here.
            /// </summary>
            private static String BuildDeleteFromInsert(String p_sInsert, params int[] p_aiArgomenti)
            {
                // Group 1 captures the table name, group 2 the column list, and group 3 everything
                // from VALUES( to the last closing parenthesis; Singleline lets the statement span
                // several lines.
                Match jMatch = Regex.Match(p_sInsert, @"INSERT\s+INTO\s+(\S+)\s*\(([^)]*)\)\s*VALUES\s*\((.*)\)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                if (!jMatch.Success)
                    throw new FailedStatusSource(ErrorCode.ERRORE_ESECUZIONE_QUERY, String.Format(Messages.ResourceString20(), p_sInsert));
                // Both lists are split on every comma, and the nth VALUES entry is paired with the
                // nth column, so the pairing holds only while no VALUES entry itself contains a
                // comma.
                String[] asColonne = jMatch.Groups[2].Value.Split(',');
                String[] asValori = jMatch.Groups[3].Value.Split(',');
                List<String> listaCondizioni = new List<String>();
                foreach (int iArgomento in p_aiArgomenti)
                {
                    String sSegnaposto = "{" + iArgomento + "}";
                    // The first entry containing {n} is used, with or without quotes around it;
                    // "{1}" is not found inside "{10}" because the closing brace must follow the
                    // digit directly.
                    int iIndice = Array.FindIndex(asValori, sValore => sValore.Contains(sSegnaposto));
                    // An item that is absent from VALUES, or found past the last column, ends in
                    // FailedStatusSource carrying the INSERT text.
                    if (iIndice < 0 || iIndice >= asColonne.Length)
                        throw new FailedStatusSource(ErrorCode.ERRORE_ESECUZIONE_QUERY, String.Format(Messages.ResourceString20(), p_sInsert));
                    // Column names are trimmed of the spaces left by the split.
                    listaCondizioni.Add(asColonne[iIndice].Trim() + " = ?");
                }
                // For example, INSERT INTO T (A, B, C) VALUES ({0}, '{1}', {2}) with items 1 and 2
                // yields DELETE FROM T WHERE B = ? AND C = ?.
                return String.Format("DELETE FROM {0} WHERE {1}", jMatch.Groups[1].Value, String.Join(" AND ", listaCondizioni));
            }

            /// <summary>
            /// Sets the command's text from a hidden SQL format text and its values. A value made by
            /// TextParameter goes in as an ODBC parameter: its format item, with the quotes around
            /// it, becomes a ? (parameters follow the order the items stand in). Other values are
            /// written in as String.Format writes them.
            /// </summary>
            private static void SetCommandText(OdbcCommand p_jCommand, String p_sFormato, params object[] p_aoValori)
            {
                // Clearing first matters when a command is reused, as the Insert*Values loops do;
                // otherwise each pass would append to the previous parameters.
                p_jCommand.Parameters.Clear();
                // The pattern also takes in one single quote on each side of the item, so '{0}'
                // bound as a parameter becomes a bare ?. For example, "WHERE a = '{0}' AND b =
                // {1}" with TextParameter("X") and 7 gives "WHERE a = ? AND b = 7" with one
                // parameter holding X.
                p_jCommand.CommandText = Regex.Replace(p_sFormato, @"'?\{(\d+)\}'?", jMatch =>
                {
                    // The item number indexes the values directly, so a text naming an item beyond
                    // the values passed throws IndexOutOfRangeException.
                    object oValore = p_aoValori[Int32.Parse(jMatch.Groups[1].Value)];
                    // For plain values only the {n} part is replaced, so quotes around it in the
                    // format remain, just as with String.Format.
                    if (!(oValore is OdbcParameter))
                        return jMatch.Value.Replace("{" + jMatch.Groups[1].Value + "}", Convert.ToString(oValore));
                    // Regex.Replace calls this evaluator from left to right, so parameters are
                    // added in the order their ? markers appear in the text; an item used twice
                    // adds two parameters.
                    p_jCommand.Parameters.AddWithValue(String.Empty, ((OdbcParameter)oValore).Value);
                    return "?";
                });
            }

            /// <summary>
            /// A text value that SetCommandText passes as a parameter; null goes in as an empty text,
            /// as String.Format wrote it.
            /// </summary>
            private static OdbcParameter TextParameter(String p_sValore)
            {
                // Only the value matters: SetCommandText copies it into a new parameter of its own
                // and ignores this one's name.
                return new OdbcParameter(String.Empty, p_sValore ?? String.Empty);
            }

            /// <summary>
            /// Inserts the ranges one by one through InsertIntPair, each with its own command; a
            /// failure stops the loop with the earlier ranges already written.
            /// </summary>
            public void InsertIntPairs(long p_iCodice, String p_sMatricola, List<IndexRange> p_listaDati)
            {
                for(int iCount = 0; iCount < p_listaDati.Count; ++iCount)
                    InsertIntPair(p_iCodice, p_sMatricola, p_listaDati[iCount]);
            }

            /// <summary>
            /// Inserts the measures one by one through InsertSegment, so each gets the zero-surplus
            /// handling described there.
            /// </summary>
            public void InsertSegments(long p_iCodice, String p_sMatricola, List<Measure> p_listaDati)
            {
                for(int iCount = 0; iCount < p_listaDati.Count; ++iCount)
                    InsertSegment(p_iCodice, p_sMatricola, p_listaDati[iCount]);
            }

            /// <summary>
            /// Inserts the pairs one by one through InsertPoint; an empty list runs nothing.
            /// </summary>
            public void InsertPoints(long p_iCodice, String p_sMatricola, List<IntPair> p_listaDati)
            {
                for(int iCount = 0; iCount < p_listaDati.Count; ++iCount)
                    InsertPoint(p_iCodice, p_sMatricola, p_listaDati[iCount]);
            }

#endregion

        /// <summary>
        /// Opens the single transaction this object tracks; a second call before EndTransaction
        /// throws instead of nesting.
        /// </summary>
        protected void BeginTransaction()
        {
            if(m_jTransaction != null)
                throw new FailedStatusSource(ErrorCode.TRANSAZIONE_GIA_APERTA, String.Format(Messages.ResourceString37()));
            // If the connection cannot begin a transaction and throws, the field stays null and
            // HasTransaction keeps reporting none.
            m_jTransaction = connection.BeginTransaction();
        }
        
        /// <summary>
        /// Commits or rolls back the open transaction and then forgets it; calling it with no
        /// transaction open throws.
        /// </summary>
        protected void EndTransaction(bool bCommit) 
        {
            if(m_jTransaction == null)
                throw new FailedStatusSource(ErrorCode.TRANSAZIONE_NON_APERTA, String.Format(Messages.ResourceString36()));

            try
            {
                if(bCommit)
                    m_jTransaction.Commit();
                else
                    m_jTransaction.Rollback();
            }
            finally
            {
                // Disposing and clearing in finally means a failed commit or rollback still leaves
                // the object ready for a new BeginTransaction.
                m_jTransaction.Dispose();
                m_jTransaction = null;
            }
        }
        
        /// <summary>
        /// The Execute*Scripts methods check this before ending, so they only ever end a
        /// transaction that exists.
        /// </summary>
        protected bool HasTransaction()
        {
            return (m_jTransaction != null);
        }
        
        /// <summary>
        /// Runs one statement on the connection within the current transaction, if there is one.
        /// With values, the text is used as a format for SetCommandText; without values, it is sent
        /// unchanged. When p_bIgnoreError is true, an OdbcException is dropped and the method
        /// returns normally.
        /// </summary>
        protected void ExecuteCommand(string p_sCommand, bool p_bIgnoreError, params object[] p_aoValori) 
        {
            OdbcCommand jOdbcCommand = null;
            try 
            {
                jOdbcCommand = new OdbcCommand(p_sCommand);
                // With no values the text is not scanned at all, so an already formatted statement
                // passes through untouched even if it still contains braces.
                if (p_aoValori.Length > 0)
                    SetCommandText(jOdbcCommand, p_sCommand, p_aoValori);
                jOdbcCommand.Connection = connection;
                // A timeout of 0 tells ADO.NET to wait without limit, so long-running script
                // statements are not cut off.
                jOdbcCommand.CommandTimeout = 0;
                // When no transaction is open this assigns null, and the command runs on its own.
                jOdbcCommand.Transaction = m_jTransaction;
                jOdbcCommand.ExecuteNonQuery();
            }
            catch (OdbcException je) {
                // The error message names the format text passed in, not the rewritten text with ?
                // markers.
                if (!p_bIgnoreError)
                    throw new FailedStatusSource(ErrorCode.ERRORE_ESECUZIONE_QUERY, String.Format(Messages.ResourceString20(), p_sCommand), je);
            }
            finally
            {
                if (jOdbcCommand != null)
                {
                    jOdbcCommand.Dispose();
                    jOdbcCommand = null;
                }
            }
        }
    }
