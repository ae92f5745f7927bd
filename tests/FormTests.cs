/*
 * Checks the main form right after start: the six tab titles in order, the first four lines of the
 * About text, and that three of the About logo panel's picture boxes hold an image.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DRHX.Tests
{
	[Collection("serial line")]
	public class FormTests
	{
		[Fact]
		public void StartShowsTheUserTabsAndAbout()
		{
			var tabs = Tool.Get<TabControl>("tabControlMain");
			var about = Tool.Get<TextBox>("textBoxAbout");
			// Titles are gathered into one array, so a missing, extra or reordered tab fails the
			// test.
			Assert.Equal(new[] { "Setup", "Operate", "Configure", "Log", "Info", "About" }, Tool.On(() =>
			{
				var names = new string[tabs.TabPages.Count];
				for (int i = 0; i < names.Length; i++)
					names[i] = tabs.TabPages[i].Text;
				return names;
			}));
			// About: program name, version, access level, and the three logos the Load handling lays out
			Assert.Equal(new[] { "Northwind DRHX PC Tool", "Version 1.0.0", "", "User access level" }, Tool.On(() => about.Lines.Take(4).ToArray()));
			var logos = Tool.Get<Panel>("panelAboutLogo");
			Assert.Equal(3, Tool.On(() => logos.Controls.OfType<PictureBox>().Count(p => p.Image != null)));
		}
	}
}
