/*
 * Extensions that turn enum members into HTTP strings. Method upper-cases the member name, so Get
 * becomes GET; Value returns the string from the member's DefaultValue attribute.
 */
using System;
using System.ComponentModel;

namespace Velrilix.Caltalia.Integration.Excel.Shared
{
  public static class HttpExtensions
  {
    public static string Method(this HttpMethod method)
    {
      return method.ToString().ToUpperInvariant();
    }

    public static string Value(this Enum contentType)
    {
      return GetDefaultValue<string>(contentType);
    }

    public static T GetDefaultValue<T>(Enum value)
      where T : class
    {
      var attributes = value.GetType().GetField(value.ToString())
        .GetCustomAttributes(typeof(DefaultValueAttribute), false)
        as DefaultValueAttribute[];

      // Null when the member has no DefaultValue or its value is not a T.
      return attributes != null && attributes.Length > 0
        ? attributes[0].Value as T
        : null;
    }

  }
}
