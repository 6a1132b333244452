using Infragistics.WebUI.WebHtmlEditor;
using Xunit;

namespace Tests
{
	public class XHTMLConverterTests
	{
		private static string Convert(string html)
		{
			return new XHTMLConverter(html).Convert();
		}

		[Fact]
		public void MakesTagsLowerCaseAndClosesEmptyOnes()
		{
			// Expected output adds an html root, quotes attributes and self-closes br.
			Assert.Equal("<html><p class=\"a\">x<br/>y</p></html>", Convert("<P CLASS=a>x<BR>y</P>"));
		}
	}
}
