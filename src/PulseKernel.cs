/*
 * Every five seconds, starting at once, requests each address handed over at Start and prints it
 * with the numeric HTTP status or the exception message.
 */
using System;
using System.Net;
using System.Threading;

namespace Pulse.Kernel
{
    public class PulseKernel
    {
        private Timer _timer;

        public void Start()
        {
            // Timer callbacks run on thread-pool threads, so a round slower than five seconds can
            // overlap the next.
            _timer = new Timer(Pulse, Backend.Addresses, 0, 5000);
        }

        public void Stop()
        {
            _timer.Dispose();
        }

        private static void Pulse(object state)
        {
            foreach (string address in (string[])state)
            {
                try
                {
                    using (var response = WebRequest.Create(address).GetResponse())
                    {
                        Console.WriteLine(address + " " + (int)((HttpWebResponse)response).StatusCode);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(address + " " + ex.Message);
                }
            }
        }
    }
}
