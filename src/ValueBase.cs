using System.Collections.Generic;

/// <summary>
/// Base of CodeValue: the raw input it encodes and the errors found in it.
/// </summary>
abstract class ValueBase
{
    protected string rawData = "";

    private List<string> errors = new List<string>();

    public string RawData
    {
        get
        {
            return rawData;
        }
    }

    public List<string> Errors
    {
        get
        {
            return errors;
        }
    }

    /// <summary>
    /// Records an error found in the input.
    /// </summary>
    protected void AddError(string error)
    {
        errors.Add(error);
    }
}

static class DigitText
{
    /// <summary>
    /// True when the text is not empty and holds only the digits 0 to 9.
    /// </summary>
    internal static bool IsAllDigits(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return false;
        }
        foreach (char c in text)
        {
            if (c < '0' || c > '9')
            {
                return false;
            }
        }
        return true;
    }
}
