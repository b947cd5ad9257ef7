/*
 * Activates a license over a TCP conversation with a license server. ActivateLicenseKey connects,
 * sends an activation request and then blocks in Monitor.Wait. Replies arrive on socket callbacks:
 * Send writes a message and starts a Receive, and ReceiveCallback hands the reply to
 * ProcessMessage, which may Send again, so the exchange runs as a send-receive chain. The chain
 * ends when a Done message, a receive timeout or an error pulses the waiting thread. That thread
 * then copies the activated flag onto the license and disconnects. Every message is a four-digit
 * code, a space, a payload and CR LF, and the threads share the client, timer and flags under
 * lock(this).
 */
using System;
using System.IO;

using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Text;

namespace Torriro.Common.Core
{
    public class ActivationClient
    {
        private const string hostName = "activation.example";
        private const int portNumber = 777;
        /// <summary>
        /// One value is used for the connect wait, the send wait, the receive wait and the receive
        /// timer's due time.
        /// </summary>
        private const int timeout = 5000;  // 5 seconds timeout...

        /// <summary>
        /// Public delegate fields raised by UpdateStatus and UpdateError; they can run on socket or
        /// timer threads, not only on the caller's.
        /// </summary>
        public StringEventHandler StatusMessage;
        public StringEventHandler ErrorMessage;

        private Socket client;
        private LicenseIdentity identity;
        private System.Threading.Timer receiveTimer;
        private LicenseDetails license;
        private string customerID;
        private string appVersion;
        /// <summary>
        /// Set on a receive thread by ProcessMessage and read by ActivateLicenseKey once its wait
        /// returns.
        /// </summary>
        private bool activated;
        /// <summary>
        /// Once an audit has been requested, unknown server codes get an AuditUnknown reply instead
        /// of Error.
        /// </summary>
        private bool auditStart;

        /// <summary>
        /// Blocks the caller for up to the 5-second connect wait plus the 10-second monitor wait.
        /// It sets license.Activated only on success and reports failures through ErrorMessage and
        /// the log rather than by throwing.
        /// </summary>
        public void ActivateLicenseKey(LicenseDetails license, string customerID, string appVersion)
        {
            this.license = license;
            this.customerID = customerID;
            this.appVersion = appVersion;

            // Read the license identity from the DB
            identity = TWizLicense.ReadLicenseIndentity(true);

            // Without a stored identity nothing is sent and the license is left as it was.
            if (identity == null)
                return;

            try
            {
                client = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // Only the first resolved address is tried; a failed lookup throws into the catch
                // below.
                EndPoint endpoint = new IPEndPoint(Dns.GetHostAddresses(hostName)[0], portNumber);

                // A connect that does not finish within the timeout closes the socket and logs,
                // with no ErrorMessage raised.
                if (!client.BeginConnect(endpoint, null, null).AsyncWaitHandle.WaitOne(timeout, true))
                {
                    client.Close();

                    CoreGlobals.LogMessage("Could not connect to license server: activation.example");

                    return;
                }
                
                // Created disarmed; Receive arms it and ReceiveCallback disarms it, so it fires
                // only when a reply is late.
                receiveTimer = new Timer(receiveTimer_Callback, null, Timeout.Infinite, Timeout.Infinite);

                activated = false;

                // First thing when connecting is to send the activation code for this POS
                string activationCode = TWizLicense.GenerateIdentityCode(license);
                // This send runs on the calling thread and also starts the first Receive before
                // the lock below is taken.
                Send(ClientMessage.RequestActivation, customerID + "~" + activationCode + "~" + activationCode + "~4"); // The software provider for all installs is "4"

                // Wait needs the lock held and releases it while waiting, which lets
                // StopSendReceive and the Done handler take it and pulse.
                lock (this)
                {
                    // Wait here until we get a response from the server to the activation request.
                    // It has a maximum time to wait in milliseconds.
                    Monitor.Wait(this, 10000);

                    // Read after the wait whether it was pulsed or timed out, so an activation
                    // that completed before a late timeout still counts.
                    if (activated)
                        license.Activated = true;

                    Shutdown();
                }
            }
            catch (Exception exception)
            {
                CoreGlobals.LogException(exception);

                UpdateError(exception.ToString());
            }
        }

