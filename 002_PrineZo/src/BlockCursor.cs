using System.Collections.Generic;

/// <summary>
/// Repräsentiert einen Datensatz mit zugehörigen Listen, der aus einer Datenbank geladen und dort gespeichert wird.
/// </summary>
public sealed class BlockCursor
{
    private OdbcDatabase store;
    private bool loaded;
    private long blockId;
    private Contact block;
    private List<long> primaryIds = new List<long>();
    private List<long> secondaryIds = new List<long>();
    private List<int> flags = new List<int>();

    /// <summary>
    /// Erstellt ein neues <see cref="BlockCursor"/>-Objekt.
    /// </summary>
    /// <param name="database">Das <see cref="OdbcDatabase"/>-Objekt.</param>
    /// <param name="id">Die Nummer des Datensatzes.</param>
    public BlockCursor(OdbcDatabase database, long id)
    {
        store = database;
        blockId = id;
    }

    /// <summary>
    /// Erstellt ein neues <see cref="BlockCursor"/>-Objekt.
    /// </summary>
    /// <param name="database">Das <see cref="OdbcDatabase"/>-Objekt.</param>
    /// <param name="id">Die Nummer des Datensatzes.</param>
    /// <param name="record">Der Datensatz.</param>
    /// <param name="primary">Die erste Liste von Nummern.</param>
    /// <param name="secondary">Die zweite Liste von Nummern.</param>
    /// <param name="flagValues">Die Liste der Kennzahlen.</param>
    public BlockCursor(OdbcDatabase database, long id, Contact record, IEnumerable<long> primary, IEnumerable<long> secondary, IEnumerable<int> flagValues) : this(database, id)
    {
        block = record;
        // The passed sequences are copied, so later changes to the caller's collections do not
        // affect this cursor.
        primaryIds = new List<long>(primary);
        secondaryIds = new List<long>(secondary);
        flags = new List<int>(flagValues);
        // Only this constructor marks the cursor as loaded without a database read.
        loaded = true;
    }

    /// <summary>
    /// Gibt einen Wert zurück, der angibt, ob der Datensatz einen Namen hat.
    /// </summary>
    /// <returns>true, falls ein Datensatz vorhanden ist und einen Namen hat; ansonsten false.</returns>
    public bool HasName()
    {
        // A null block counts as false, so this never throws before loading.
        return block != null && block.HasName();
    }

    /// <summary>
    /// Gibt einen Wert zurück, der angibt, ob der Datensatz einen Code hat.
    /// </summary>
    /// <returns>true, falls ein Datensatz vorhanden ist und einen Code hat; ansonsten false.</returns>
    public bool HasCode()
    {
        return block != null && block.HasCode();
    }

    /// <summary>
    /// Gibt den Datensatz zurück.
    /// </summary>
    /// <returns>Der Datensatz.</returns>
    public Contact GetBlock()
    {
        return block;
    }

    /// <summary>
    /// Gibt einen Wert zurück, der angibt, ob der Datensatz geladen ist.
    /// </summary>
    /// <returns>true, falls der Datensatz geladen ist; ansonsten false.</returns>
    public bool IsLoaded()
    {
        return loaded;
    }

    /// <summary>
    /// Legt fest, ob der Datensatz geladen ist.
    /// </summary>
    /// <param name="value">true, falls der Datensatz geladen ist; ansonsten false.</param>
    public void SetLoaded(bool value)
    {
        loaded = value;
    }

    /// <summary>
    /// Gibt das <see cref="OdbcDatabase"/>-Objekt zurück.
    /// </summary>
    /// <returns>Das <see cref="OdbcDatabase"/>-Objekt.</returns>
    public OdbcDatabase GetStore()
    {
        return store;
    }

    /// <summary>
    /// Legt das <see cref="OdbcDatabase"/>-Objekt fest.
    /// </summary>
    /// <param name="value">Das <see cref="OdbcDatabase"/>-Objekt.</param>
    public void SetStore(OdbcDatabase value)
    {
        store = value;
    }

    /// <summary>
    /// Gibt die erste Liste von Nummern zurück.
    /// </summary>
    /// <returns>Die erste Liste von Nummern.</returns>
    public List<long> GetPrimaryIds()
    {
        // Returns the live list. Reset and LoadBlock clear and refill this same instance.
        return primaryIds;
    }

