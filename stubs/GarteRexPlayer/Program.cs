// Stand-in for the GarteRex Player, which is not part of this project: it says that it started
// and where, waits a second, says that it closes and exits 0.
using System;
using System.Threading;

namespace GarteRexPlayer
{
    class Program
    {
        static void Main()
        {
            Console.WriteLine("GarteRexPlayer stand-in started in " + Environment.CurrentDirectory);
            Thread.Sleep(1000);
            Console.WriteLine("GarteRexPlayer stand-in closes");
        }
    }
}
