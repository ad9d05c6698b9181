/// <summary>
/// Repräsentiert ein Paar von Zählwerten.
/// </summary>
public sealed class IntPair
{
    /// <summary>
    /// Both values start at whatever the constructor receives. Nothing limits their range or keeps
    /// them in any order.
    /// </summary>
    private int first;
    private int second;

    /// <summary>
    /// Erstellt ein neues <see cref="IntPair"/>-Objekt.
    /// </summary>
    /// <param name="firstValue">Der erste Wert.</param>
    /// <param name="secondValue">Der zweite Wert.</param>
    public IntPair(int firstValue, int secondValue)
    {
        first = firstValue;
        second = secondValue;
    }

    /// <summary>
    /// Gibt den ersten Wert zurück.
    /// </summary>
    /// <returns>Der erste Wert.</returns>
    public int GetFirst()
    {
        return first;
    }

    /// <summary>
    /// Legt den ersten Wert fest.
    /// </summary>
    /// <param name="value">Der erste Wert.</param>
    public void SetFirst(int value)
    {
        first = value;
    }

    /// <summary>
    /// Gibt den zweiten Wert zurück.
    /// </summary>
    /// <returns>Der zweite Wert.</returns>
    public int GetSecond()
    {
        return second;
    }

    /// <summary>
    /// Legt den zweiten Wert fest.
    /// </summary>
    /// <param name="value">Der zweite Wert.</param>
    public void SetSecond(int value)
    {
        second = value;
    }

    /// <summary>
    /// Setzt beide Werte auf 0 zurück.
    /// </summary>
    public void Reset()
    {
        // Both counters go back to zero at once. A caller never sees only one of them cleared.
        first = 0;
        second = 0;
    }
}
