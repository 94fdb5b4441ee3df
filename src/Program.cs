/*
 * Starts the Windows Forms app: applies visual styles, sends unhandled UI-thread exceptions to one
 * shared handler, then runs the main form until it closes.
 */
using System;
using System.Windows.Forms;
using uTubeGrabber.WorkingClasses;



namespace uTubeGrabber
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Subscribed before Run so that exceptions thrown in form event handlers reach this
            // handler.
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(WorkingClasses.General.Application_ThreadException);


            Application.Run(new frmCentre());
        }
        


    }
}