        /// <summary>
        /// The null check lets repeated calls do nothing; the field is cleared only after the
        /// disconnect.
        /// </summary>
        private void Shutdown()
        {
            if (client == null)
                return;

            client.Disconnect(false);
            client = null;
        }

        /// <summary>
        /// Copies the first four characters of the code's decimal text, so the code needs at least
        /// four digits. For a 3-byte payload the array is 10 bytes: code at 0–3, space at 4,
        /// payload at 5–7, CR at 8 and LF at 9.
        /// </summary>
        private void Send(ClientMessage code, byte[] data)
        {
            byte[] byteData = new byte[data.Length + 7];
            string dataCode = ((int)code).ToString();

            for (int i = 0; i < 4; i++)
                byteData[i] = (byte)dataCode[i];

            byteData[4] = 32;  // Space

            Array.Copy(data, 0, byteData, 5, data.Length);

            byteData[byteData.Length - 2] = 13; // Carriage return
            byteData[byteData.Length - 1] = 10; // Line feed

            Send(byteData);
        }

        /// <summary>
        /// Unlike the byte overload, this writes the code's full decimal text, and ASCII encoding
        /// turns any non-ASCII character in the text into '?'.
        /// </summary>
        private void Send(ClientMessage code, string text)
        {
            string data = ((int)code).ToString() + " " + text + "\r\n";
            byte[] byteData = Encoding.ASCII.GetBytes(data);

            Send(byteData);
        }

        /// <summary>
        /// Every successful send is followed by a receive, so the client always expects one reply
        /// per message. A send that does not finish in time ends the wait in ActivateLicenseKey
        /// instead.
        /// </summary>
        private void Send(byte[] byteData)
        {
            try
            {
                // Begin sending the data to the remote device.
                if (client.BeginSend(byteData, 0, byteData.Length, 0, null, client).AsyncWaitHandle.WaitOne(timeout, true))
                {
                    Receive();
                }
                else
                {
                    StopSendReceive();
                }
            }
            catch (Exception exception)
            {
                StopSendReceive();

                UpdateError(exception.ToString());
            }
        }

        /// <summary>
        /// Reads at most 256 bytes as one message, then arms the timer so that a reply that is too
        /// slow ends the conversation.
        /// </summary>
        private void Receive()
        {
            try
            {
                // Create the state object.
                StateObject state = new StateObject();
                state.WorkSocket = client;

                // This blocks until the read completes or the timeout passes; on timeout the
                // waiting caller is pulsed.
                if (!client.BeginReceive(state.Buffer, 0, 256, 0, new AsyncCallback(ReceiveCallback), state).AsyncWaitHandle.WaitOne(timeout))
                    StopSendReceive();

                receiveTimer.Change(timeout, Timeout.Infinite);
            }
            catch (Exception exception)
            {
                StopSendReceive();

                UpdateError(exception.ToString());
            }
        }

        private void ReceiveCallback(IAsyncResult ar)
        {
            try
            {
                // Retrieve the state object and the client socket 
                // from the asynchronous state object.
                StateObject state = (StateObject)ar.AsyncState;
                // This local shadows the field, so the callback uses the socket captured when the
                // read began.
                Socket client = state.WorkSocket;

                if (client == null)
                    return;
                
                // Read data from the remote device.
                int bytesRead = client.EndReceive(ar);
                receiveTimer.Change(Timeout.Infinite, Timeout.Infinite);

                // Any reply sent from here starts the next Receive, which continues the chain from
                // inside this callback.
                ProcessMessage(state.Buffer, bytesRead);
            }
            catch (Exception exception)
            {
                CoreGlobals.LogException(exception);

                StopSendReceive();

                UpdateError(exception.ToString());
            }
        }

        // This function is to stop waiting for a receive by doing 
        // a Monitor.Pulse. It is safe to call this from the Receive
        // callback.
        private void receiveTimer_Callback(object stateInfo)
        {
            StopSendReceive();
        }

        /// <summary>
        /// Disarms the timer so it does not fire again, then wakes ActivateLicenseKey; Pulse is
        /// only allowed while holding the lock.
        /// </summary>
        private void StopSendReceive()
        {
            lock (this)
            {
                if (receiveTimer != null)
                    receiveTimer.Change(Timeout.Infinite, Timeout.Infinite);

                Monitor.Pulse(this);
            }
        }

