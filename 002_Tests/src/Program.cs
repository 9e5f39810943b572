/*
 * Times a four-second thread sleep with HiPerfTimer and prints the elapsed milliseconds.
 */
using PreciseMeasurements;
using System;

namespace Tests
{
    class Program
    {
        static void Main(string[] args) {
            var timer = new HiPerfTimer();
            // Start and Stop bracket the sleep, so only the sleep is measured.
            timer.Start();
            System.Threading.Thread.Sleep(4000);
            timer.Stop();
            Console.WriteLine(timer.ElapsedMilliseconds);
        }
    }
}
