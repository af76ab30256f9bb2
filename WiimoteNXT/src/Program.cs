/*
 * Starts the program by running one FormBorrowedCode window on a single-threaded-apartment message
 * loop until it closes.
 */
using System;
using System.Windows.Forms;


namespace WiimoteNXT
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new FormBorrowedCode());
        }
    }
}
