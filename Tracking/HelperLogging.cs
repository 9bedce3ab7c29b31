/*
 * Opens and writes the shared LoggerTracking debug log. Creating an instance opens the log file,
 * and the static helpers write entries tagged with the calling member's name.
 */
using System.Runtime.CompilerServices;
using System.Diagnostics;
using Util;
using System;
using System.IO;
using Setup;

namespace Tracking
{
    public class HelperLogging
    {
        public HelperLogging()
        {
            OpenLogger();
        }

      
        /// <summary>
        /// StackFrame(1) skips this method, so the name is the caller's with its first four
        /// characters cut off: get_Foo gives Foo. A caller name shorter than four characters makes
        /// Substring throw.
        /// </summary>
        public static string GetPropertyName()
        {
            StackFrame frame = new StackFrame(1);
            var method = frame.GetMethod();
            var methodName = method.Name.Substring(4);

            return methodName;
        }


        /// <summary>
        /// The compiler fills memberName from the call site, and it becomes the entry's tag.
        /// </summary>
        public static void TraceMessage(string message,
            [CallerMemberName] string memberName = "",
            [CallerFilePath] string sourceFilePath = "",
            [CallerLineNumber] int sourceLineNumber = 0)
        {
            LoggerTracking.Write(memberName, message);
        }

        /// <summary>
        /// Any exception is caught, so errors while opening the log do not escape the constructor.
        /// </summary>
        void OpenLogger()
        {
            try
            {
                string fileDbg = string.Empty;

                fileDbg = Path.Combine(Helper.DocumentsFolder, "debugTracking.log");

                // The IsOpen check lets several instances share one open log.
                if (!LoggerTracking.IsOpen)
                {
                    LoggerTracking.Open(fileDbg, false);
                }
            }
            catch (Exception)
            {               
            }
        }

    }

}
