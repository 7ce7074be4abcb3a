/*
 * Starts the program on one of three forms, chosen by the first command-line argument, and passes
 * the second argument to that form as its GRV or IBT number. Any other first argument writes a
 * usage line to standard error and returns exit code 2.
 */
using System;
using System.Windows.Forms;

namespace PribeNia
{
    /// <summary>
    /// The start: opens the screen named by the first argument.
    ///   PribeNia.exe SyncStockToMaster GRVNumber
    ///   PribeNia.exe IBTToPO IBTNumber
    ///   PribeNia.exe GetAliasOrders
    /// </summary>
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            string screen = args.Length > 0 ? args[0] : "";
            // A missing second argument gives an empty number, and nothing here checks it, so
            // running "PribeNia.exe IBTToPO" alone sets IBTNumber to "".
            string number = args.Length > 1 ? args[1] : "";
            if (screen != "SyncStockToMaster" && screen != "IBTToPO" && screen != "GetAliasOrders")
            {
                Console.Error.WriteLine("usage: PribeNia.exe SyncStockToMaster <GRVNumber> | IBTToPO <IBTNumber> | GetAliasOrders");
                return 2;
            }
            // These calls must come after the argument check and before any form is created;
            // SetCompatibleTextRenderingDefault throws once a window exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            switch (screen)
            {
                case "SyncStockToMaster":
                    frmSyncStockToMaster sync = new frmSyncStockToMaster();
                    sync.GRVNumber = number;
                    // Application.Run blocks until the form closes, so 0 is returned after closing
                    // whatever the form did.
                    Application.Run(sync);
                    return 0;
                case "IBTToPO":
                    frmIBTToPO ibt = new frmIBTToPO();
                    ibt.IBTNumber = number;
                    Application.Run(ibt);
                    return 0;
                // Only "GetAliasOrders" reaches this branch, because the check above rejects every
                // other value; this form takes no number.
                default:
                    Application.Run(new frmGetAliasOrders());
                    return 0;
            }
        }
    }
}
