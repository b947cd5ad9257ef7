/*
 * Provides a wizard dialog that any thread can end. Continue moves itself onto the UI thread, then
 * sets an OK result, runs the overridable Success hook and closes the form.
 */
using System;
using System.Windows.Forms;
using Torriro.Common.BusinessUI;
using Torriro.Common.Core;
using Torriro.Common.Controls;
using Torriro.Common.Utilities;
using Torriro.Common.UI;
using Torriro.CutEngine.UI.Business;
using Torriro.Common.Business.SYSTEM;
using System;
using Torriro.Common.Business;
using Torriro.Common.Project.DesignEngine;

namespace Torriro.Designer.CutPreview
{
	public class PushToCutForm : frmWizBaseForm
	{
        public void Continue()
        {
            if (InvokeRequired)
            {
                ContinueCallback d = new ContinueCallback(Continue);
                try {
                    // If the form has already been disposed, the marshalled call is dropped
                    // silently instead of throwing.
                    Invoke(d, null);
                } catch(ObjectDisposedException) {}
            }
            else
            {
                this.DialogResult = DialogResult.OK;
                this.Success();
                this.Close();
            }
        }

        private delegate void ContinueCallback();

        internal virtual bool Success()
        {
            return true;
        }
	}
}
