/*
 * Runs the LoadForm window until it closes, then exits with code -1 if the form reports it is not
 * ready.
 */
using System;
using System.Windows.Forms;

namespace ByteScan
{
    class Program
    {
        [STAThread]
        static void Main(string[] args)
        {

            //Form 
            LoadForm form = new LoadForm();

            Application.Run(form);

            if(form.readyToGo() == false)
            {
                Environment.Exit(-1);
            }
         
        }


    }
}
