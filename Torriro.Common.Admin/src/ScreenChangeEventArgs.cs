/*
 * Event data for a screen switch. It carries the sub-tab item given to the constructor, and
 * NewScreen stays null until a handler sets it.
 */
namespace Torriro.Common.Admin
{
	using System;

	public class ScreenChangeEventArgs : EventArgs
	{
		#region Fields
		private WizAdminSubTabItem screen;
		private BaseAdmin newScreen;
		#endregion

		#region Properties
		public WizAdminSubTabItem Screen
		{
			get { return screen; }
			set { screen = value; }
		}

		public BaseAdmin NewScreen
		{
			get { return newScreen; }
			set { newScreen = value; }
		}

		#endregion

		#region Constructors
		public ScreenChangeEventArgs(WizAdminSubTabItem screen)
		{
			this.screen = screen;
		}
		#endregion
	}
}
