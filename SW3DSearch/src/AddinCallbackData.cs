/*
 * Holds a payload string (default "aaa"), an optional notification name and an arbitrary
 * notification object, all three set together through the constructor's optional arguments.
 */
using System.Windows.Forms;

namespace SW3DSearch
{
  public class AddinCallbackData
  {
    public string Payload { get; set; }
    public string Notification { get; set; } = string.Empty;
    public object NotificationData { get; set; } = null;
    public AddinCallbackData(string payload = "aaa", string notification = "", object notificationData = null)
    {
      Payload = payload;
      Notification = notification;
      NotificationData = notificationData;
    }
  };
}
