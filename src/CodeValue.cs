/*
 * Reshapes a digit string into a longer normalised form chosen by its length, and parses or
 * formats PointF values as text. CodeValue keeps its input in rawData and reshapes it on each read
 * of Encoded_Value, recording problems through AddError instead of throwing. PointFConverter reads
 * "x, y" text, with optional braces and X=/Y= labels, into a PointF and writes one back through a
 * format string.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;
using System.Net.Mime;
using System.Web;
using System.Drawing;
// 
//Received string must be either 9, 10, 12 or 13 digits & ofcourse desired format.
//Only Hex value should be received.
 
sealed class CodeValue : ValueBase, IEncodedValue
{
    public CodeValue(string input)
    {

        rawData = input;
    }

    private new string GetEncodedValue()
    {
        
        string format = null;
        // A non-digit input only records an error, so the value is still reshaped and returned.
        if(DigitText.IsAllDigits(rawData) == false)
                AddError(StringTable.CachedText3369());
        // format starts at a sentinel text, and any length not matched below leaves it there,
        // which triggers the second error at the end.
        format = StringTable.CachedText3370();
        if(rawData.Length == 10 || rawData.Length == 9)
        {
            // A 10-character value drops its last character, so "1234567890" becomes "123456789"
            // before the prefix is added.
            if (rawData.Length == 10)
                rawData = rawData.Remove(9, 1);
            rawData = StringTable.CachedText3371() + rawData;
            format = StringTable.GetString2827();
        }
        else if (rawData.Length == 12 && rawData.StartsWith(StringTable.CachedText3371()))
            format = StringTable.CachedText3372();
        else if (rawData.Length == 13)
        {
            // A 13-character value that does not start with the prefix keeps the sentinel format
            // and is reported as an error.
            if (rawData.StartsWith(StringTable.CachedText3371()))
            {
                format = StringTable.CachedText3373();
                rawData = rawData.Remove(12, 1);
            }
        }
        
        // == compares string contents, so this matches whenever no branch changed format, and
        // rawData is still returned afterwards.
        if (format == StringTable.CachedText3370())
            AddError(StringTable.CachedText3374());
        return rawData;
    }

    /// <summary>
    /// Declared with new, so this runs only when the object is typed as CodeValue. rawData is rewritten
    /// in place, so each read starts from the previous result.
    /// </summary>
    new public string Encoded_Value
    {
        get
        {
            return GetEncodedValue();
        }
    }
}
  public sealed class PointFConverter: System.ComponentModel.ExpandableObjectConverter {
  public PointFConverter()
        {
            }
    public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context,
          Type             sourceType)
          {
              if (sourceType == typeof(string))
                  return true;
              return base.CanConvertFrom(context, sourceType);
          }
          public override Object ConvertFrom(
          System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture,
          Object value)
          {
              if (value is string)
              {
                  try
                  {
                      var coordString = (string)value;
                      var xy = coordString.Split(',');
                      float x = 0, y = 0;
                      // "{X=1.5, Y=2}" splits into "{X=1.5" and " Y=2}", and trimming brace,
                      // letter and equals characters from the ends leaves "1.5" and "2". Any parts
                      // after the second are ignored.
                      if (xy.Length > 1)
                      {
                          x = Single.Parse(xy[0].Trim().Trim('{', 'X', 'x', '='));
                          y = Single.Parse(xy[1].Trim().Trim('}', 'Y', 'y', '='));
                      }
                      else if (xy.Length == 1)
                      {
                          // A string with no comma is read as x alone, and y is set to zero.
                          x = Single.Parse(xy[0].Trim());
                          y = 0.0f;
                      }
                      else
                      {
                          x = 0.0f;
                          y = 0.0f;
                      }
                      return new PointF(x, y);
                  }
                  catch
                  {
                      // Any parse failure is rethrown as ArgumentException with the original text
                      // in its message.
                      throw new ArgumentException(StringTable.CachedText3375() + value.ToString() +
                           StringTable.CachedText3376());
                  }
              }
              return base.ConvertFrom(context, culture, value);
          }
          public override Object ConvertTo(
           System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture,
           Object value, Type destinationType)
          {
              // Only a value whose exact type is PointF is formatted, with X and Y as the two
              // arguments, and anything else goes to the base converter.
              if (destinationType == typeof(string) && value.GetType() == typeof(PointF))
              {
                  PointF pt = (PointF)value;
                  return string.Format(StringTable.CachedText3377(), (object)pt.X, pt.Y);
              }
              return base.ConvertTo(context, culture, value, destinationType);
        }
    }
