/*
 * Sets an OK dialog result before calling the overridable Success hook, then closes the form,
 * ignoring the value Success returns.
 */
using System.Windows.Forms;
using Torriro.Common.UI;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.Business;
using Torriro.Common.Project.DesignEngine;

namespace Torriro.Designer.UI
{
	public class PushToCutForm : frmWizBaseForm
	{
		public void Continue()
		{
			this.InvokeIfRequired(() =>
			{
				DialogResult = DialogResult.OK;
				Success();
				Close();
			});
		}

		public virtual bool Success()
		{
			return true;
		}
	}
}
