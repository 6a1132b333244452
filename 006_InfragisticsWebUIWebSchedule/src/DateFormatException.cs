namespace Infragistics.WebUI.WebSchedule
{
 using System;
 
 /// <summary>
 /// Thrown whenever a Date is entered into a WebCalendar that is not of the correct format
 /// </summary>
 public class DateFormatException : Exception
 {
  private string date;

  /// <summary>
  /// The raw input is kept as entered so the message can echo it back.
  /// </summary>
  public DateFormatException(string date)
  {
   this.date = date;
  }

  public override string Message
  {
   get
    {
     // The input is inserted verbatim, so a null or empty string yields empty parentheses.
     return string.Format("Please enter a valid Date string.  The value entered ({0}), is not a valid format.",this.date );
    }
  }


 }  
}
