/*
 * Converts between byte arrays and dot-separated decimal text, so {10, 0, 255} becomes "10.0.255"
 * and back.
 */
using System;
using System.Collections.Generic;

namespace QUARAREN
{
  /// <summary>
  /// Handles conversions of data.
  /// </summary>
  public static class Converter
  {
    public static string BytesToMultidottetString (byte[] bytes)
    {
      string result = "";

      if (bytes.Length == 0)
        return result;

      // The loop stops before the last byte so that byte is appended without a trailing dot.
      for (int i = 0; i < bytes.Length - 1; i++)
      {
        result += bytes[i].ToString() + ".";
      }

      result += bytes[bytes.Length - 1].ToString();

      return result;
    }

    public static byte[] MultidottetStringToBytes(string value)
    {
      List<byte> byteList = new List<byte>();

      if (value.Length == 0)
        return byteList.ToArray();

      int startPos = 0;
      int endPos = 0;

      endPos = 0;
      for (; endPos < value.Length; endPos++)
      {
        if (value[endPos] == '.')
        {
          byteList.Add(System.Convert.ToByte(value.Substring(startPos, endPos - startPos)));
          startPos = endPos + 1;
        }
      }

      // After the loop, endPos equals the length; unless the text ends in a dot, the digits after
      // the last dot become the final byte, so "1.2" yields {1, 2}.
      if (value[endPos - 1] != '.')
        byteList.Add(System.Convert.ToByte(value.Substring(startPos)));

      return byteList.ToArray();
    }
  }
}
