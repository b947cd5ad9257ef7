/*
 * Shows a modal error dialog with three sections (what happened, details, what to do) and grows
 * the form to fit their text. Every static ReportException overload ends in the three-string one.
 * That overload builds a new form, sets the three properties, calls LayoutControls and then
 * ShowDialog. The object overloads first write the error's type and text to the shared static
 * logger. LayoutControls has to run after the texts are set, because it measures them; a section
 * that grows pushes every later section and the form downward.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Torriro.Common.UI
{
	public partial class frmException : frmWizBaseForm
	{
		/// <summary>
		/// LoadCaptions runs after InitializeComponent so the localized strings replace the
		/// designer's "OK" and "Error" texts.
		/// </summary>
		public frmException()
		{
			InitializeComponent();

			LoadCaptions();
		}

		#region Private Methods

		private static readonly Logger logger = new Logger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		private void LoadCaptions()
		{
			btnOK.Text = Core.Localization.GetLocaleString(Core.Localization.iOK); // Ok
			Text = Core.Localization.GetLocaleString(1040); // "Error";
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// The three text properties write only to the Info labels. The scrolling text boxes
		/// receive a copy only inside LayoutControls, so text set after layout does not resize the
		/// form or reach a visible box.
		/// </summary>
		public string WhatHappened
		{
			get { return lblWhatHappenedInfo.Text; }
			set { lblWhatHappenedInfo.Text = value; }
		}

		public string ErrorDetails
		{
			get { return lblDetailsInfo.Text; }
			set { lblDetailsInfo.Text = value; }
		}

		public string WhatShouldIDo
		{
			get { return lblWhatShouldIDoInfo.Text; }
			set { lblWhatShouldIDoInfo.Text = value; }
		}

		/// <summary>
		/// Title is the form caption, so setting it replaces the localized caption chosen in
		/// LoadCaptions.
		/// </summary>
		public string Title
		{
			get { return Text; }
			set
			{
				Text = value;
			}
		}

		#endregion

		#region Private Methods

		private void btnOK_Click(object sender, EventArgs e)
		{
			Close();
		}

		#endregion

		#region Exception Helpers
		/// <summary>
		/// These static initializers, like the logger's, run once when the type is first used, so
		/// the localized messages are read at that point.
		/// </summary>
		public static string MessageCallSupport = Core.Localization.GetLocaleString(18271);
		public static string MessageShuttingDown = Core.Localization.GetLocaleString(18272);

		public static void ReportException(Exception ex)
		{
			// ex.ToString() supplies the type, message and stack trace as the details, while
			// ex.Message alone is the short summary.
			ReportException(ex.Message, ex.ToString(), MessageCallSupport);
		}

		public static void ReportException(Exception ex, string whatToDo)
		{
			ReportException(ex.Message, ex.ToString(), whatToDo);
		}

		/// <summary>
		/// Used to report an exception to the user and log it.
		/// </summary>
		/// <param name="whatHappened">Gives a brief description for what happened</param>
		/// <param name="details">The details of the exception that occurred</param>
		/// <param name="whatToDo">Gives suggestions for what the user can do to resolve the situation</param>
		public static void ReportException(string whatHappened, string details, string whatToDo)
		{
			frmException frm = new frmException();

			frm.WhatHappened = whatHappened;
			frm.ErrorDetails = details;
			frm.WhatShouldIDo = whatToDo;
			frm.LayoutControls();
			// ShowDialog blocks the caller until btnOK closes the form.
			frm.ShowDialog();
		}

		private void LayoutControls()
		{
			lblDetailsInfo.Visible = true;
			lblWhatHappenedInfo.Visible = true;
			lblWhatShouldIDo.Visible = true;

			txtDetails.Visible = false;
			txtWhatHappened.Visible = false;
			txtWhatShouldIDo.Visible = false;

			// The text is measured with word wrapping inside the label's current width; only the
			// measured height is used.
			var size = TextRenderer.MeasureText(lblWhatHappenedInfo.Text, lblWhatHappenedInfo.Font, lblWhatHappenedInfo.Size, TextFormatFlags.WordBreak);
			var extraHeigth = size.Height - lblWhatHappenedInfo.Height;
			if (extraHeigth > 0)
			{
				// Growth is capped at 120. For example, a 30-high label whose text measures 200
				// would need 170 extra; it is cut to 120. The label is hidden, and the read-only
				// text box shows the text at height 150 with a vertical scrollbar.
				if (extraHeigth > 120)
				{
					extraHeigth = 120;
					lblWhatHappenedInfo.Visible = false;
					txtWhatHappened.Visible = true;
					txtWhatHappened.Text = lblWhatHappenedInfo.Text;
					txtWhatHappened.Size = new Size(txtWhatHappened.Width, txtWhatHappened.Height + extraHeigth);
					// Select(0, 0) leaves no text selected and puts the caret at the start.
					txtWhatHappened.Select(0, 0);
				}

				// The label grows by the capped amount even when hidden, so its height stays equal
				// to the text box's.
				lblWhatHappenedInfo.Size = new Size(lblWhatHappenedInfo.Width, lblWhatHappenedInfo.Height + extraHeigth);

				lblDetails.Location = new Point(lblDetails.Location.X, lblDetails.Location.Y + extraHeigth);
				lblDetailsInfo.Location = new Point(lblDetailsInfo.Location.X, lblDetailsInfo.Location.Y + extraHeigth);
				txtDetails.Location = new Point(txtDetails.Location.X, txtDetails.Location.Y + extraHeigth);

				lblWhatShouldIDo.Location = new Point(lblWhatShouldIDo.Location.X, lblWhatShouldIDo.Location.Y + extraHeigth);
				lblWhatShouldIDoInfo.Location = new Point(lblWhatShouldIDoInfo.Location.X, lblWhatShouldIDoInfo.Location.Y + extraHeigth);
				txtWhatShouldIDo.Location = new Point(txtWhatShouldIDo.Location.X, txtWhatShouldIDo.Location.Y + extraHeigth);

				// The form grows by the same amount as the section, so the OK button stays below
				// the content.
				Size = new Size(Size.Width, Size.Height + extraHeigth);
			}

			size = TextRenderer.MeasureText(lblDetailsInfo.Text, lblDetailsInfo.Font, lblDetailsInfo.Size, TextFormatFlags.WordBreak);
			extraHeigth = size.Height - lblDetailsInfo.Height;
			if (extraHeigth > 0)
			{
				if (extraHeigth > 120)
				{
					extraHeigth = 120;
					lblDetailsInfo.Visible = false;
					txtDetails.Visible = true;
					txtDetails.Text = lblDetailsInfo.Text;
					txtDetails.Size = new Size(txtDetails.Width, txtDetails.Height + extraHeigth);
					txtDetails.Select(0, 0);
				}

				lblDetailsInfo.Size = new Size(lblDetailsInfo.Width, lblDetailsInfo.Height + extraHeigth);

				lblWhatShouldIDo.Location = new Point(lblWhatShouldIDo.Location.X, lblWhatShouldIDo.Location.Y + extraHeigth);
				lblWhatShouldIDoInfo.Location = new Point(lblWhatShouldIDoInfo.Location.X, lblWhatShouldIDoInfo.Location.Y + extraHeigth);
				txtWhatShouldIDo.Location = new Point(txtWhatShouldIDo.Location.X, txtWhatShouldIDo.Location.Y + extraHeigth);

				Size = new Size(Size.Width, Size.Height + extraHeigth);
			}

			// This is the last section, so only the section itself and the form grow.
			size = TextRenderer.MeasureText(lblWhatShouldIDoInfo.Text, lblWhatShouldIDoInfo.Font, lblWhatShouldIDoInfo.Size, TextFormatFlags.WordBreak);
			extraHeigth = size.Height - lblWhatShouldIDoInfo.Height;
			if (extraHeigth > 0)
			{
				if (extraHeigth > 120)
				{
					extraHeigth = 120;
					lblWhatShouldIDoInfo.Visible = false;
					txtWhatShouldIDo.Visible = true;
					txtWhatShouldIDo.Text = lblWhatShouldIDoInfo.Text;
					txtWhatShouldIDo.Size = new Size(txtWhatShouldIDo.Width, txtWhatShouldIDo.Height + extraHeigth);
					txtWhatShouldIDo.Select(0, 0);
				}

				lblWhatShouldIDoInfo.Size = new Size(lblWhatShouldIDoInfo.Width, lblWhatShouldIDoInfo.Height + extraHeigth);
				Size = new Size(Size.Width, Size.Height + extraHeigth);
			}
		}

		public static void ReportException(object obj)
		{
			ReportException(obj, MessageCallSupport);
		}

		/// <summary>
		/// Objects that are not an Exception are reported with their type name as the summary and
		/// their ToString() as the details.
		/// </summary>
		public static void ReportException(object obj, string whatToDo)
		{
			Exception exception = obj as Exception;
			if (exception != null)
			{
				logger.Debug("Exception = " + exception.GetType());
				logger.Debug("Message = " + exception.Message);
				logger.Debug("FullText = " + exception.ToString());

				ReportException(exception, whatToDo);
			}
			else
			{
				string exceptionType = obj.GetType().ToString();
				string exceptionDetails = obj.ToString();

				logger.Debug("Exception = " + exceptionType);
				logger.Debug("FullText = " + exceptionDetails);

				ReportException(exceptionType, exceptionDetails, whatToDo);
			}
		}
		#endregion
	}
}