    /// <summary>
    /// Legt die erste Liste von Nummern fest.
    /// </summary>
    /// <param name="value">Die erste Liste von Nummern.</param>
    public void SetPrimaryIds(List<long> value)
    {
        // A list set here is cleared in place by the next Reset, which also empties the caller's
        // copy.
        primaryIds = value;
    }

    /// <summary>
    /// Gibt die zweite Liste von Nummern zurück.
    /// </summary>
    /// <returns>Die zweite Liste von Nummern.</returns>
    public List<long> GetSecondaryIds()
    {
        return secondaryIds;
    }

    /// <summary>
    /// Legt die zweite Liste von Nummern fest.
    /// </summary>
    /// <param name="value">Die zweite Liste von Nummern.</param>
    public void SetSecondaryIds(List<long> value)
    {
        secondaryIds = value;
    }

    /// <summary>
    /// Gibt die Liste der Kennzahlen zurück.
    /// </summary>
    /// <returns>Die Liste der Kennzahlen.</returns>
    public List<int> GetFlags()
    {
        return flags;
    }

    /// <summary>
    /// Legt die Liste der Kennzahlen fest.
    /// </summary>
    /// <param name="value">Die Liste der Kennzahlen.</param>
    public void SetFlags(List<int> value)
    {
        flags = value;
    }

    /// <summary>
    /// Setzt die Eigenschaften des <see cref="BlockCursor"/>-Objekts auf ihre Initialwerte zurück.
    /// </summary>
    public void Reset()
    {
        // Lists are cleared rather than replaced, so references handed out earlier are emptied
        // too.
        loaded = false;

        block = null;
        primaryIds.Clear();
        secondaryIds.Clear();
        flags.Clear();
    }

    /// <summary>
    /// Lädt den aktuellen Datensatz erneut aus der Datenbank.
    /// </summary>
    public void Reload()
    {
        LoadBlock(blockId);
    }

    /// <summary>
    /// Lädt einen Datensatz samt zugehörigen Listen aus der Datenbank.
    /// </summary>
    /// <param name="id">Die Nummer des Datensatzes.</param>
    public void LoadBlock(long id)
    {
        // Reset runs first, so a failed or skipped load never leaves stale lists behind.
        Reset();

        // A non-positive id ends in the reset state. blockId is left unchanged.
        if (id <= 0)
        {
            return;
        }

        var record = store.LoadRecord(id);

        // The block is assigned even when it is null. blockId stays at its old value, so a later
        // Reload retries the previous id.
        block = record;

        if (record != null)
        {
            // Each list is filled using the block's title and the id. This needs a non-null
            // record, which the check above ensures.
            store.FetchLongIds(block.GetTitle(), id, primaryIds);
            store.FetchLongItems(block.GetTitle(), id, secondaryIds);
            store.FetchIntIds(block.GetTitle(), id, flags);

            // blockId and loaded change only after all three lists are fetched. If a fetch throws,
            // loaded stays false.
            blockId = id;
            loaded = true;
        }
    }

    /// <summary>
    /// Speichert den Datensatz samt zugehörigen Listen in der Datenbank.
    /// </summary>
    public void PersistBlock()
    {
        // Needs a non-null block, because its title is read on the following lines. The record is
        // saved before its lists.
        store.SaveRecord(blockId, block);

        store.InsertLongIds(blockId, block.GetTitle(), primaryIds);
        store.InsertLongItems(blockId, block.GetTitle(), secondaryIds);
        store.InsertIntIds(blockId, block.GetTitle(), flags);
    }

    /// <summary>
    /// Aktualisiert nur den Datensatz in der Datenbank.
    /// </summary>
    public void PersistBlockSimple()
    {
        // Writes only the record itself. The three lists in the database are left as they are.
        store.UpdateRecord(blockId, block);
    }

    /// <summary>
    /// Entfernt den Datensatz aus der Datenbank und setzt das Objekt zurück.
    /// </summary>
    public void Release()
    {
        // Cleanup runs for the current blockId before Reset. Reset keeps blockId, so Reload
        // afterwards uses the same id again.
        store.ExecuteCleanupScripts(blockId);

        Reset();
    }
}
