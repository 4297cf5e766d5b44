/*
 * Waits an optional number of seconds given as the first command-line argument, then launches a
 * player executable found in the parent of the working directory. Main handles the delay and then
 * calls restartGarteRexPlayer, which checks that the file exists before starting it.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Threading;

namespace SmarterUtility
{
    class Program
    {
        static void Main(string[] args) 
        {
            Console.WriteLine("SmarterUtility v1.0");
            Console.WriteLine("Copyright GarteRex 2011");
            Console.WriteLine("");
            try
            {
                // GetCommandLineArgs puts the program path at index 0, so argv[1] is the first
                // user argument. A missing or non-numeric value throws, and the catch skips the
                // delay.
                String[] argv = System.Environment.GetCommandLineArgs();
                Console.WriteLine("Launching GarteRex Player in " + Convert.ToInt32(argv[1]) + " seconds");
                if (Convert.ToInt32(argv[1]) > 0)
                {
                    // Zero or negative values skip the wait. Seconds become milliseconds here, so
                    // 5 gives 5000.
                    Thread.Sleep(Convert.ToInt32(argv[1]) * 1000);
                }
            }
            catch (Exception)
            {
                // no arguments, ignore
                Console.WriteLine("");
            }
            
            restartGarteRexPlayer();
        }

        static void restartGarteRexPlayer()
        {
            Console.WriteLine("Launching GarteRex Application");
            String executable_path;
            // For a working directory of C:\App\bin, this gives C:\App.
            executable_path = System.IO.Directory.GetParent(System.Environment.CurrentDirectory).FullName;
            Console.WriteLine("Looking for software in " + executable_path);
            if (!File.Exists(executable_path + "\\GarteRexPlayer.exe"))
            {
                Console.WriteLine("Cannot find GarteRexPlayer.exe... exit");
                // Keeps the message on screen for five seconds before the program ends.
                Thread.Sleep(5000);
                return;
            }

            // Configure the process using the StartInfo properties.
            ProcessStartInfo processStartInfo = new ProcessStartInfo();
            processStartInfo.FileName = executable_path + "\\GarteRexPlayer.exe";
            processStartInfo.CreateNoWindow = true;
            processStartInfo.WorkingDirectory = executable_path;
            processStartInfo.UseShellExecute = false;
            processStartInfo.Verb = "runas";
            
            // Start the process with the info we specified.
            // Call WaitForExit and then the using statement will close.
            using (Process exeProcess = Process.Start(processStartInfo))
            {
                // Blocks until the launched process exits, so this program runs for as long as the
                // player does.
                exeProcess.WaitForExit();
            }
            
        }

    }
}
