/*
 * Checks an HTML-to-XHTML converter by passing HTML snippets through the Convert helper and
 * comparing the whole output string. Every expected result is wrapped in one html element. The
 * cases cover lower-cased, quoted markup, self-closed empty elements, bare attributes, implied end
 * tags for list items and cells, and script text kept as CDATA.
 */
using Infragistics.WebUI.WebHtmlEditor;
using Xunit;

namespace Tests
{
	public class XHTMLConverterTests
	{
		/// <summary>
		/// Each call builds a new converter, so no state carries over between cases.
		/// </summary>
		private static string Convert(string html)
		{
			return new XHTMLConverter(html).Convert();
		}

		[Fact]
		public void MakesTagsLowerCaseAndClosesEmptyOnes()
		{
			Assert.Equal("<html><p class=\"a\">x<br/>y</p></html>", Convert("<P CLASS=a>x<BR>y</P>"));
		}

		[Theory]
		[InlineData("<option selected value=1>", "<html><option selected=\"selected\" value=\"1\"></option></html>")]
		[InlineData("<INPUT type=checkbox CHECKED>", "<html><input type=\"checkbox\" checked=\"checked\"/></html>")]
		[InlineData("<input readonly/>", "<html><input readonly=\"readonly\"/></html>")]
		public void WritesBareAttributesInMinimizedForm(string html, string xhtml)
		{
			Assert.Equal(xhtml, Convert(html));
		}

		[Theory]
		[InlineData("<dl><dt>a<dd>b<dd>c<dt>d</dl>", "<html><dl><dt>a</dt><dd>b</dd><dd>c</dd><dt>d</dt></dl></html>")]
		[InlineData("<tr><th>a<th>b</tr>", "<html><tr><th>a</th><th>b</th></tr></html>")]
		public void ClosesTheItemOrCellThatTheNextOneEnds(string html, string xhtml)
		{
			Assert.Equal(xhtml, Convert(html));
		}

		[Fact]
		public void KeepsScriptTextUpToItsEndTag()
		{
			// 23 characters of wrapper and 10217 of script fill the 10240-character buffer just
			// before the '<' of the end tag.
			string text = new string('a', 10217);
			Assert.Equal("<html><script><![CDATA[" + text + "]]></script></html>", Convert("<script>" + text + "</script>"));
			// The '</b>' inside the script's string literal stays text, because only the script's
			// own end tag ends it.
			Assert.Equal("<html><script><![CDATA[s='</b>';]]></script></html>", Convert("<script>s='</b>';</script>"));
			// A script that already holds a CDATA section is not wrapped again, and the bracket
			// inside '[a]' survives.
			Assert.Equal("<html><script><![CDATA[[a]]]></script></html>", Convert("<script><![CDATA[[a]]]></script>"));
		}
	}
}
