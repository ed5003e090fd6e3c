using System;

/// <summary>
/// Base of the program's own errors, such as ValidationException.
/// </summary>
internal class AppException : Exception
{
    internal AppException(string message) : base(message)
    {
    }
}
