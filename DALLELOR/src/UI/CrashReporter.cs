/*
 * Builds a plain-text crash report from an exception and all its inner exceptions, shows a small
 * fixed-size dialog, and posts the report over HTTP. The constructor lays out the controls,
 * replaces their texts with translated strings, then calls GenerateDialogReport. That method
 * stores the text in _textToSend and the hidden text box before calling SendBugReport, which reads
 * that field. The send is synchronous and makes at most one retry, so the dialog waits up to two
 * request timeouts.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using Setup;

using Properties = global::DALLELOR.Properties.Resources;

namespace DALLELOR.UI
{
    /// <summary>
    /// CrashReporter, dialog to be shown on uncaught exceptions. It gathers a report of the error
    /// and sends it as a bug report.
    /// </summary>
    public class CrashReporter : Form
    {
        /// <summary>
        /// For internal usage with the crash reporter, please don't use it in other places
        /// </summary>
        private string _textToSend;

        private IContainer components;
        private Button buttonSend;
        private RichTextBox txtExcMsg;
        private Label lMessage;

        public CrashReporter(Exception e)
        {
            //Fix the taskbar icon and window icon
            InitializeComponent();
            // The icon and texts are set after InitializeComponent, because the controls only
            // exist once it has run, and these values replace the ones it assigned.
            this.Icon = Properties.Resources.icon;
            //Fix Text
            buttonSend.Text = Translation.Strings.CrashReporter_InitializeComponent_Close;
            lMessage.Text = Translation.Strings.CrashReporter_InitializeComponent_;
            //Call generating report method
            GenerateDialogReport(e);
        }

        private void GenerateDialogReport(Exception e)
        {
            /// Run all generate operations this method orgonizes the gathering of the data from
            /// the reporter and pastes it to the report   
            ///////////////////////////////////////////////////////////////////////////////
            /// General data 
            StringBuilder sbGeneralData = new StringBuilder();

            // get current version of Polar
            sbGeneralData.AppendLine(string.Format("Ver: {0}", Helper.VersionString));

            // get current settings info

            sbGeneralData.AppendLine(string.Format("Registered: {0}", LocalSettings.Regged));

            sbGeneralData.AppendLine(string.Format("System Language: {0}", Application.CurrentCulture));

            // who are we - administrator or regular user?
            sbGeneralData.AppendLine(string.Format("Is Admin: {0}", Util.Permissions.IsUserAdministrator));

            //////////////////////////////////////////////////////////////////////////////////
            /// Exception data          
            Exception exception = e;

            // Numbers each nesting level: 0 is the exception passed in, 1 its InnerException, and
            // so on, so "Message #0" and "Message #1" stay distinct.
            int cnt = 0;
            while (exception != null)
            {
                sbGeneralData.AppendLine();
                sbGeneralData.AppendLine(string.Format("Type #{0} {1}", cnt, exception.GetType()));
                // Uses the runtime type, so public properties declared on derived exception
                // classes are listed as well as the base ones.
                PropertyInfo[] exceptionProperties = exception.GetType().GetProperties();

                /// Reflection! :D
                foreach (PropertyInfo propertyInfo in exceptionProperties)
                {
                    string propertyName = string.Format("{0} #{1}", propertyInfo.Name, cnt);
                    // Formatting a null value gives an empty string, which the whitespace check
                    // below then drops.
                    string propertyValue = string.Format("{0}", propertyInfo.GetValue(exception, null));
                    // StackTrace and Data are left out here: Data is listed entry by entry below,
                    // and one stack trace is appended after the loop.
                    if (propertyInfo.Name != "StackTrace" &&

                        propertyInfo.Name != "Data" &&

                        !string.IsNullOrWhiteSpace(propertyInfo.Name) &&

                        !string.IsNullOrWhiteSpace(propertyValue))
                    {
                        sbGeneralData.AppendLine(string.Format("{0}: {1}", propertyName, propertyValue));
                    }
                }

                if (exception.Data != null)
                {
                    foreach (DictionaryEntry p in exception.Data)
                    {
                        sbGeneralData.AppendLine(string.Format("Dictionary Entry #{0}: Key: {1} Value: {2}", cnt, p.Key, p.Value));
                    }
                }

                // The loop ends when there is no inner exception; a null e skips it entirely.
                exception = exception.InnerException;
                cnt++;
            }

            /// Trace Messages     
            sbGeneralData.AppendLine();
            sbGeneralData.AppendLine("StackTrace:");
            // Only the outermost exception's trace is written; if e is null, an empty line is
            // appended.
            sbGeneralData.AppendLine(e?.StackTrace);
            
            // Kept in the field because SendBugReport reads the report from there rather than
            // taking it as a parameter.
            _textToSend = sbGeneralData.ToString();
            txtExcMsg.Text = _textToSend;
            
            // LOG THE ERROR
            SendBugReport(LocalSettings.Regged, false);
        }

        private void buttonSend_Click(object sender, EventArgs e)
        {
            // Ends the whole application at once instead of returning to it.
            Process.GetCurrentProcess().Kill();
            Close();
        }

        /// <summary>
        /// Sends the raw bug report for Polar, any time that runtime error occures
        /// </summary>
        /// <param name="registered"><see cref="LocalSettings.Regged"/></param>
        /// <param name="isSecondAttempt">Bool flag to mark if this is a second attempt</param>
        private void SendBugReport(bool registered, bool isSecondAttempt)
        {
            System.Net.WebRequest req = System.Net.WebRequest.Create(LabelSetup.BugReportLink);
            // The report is URL-encoded so that any '&' or '=' in exception text cannot split or
            // add form fields.
            string postData = Helper.ReportString("", registered, "bugreport");

            postData += string.Format("&bugreport={0}", WebUtility.UrlEncode(_textToSend));

            var data = System.Text.Encoding.UTF8.GetBytes(postData);

            req.Method = "POST";
            req.Timeout = 10 * 1000; // 10 seconds
            req.ContentType = "application/x-www-form-urlencoded";
            // Uses the byte count of the UTF-8 data, not the string length, since a non-ASCII
            // character takes several bytes.
            req.ContentLength = data.Length;

            try
            {
                Stream stream = req.GetRequestStream();
                using (stream)
                {
                    stream.Write(data, 0, data.Length);
                }

                using (WebResponse response = req.GetResponse())
                {
                    using (stream = response.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(stream))
                        {
                            // The response body is read only to complete the exchange and is then
                            // discarded.
                            reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The retry runs before logging, so two failures give two log entries: the second
                // attempt's first, then the first's.
                if (!isSecondAttempt)
                { 
                    SendBugReport(registered, true);
                }
                Util.Logger.Write("CrashReporter.SendBugReport()", ex.Message);
            }            
        }
              
        private void ErrorDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonSend = new System.Windows.Forms.Button();
            this.txtExcMsg = new System.Windows.Forms.RichTextBox();
            this.lMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonSend
            // 
            this.buttonSend.Location = new System.Drawing.Point(264, 64);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new System.Drawing.Size(73, 23);
            this.buttonSend.TabIndex = 2;
            this.buttonSend.Text = Translation.Strings.CrashReporter_InitializeComponent_Close;
            this.buttonSend.UseVisualStyleBackColor = true;
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // txtExcMsg
            // 
            this.txtExcMsg.Location = new System.Drawing.Point(4, 66);
            this.txtExcMsg.Name = "txtExcMsg";
            this.txtExcMsg.ReadOnly = true;
            this.txtExcMsg.Size = new System.Drawing.Size(21, 10);
            this.txtExcMsg.TabIndex = 0;
            this.txtExcMsg.Text = "";
            this.txtExcMsg.Visible = false;
            // 
            // lMessage
            // 
            this.lMessage.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lMessage.Location = new System.Drawing.Point(9, 9);
            this.lMessage.Name = "lMessage";
            this.lMessage.Size = new System.Drawing.Size(328, 54);
            this.lMessage.TabIndex = 3;
            this.lMessage.Text = "We are sorry but something unexpected has occured.\nPlease restart the application.";
            // 
            // CrashReporter
            // 
            this.AcceptButton = this.buttonSend;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(341, 88);
            this.Controls.Add(this.lMessage);
            this.Controls.Add(this.txtExcMsg);
            this.Controls.Add(this.buttonSend);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CrashReporter";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ErrorDlg_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
