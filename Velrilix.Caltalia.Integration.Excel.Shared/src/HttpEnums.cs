/*
 * HTTP verbs, plus content-type and accept choices whose media-type string is held in a
 * DefaultValue attribute.
 */
using System.ComponentModel;

namespace Velrilix.Caltalia.Integration.Excel.Shared
{
  public enum HttpMethod
  {
    Get,
    Post,
    Put,
    Delete
  }

  public enum HttpContentType
  {
    [DefaultValue("application/json")]
    Json
  }

  public enum HttpAccept
  {
    [DefaultValue("application/json")]
    Json
  }
}
