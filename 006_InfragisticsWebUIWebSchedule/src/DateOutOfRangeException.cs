namespace Infragistics.WebUI.WebSchedule
{
 using System;
 
 /// <summary>
 /// Thrown whenever a Date is entered into a WebCalendar that falls outside of the Layout's Min and Max dates
 /// </summary>
 public class DateOutOfRangeException : Exception
 {
  /// <summary>
  /// Kept only to build Message; the base exception message is never set.
  /// </summary>
  private DateTime supplied;

  private DateTime min;

  private DateTime max;

  /// <summary>
  /// Constructor requires the supplied date, the min Date in the WebCalendar Layout.MinDate, and the max Date
  /// in the WebCalendar Layout.MaxDate
  /// </summary>
  /// <param name="supplied">The Date that was to be supplied to the WebCalendar</param>
  /// <param name="min">WebCalendar.Layout.Min</param>
  /// <param name="max">WebCalendar.Layout.Max</param>
  public DateOutOfRangeException(DateTime supplied, DateTime min, DateTime max)
  {
   this.supplied = supplied;
   this.min = min;
   this.max = max;
  }

  /// <summary>
  /// Message Property
  /// </summary>
  public override string Message
  {
   get
    {
     // Each date is shown in the current thread culture's short date format, so the text is only
     // as readable as that culture makes it; the message is not localized.
     return string.Format("The Date entered ({0}) was out of range.  Please enter a date between {1} and {2}.",
      this.supplied.ToShortDateString(),this.min.ToShortDateString(),this.max.ToShortDateString() );
    }
  }


 }
}
