/*
 * Starts a Windows Forms program by building the application object, initialising it and running a
 * message loop on either its info form or its start form. ServiceWrapper holds an executable path,
 * a process name and arguments, and can launch that executable.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace BraroNix
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            BraroNixAppClass mApp = new BraroNixAppClass();

            // A message loop starts only when InitApp returns true; otherwise Main returns and the
            // program exits without showing a form.
            if (mApp.InitApp())
            {
                // This visibility flag, read through the global app object, picks which form the
                // loop runs on; Application.Run returns once that form closes.
                if (Globals.theApp.formInfo.Visible == true)
                {
                    Application.Run(mApp.formInfo);
                }
                else
                {
                    Application.Run(mApp.formStart);
                }
            }
        }
    }

    public class ServiceWrapper
    {
        private string _ProcessName;
        private string _ExecuteablePathAndName;
        private string _ProcessArguments;

        public string ProcessName
        {
            get
            {
                return _ProcessName;
            }
            set
            {
                _ProcessName = value;
            }
        }

        public string ExecuteablePathAndName
        {
            get
            {
                return _ExecuteablePathAndName;
            }
            set
            {
                _ExecuteablePathAndName = value;
            }
        }
        public bool StartProcess()
        {
            // When no file exists at the stored path, nothing is launched and false is returned;
            // ProcessName plays no part in launching.
            if (File.Exists(_ExecuteablePathAndName))
            {
                // The Process object returned here is discarded, so the started process is not
                // tracked afterwards.
                Process.Start(_ExecuteablePathAndName, _ProcessArguments);
                return true;
            }
            else
            {
                return false; //The exe was not found
            }
        }
        public string ProcessArguments
        {
            get
            {
                return _ProcessArguments;
            }
            set
            {
                _ProcessArguments = value;
            }
        }

        public ServiceWrapper(string pProcessName, string pExecuteablePathAndName, string pProcessArguments)
        {
            _ProcessName = pProcessName;
            _ExecuteablePathAndName = pExecuteablePathAndName;
            _ProcessArguments = pProcessArguments;
        }
    }
}
