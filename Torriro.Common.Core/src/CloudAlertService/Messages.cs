namespace Torriro.Common.Core.CloudAlertService
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Threading;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [WebServiceBinding(Name="BasicHttpBinding_ICloudAlerts", Namespace="http://tempuri.org/")]
    [GeneratedCode("System.Web.Services", "4.8.4084.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class CloudAlerts : SoapHttpClientProtocol
    {
        private SendOrPostCallback GetAlertOperationCompleted;
        private SendOrPostCallback confirmAlertOperationCompleted;
        private bool useDefaultCredentialsSetExplicitly;

        public CloudAlerts()
        {
            this.Url = Torriro.Common.Core.Properties.Settings.Default.Torriro_Common_Core_CloudAlertService_CloudAlerts;
            if (this.IsLocalFileSystemWebService(this.Url))
            {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else
            {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        public event GetAlertCompletedEventHandler GetAlertCompleted;

        public event confirmAlertCompletedEventHandler confirmAlertCompleted;

        [SoapDocumentMethod("http://tempuri.org/ICloudAlerts/GetAlert", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public AlertData GetAlert([XmlElement(IsNullable=true)] string customerID)
        {
            object[] infos = this.Invoke("GetAlert", new object[] { customerID });
            return (AlertData) infos[0];
        }

        public void GetAlertAsync(string customerID)
        {
            this.GetAlertAsync(customerID, (object) null);
        }

        public void GetAlertAsync(string customerID, object userState)
        {
            if (this.GetAlertOperationCompleted == null)
            {
                this.GetAlertOperationCompleted = new SendOrPostCallback(this.OnGetAlertOperationCompleted);
            }
            this.InvokeAsync("GetAlert", new object[] { customerID }, this.GetAlertOperationCompleted, userState);
        }

        private void OnGetAlertOperationCompleted(object arg)
        {
            if (this.GetAlertCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs) arg;
                this.GetAlertCompleted(this, new GetAlertCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://tempuri.org/ICloudAlerts/confirmAlert", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void confirmAlert([XmlElement(IsNullable=true)] string customerID, [XmlElement(IsNullable=true)] string alertID, out bool confirmAlertResult, [XmlIgnore] out bool confirmAlertResultSpecified)
        {
            object[] infos = this.Invoke("confirmAlert", new object[] { customerID, alertID });
            confirmAlertResult = (bool) infos[0];
            confirmAlertResultSpecified = (bool) infos[1];
        }

        public void confirmAlertAsync(string customerID, string alertID)
        {
            this.confirmAlertAsync(customerID, alertID, (object) null);
        }

        public void confirmAlertAsync(string customerID, string alertID, object userState)
        {
            if (this.confirmAlertOperationCompleted == null)
            {
                this.confirmAlertOperationCompleted = new SendOrPostCallback(this.OnconfirmAlertOperationCompleted);
            }
            this.InvokeAsync("confirmAlert", new object[] { customerID, alertID }, this.confirmAlertOperationCompleted, userState);
        }

        private void OnconfirmAlertOperationCompleted(object arg)
        {
            if (this.confirmAlertCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs) arg;
                this.confirmAlertCompleted(this, new confirmAlertCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public new void CancelAsync(object userState)
        {
            base.CancelAsync(userState);
        }

        private bool IsLocalFileSystemWebService(string url)
        {
            if ((url == null) || (url == string.Empty))
            {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            return ((wsUri.Port >= 0x400) && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0));
        }

        public new string Url
        {
            get
            {
                return base.Url;
            }
            set
            {
                if ((this.IsLocalFileSystemWebService(base.Url) && !this.useDefaultCredentialsSetExplicitly) && !this.IsLocalFileSystemWebService(value))
                {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }

        public new bool UseDefaultCredentials
        {
            get
            {
                return base.UseDefaultCredentials;
            }
            set
            {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
    }

    [GeneratedCode("System.Xml", "4.8.4084.0"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="http://schemas.datacontract.org/2004/07/WizCloud.CloudAlerts")]
    public class AlertData
    {
        private string alertField;
        private string alertIDField;
        private string pDFLinkField;
        private string emailField;

        [XmlElement(IsNullable=true)]
        public string Alert
        {
            get
            {
                return this.alertField;
            }
            set
            {
                this.alertField = value;
            }
        }

        public string AlertID
        {
            get
            {
                return this.alertIDField;
            }
            set
            {
                this.alertIDField = value;
            }
        }

        [XmlElement(IsNullable=true)]
        public string PDFLink
        {
            get
            {
                return this.pDFLinkField;
            }
            set
            {
                this.pDFLinkField = value;
            }
        }

        [XmlElement(IsNullable=true)]
        public string email
        {
            get
            {
                return this.emailField;
            }
            set
            {
                this.emailField = value;
            }
        }
    }
    
    [GeneratedCode("System.Web.Services", "4.8.4084.0"), DebuggerStepThrough, DesignerCategory("code")]
    public class GetAlertCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetAlertCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public AlertData Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (AlertData) this.results[0];
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.8.4084.0"), DebuggerStepThrough, DesignerCategory("code")]
    public class confirmAlertCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal confirmAlertCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool confirmAlertResult
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (bool) this.results[0];
            }
        }

        public bool confirmAlertResultSpecified
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (bool) this.results[1];
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.8.4084.0")]
    public delegate void GetAlertCompletedEventHandler(object sender, GetAlertCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "4.8.4084.0")]
    public delegate void confirmAlertCompletedEventHandler(object sender, confirmAlertCompletedEventArgs e);
}
