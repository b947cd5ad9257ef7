// Tests of the record editing, asset saving and login screens of Torriro.Common.BusinessUI.
using System;
using System.Windows.Forms;
using Torriro.Common.Business;
using Torriro.Common.BusinessUI;
using Torriro.Common.Core;
using Xunit;

namespace Torriro.Tests
{
	[Collection("Part011LocalDatabase")]
	public class Part012LoginTests : Part011LocalDatabase
	{
		[Fact]
		public void TheLoginPanelRefusesAWrongPasswordAndSignsInTheStoredUser()
		{
			CommonGlobals.CurrentUser = null;
			var panel = new ucLoginPanel();
			Label message = (Label)panel.Controls.Find("lblMessage", true)[0];

			Assert.False(panel.LoginUser(Types.Employee.Administrator.name, "secret"));
			Assert.Null(CommonGlobals.CurrentUser);
			Assert.Equal(Localization.GetLocaleString(15515), message.Text);
			Assert.False(panel.LoginUser("Guest", string.Empty));

			Assert.True(panel.LoginUser(Types.Employee.Administrator.name, string.Empty));
			Assert.Equal(Types.Employee.Administrator.guid, CommonGlobals.CurrentUserID);
			CommonGlobals.CurrentUser = null;
		}
	}
}
