// LoginUser: the signed-in user and the settings kept under the user's ID; LoginValidation: the
// check of a name and password. The users are the entries of the Types.Employee catalogue (the
// Administrator, whose ID DesignerSettings.AutoLoginUserID and the records' InsertByID fall back
// to); the code keeps no password for them, so only an empty password matches.
namespace Torriro.Common.Business
{
	using System;
	using Torriro.Common.Core;

	public class LoginUser
	{
		private Guid id;
		private UserSettings settings = new UserSettings();

		/// <summary>
		/// Signs the user with this ID in and loads the user's settings.
		/// </summary>
		public LoginUser(Guid id)
		{
			this.id = id;
			settings.Load(id);
		}

		public Guid ID
		{
			get { return id; }
		}

		public UserSettings Settings
		{
			get { return settings; }
		}

		public void SaveSettings()
		{
			settings.Save(id);
		}

		/// <summary>
		/// The ID of the user with this name and password, Guid.Empty for none.
		/// </summary>
		public static Guid VerifyLogin(string userName, string password)
		{
			foreach (MasterType employee in Types.Employee.GetLeafSubtypes())
			{
				if (employee.Name == userName && string.IsNullOrEmpty(password))
					return employee.Guid;
			}
			return Guid.Empty;
		}
	}

	public class LoginValidation
	{
		/// <summary>
		/// The user signed in, or null with the reason in message.
		/// </summary>
		public static LoginUser ValidateUser(string userName, string password, MasterType permissionNeeded, out string message)
		{
			Guid userID = LoginUser.VerifyLogin(userName, password);
			if (userID == Guid.Empty)
			{
				message = Localization.GetLocaleString(15515);
				return null;
			}
			message = string.Empty;
			return new LoginUser(userID);
		}
	}
}
