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
			Assert.Equal(new[] { "Setup", "Operate", "Configure", "Log", "Info", "About" }, Tool.On(() =>
			{
				var names = new string[tabs.TabPages.Count];
				for (int i = 0; i < names.Length; i++)
					names[i] = tabs.TabPages[i].Text;
				return names;
			}));
			Assert.Contains("User access level", Tool.On(() => about.Text));
		}
	}
}