        /// <summary>
        /// The payload is taken from byte 5 up to the last two bytes, which are assumed to be CR
        /// LF. For length 12, bytes 5–9 are copied into a 5-byte array.
        /// </summary>
        private void ProcessMessage(byte[] message, int length)
        {
            // 4 bytes for code and a space plus at least two extra for success/failure flag.
            if (length < 7)
                return;

            try
            {
                ServerMessage code = (ServerMessage)Framework.ToInt(Encoding.ASCII.GetString(message, 0, 4));
                byte[] byteData = new byte[length - 7];

                // Copy the message segment into the smaller byte array
                Array.Copy(message, 5, byteData, 0, length - 7);

                switch (code)
                {
                    case ServerMessage.ActivationValid:
                        // A return of 0 is treated as a successful activation. The identity is
                        // then read again, and its PCID goes into the ActivationDone reply.
                        if (TWizLicense.ProcessActivationKey(Encoding.ASCII.GetString(byteData)) == 0)
                        {
                            // If the license was sucessfully activated then we need to report that to the license server.
                            identity = TWizLicense.ReadLicenseIndentity(true);
                            activated = true;

                            // A license with ContentNum above zero reports NONE instead of its
                            // LicenseID.
                            if (license.ContentNum > 0)
                                Send(ClientMessage.ActivationDone, identity.PCID + "~NONE");
                            else
                                Send(ClientMessage.ActivationDone, identity.PCID + "~" + license.LicenseID);
                        }
                        
                        // An audit is requested whether or not the key was accepted.
                        Send(ClientMessage.RequestAudit, "");
                        auditStart = true;
                        break;

                    case ServerMessage.ActivationInvalid:
                        Send(ClientMessage.RequestAudit, "");
                        auditStart = true;
                        break;

                    // The same request is rebuilt and resent, and this repeats for each Nack until
                    // ActivateLicenseKey's wait ends.
                    case ServerMessage.ActivationNack:  // The server failed to process the request
                        string activationCode = TWizLicense.GenerateIdentityCode(license);
                        Send(ClientMessage.RequestActivation, customerID + "~" + activationCode + "~" + activationCode + "~4");
                        break;

                    // AuditPathTrace and AuditVersion report the same localized status. Here the
                    // status is raised after the reply is sent; for AuditVersion it is raised
                    // before.
                    case ServerMessage.AuditPathTrace:
                        Send(ClientMessage.AuditPathTrace, string.Empty);
                        UpdateStatus(Localization.GetLocaleString(1371));
                        break;

                    case ServerMessage.AuditVersion:
                        UpdateStatus(Localization.GetLocaleString(1371));
                        Send(ClientMessage.AuditVersion, GetVersionInfo());
                        break;

                    // No reply is sent, so no further Receive starts; the pulse releases
                    // ActivateLicenseKey to record the result and disconnect.
                    case ServerMessage.Done:    // The server has completed one action
                        lock (this)
                        {
                            UpdateStatus(Localization.GetLocaleString(1372));
                            Monitor.Pulse(this);
                        }
                        break;

                    default:        // We don't understand the command - send back either an error or the response to unknown.
                        if (auditStart)
                            Send(ClientMessage.AuditUnknown, string.Empty);
                        else
                            Send(ClientMessage.Error, string.Empty);
                        break;
                }
            }
            catch (Exception exception)
            {
                CoreGlobals.LogException(exception);

                UpdateError(exception.ToString());
                StopSendReceive();
            }
        }

        private void UpdateStatus(string status)
        {
            if (StatusMessage != null)
                StatusMessage(this, new StringEventArgs(status));
        }

        private void UpdateError(string error)
        {
            if (ErrorMessage != null)
                ErrorMessage(this, new StringEventArgs(error));
        }

        /// <summary>
        /// With version "5.2" and PCID 17 the payload is "5.2,FS,,17". The identity is non-null
        /// here because ActivateLicenseKey returns before connecting when it is null.
        /// </summary>
        private byte[] GetVersionInfo()
        {
            string versionInfo = appVersion + ",FS,," + identity.PCID;

            return Encoding.ASCII.GetBytes(versionInfo);
        }
    }
}
