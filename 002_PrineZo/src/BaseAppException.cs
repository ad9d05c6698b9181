using System;

/// <summary>
/// Repräsentiert einen Anwendungsfehler.
/// </summary>
public abstract class BaseAppException : ApplicationException
{
    /// <summary>
    /// This is separate from Exception.Message. It stays null unless one of the detail constructors
    /// sets it.
    /// </summary>
    private string message;
    /// <summary>
    /// Starts as false. Only subclasses can change it, through SetIsHandled.
    /// </summary>
    private bool isHandled;
    /// <summary>
    /// Every constructor sets the code, so it is always the value passed in unless a subclass
    /// changes it later.
    /// </summary>
    private ErrorCode errorCode;

    /// <summary>
    /// Gibt die Stufe des Fehlers zurück.
    /// </summary>
    /// <returns>Die Stufe des Fehlers.</returns>
    public abstract LogLevel Status();

    /// <summary>
    /// Erstellt ein neues <see cref="BaseAppException"/>-Objekt.
    /// </summary>
    /// <param name="code">Der Fehlercode.</param>
    /// <param name="text">Eine Nachricht.</param>
    public BaseAppException(ErrorCode code, string text) : base(text)
    {
        // This overload leaves the additional message null.
        errorCode = code;
    }

    /// <summary>
    /// Erstellt ein neues <see cref="BaseAppException"/>-Objekt.
    /// </summary>
    /// <param name="code">Der Fehlercode.</param>
    /// <param name="text">Eine Nachricht.</param>
    /// <param name="innerException">Eine innere Exception oder null.</param>
    public BaseAppException(ErrorCode code, string text, Exception innerException) : base(text, innerException)
    {
        errorCode = code;
    }

    /// <summary>
    /// Erstellt ein neues <see cref="BaseAppException"/>-Objekt.
    /// </summary>
    /// <param name="code">Der Fehlercode.</param>
    /// <param name="text">Eine Nachricht.</param>
    /// <param name="detail">Eine zusätzliche Meldung.</param>
    public BaseAppException(ErrorCode code, string text, string detail) : base(text)
    {
        // The detail goes into the extra message, while the text goes to the base
        // Exception.Message.
        SetMessage(detail);
        errorCode = code;
    }

    /// <summary>
    /// Erstellt ein neues <see cref="BaseAppException"/>-Objekt.
    /// </summary>
    /// <param name="code">Der Fehlercode.</param>
    /// <param name="text">Eine Nachricht.</param>
    /// <param name="innerException">Eine innere Exception oder null.</param>
    /// <param name="detail">Eine zusätzliche Meldung.</param>
    public BaseAppException(ErrorCode code, string text, Exception innerException, string detail) : base(text, innerException)
    {
        // This is the same as the detail overload, but it also keeps the inner exception for the
        // cause chain.
        SetMessage(detail);
        errorCode = code;
    }

    /// <summary>
    /// Gibt den Code des Fehlers zurück.
    /// </summary>
    /// <returns>Der Code des Fehlers.</returns>
    public ErrorCode GetErrorCode()
    {
        return errorCode;
    }

    /// <summary>
    /// Legt den Code des Fehlers fest.
    /// </summary>
    /// <param name="value">Der Code des Fehlers.</param>
    protected void SetErrorCode(ErrorCode value)
    {
        // Protected, so only subclasses can remap the code after construction.
        errorCode = value;
    }

    /// <summary>
    /// Gibt die zusätzliche Meldung zurück.
    /// </summary>
    /// <returns>Die zusätzliche Meldung.</returns>
    public string GetMessage()
    {
        return message;
    }

    /// <summary>
    /// Legt die zusätzliche Meldung fest.
    /// </summary>
    /// <param name="value">Die zusätzliche Meldung.</param>
    protected void SetMessage(string value)
    {
        message = value;
    }

    /// <summary>
    /// Gibt einen Wert zurück, der angibt, ob der Fehler behandelt wurde.
    /// </summary>
    /// <returns>true, falls der Fehler behandelt wurde; andernfalls false.</returns>
    public bool GetIsHandled()
    {
        return isHandled;
    }

    /// <summary>
    /// Legt fest, ob der Fehler behandelt wurde.
    /// </summary>
    /// <param name="value">true, falls der Fehler behandelt wurde; andernfalls false.</param>
    protected void SetIsHandled(bool value)
    {
        isHandled = value;
    }
}
