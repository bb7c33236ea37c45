/*
 * Hosts one shared PulseKernel beside Backend from the console: the kernel is stopped when Backend
 * raises Refreshing and started again on Refreshed. The program runs until a line is read, then
 * stops the kernel before Backend.
 */
using System;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Pulse;
using Pulse.Kernel;

namespace PulseConsole
{
    class Program
    {
        private static readonly PulseKernel _kernel = new PulseKernel();
        
        static void Main(string[] args)
        {
            Backend.Start();
            Backend.Refreshing += Backend_Refreshing;
            Backend.Refreshed += Backend_Refreshed;
            _kernel.Start();
            // Set process-wide for ServicePointManager-based connections.
            ServicePointManager.ServerCertificateValidationCallback = ValidateRemoteCertificate;
            Console.WriteLine("Started...");
            Console.ReadLine();
            // Shutdown reverses startup order.
            _kernel.Stop();
            Backend.Stop();
        }

        static void Backend_Refreshed(object sender, EventArgs e)
        {
            _kernel.Start();
        }

        static void Backend_Refreshing(object sender, EventArgs e)
        {
            _kernel.Stop();
        }

        static bool ValidateRemoteCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors policyErrors)
        {
            // Any SSL policy error rejects the certificate.
            return policyErrors == SslPolicyErrors.None;
        }
    }
}
