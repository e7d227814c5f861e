using System;
using System.Linq;
using System.Windows.Forms;

namespace DiffSchema
{
    static class Program
    {
        /// <summary>
        /// Kept in a static field so the named mutex stays referenced for the whole run of the
        /// form.
        /// </summary>
        public static System.Threading.Mutex mutex;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                // Sets up an object that we can use to prevent the 
                // user from opening up more than one instance of DiffSchema.
                bool firstInstance;

                // The name "DiffSchema" is shared by every copy; firstInstance is false when
                // another process already holds a mutex with this name.
                mutex = new
                System.Threading.Mutex(false, "DiffSchema", out firstInstance);

                // If we've already created an instance of DiffSchema
                // then inform the user that we do not need to create 
                // another one right now and exit.
                if (! firstInstance)
                {
                    MessageBox.Show("DiffSchema is already running. Please " 
                                    + "close it before opening up another " 
                                    + "instance.", "Note:");
                    // No message loop is running yet, so Exit does nothing here; Main returns
                    // after the message box and the process ends.
                    Application.Exit();
                }
                else
                {
                    Main main = new Main();

                    // Command line argument "S" means that we want the window
                    // to be minimized.
                    if ((args.Length > 0) && (args[0] == "S"))
                    {
                        main.WindowState = FormWindowState.Minimized;
                    }
                    Application.Run(main);
                } 
            }
            catch (Exception ex)
            {
                // Reflects any exceptions that are caught in 
                // creating and running a version of DiffSchema.
                MessageBox.Show(ex.Message, "Program Error:");

                // Each nested inner exception is shown in its own box, outermost first.
                while (ex.InnerException != null)
                {
                    MessageBox.Show(ex.InnerException.Message, "Error:");
                    ex = ex.InnerException;
                }
            }
        }
    }
}
