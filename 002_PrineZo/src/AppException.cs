using System;

/// <summary>
/// Chyba aplikace, kterou obsluha formuláře zachytává a předává <see cref="ErrorHandler"/>.
/// </summary>
public abstract class AppException : BaseAppException
{
  public AppException(ErrorCode code, string text) : base(code, text)
  {
  }

  public AppException(ErrorCode code, string text, Exception innerException) : base(code, text, innerException)
  {
  }

  public AppException(ErrorCode code, string text, string detail) : base(code, text, detail)
  {
  }

  public AppException(ErrorCode code, string text, Exception innerException, string detail) : base(code, text, innerException, detail)
  {
  }
}
