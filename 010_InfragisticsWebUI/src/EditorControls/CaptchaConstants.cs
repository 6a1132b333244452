/*
 * Names the css classes given to the parts of the captcha, one constant for each part.
 */
namespace Infragistics.Web.Resources
{
	/// <summary>
	/// The css classes of the parts of the captcha.
	/// </summary>
	internal static class Constants
	{
		/// <summary>
		/// All of these names begin with igc_; a stylesheet that targets the old name stops
		/// matching any name changed here.
		/// </summary>
		internal const string CaptchaStyleClassName = "igc_Captcha";
		internal const string CaptchaControlContainerStyleClassName = "igc_Container";
		internal const string CaptchaImageStyleClassName = "igc_Image";
		internal const string CaptchaTextValueStyleClassName = "igc_TextValue";
		internal const string CaptchaInfoTextStyleClassName = "igc_InfoText";
		internal const string CaptchaInputValueStyleClassName = "igc_InputValue";
		internal const string CaptchaButtonsContainerStyleClassName = "igc_Buttons";
		internal const string CaptchaSubmitButtonStyleClassName = "igc_SubmitButton";
		internal const string CaptchaErrorMessageStyleClassName = "igc_ErrorMessage";
	}
}
