// Stand-in for the distributor's order web service: starts OrderService as a SOAP endpoint on this machine.
using System;
using System.Linq;
using AldaRio.Service.Service;
using StandIns.Soap;

namespace ZenlaNexWebService
{
    public static class Program
    {
        /// <summary>
        /// Serves <paramref name="service"/> at <paramref name="address"/> (the client's ZenlaNexEndpointForQATesting
        /// setting) until the returned handle is disposed.
        /// </summary>
        public static IDisposable Start(string address, OrderService service)
        {
            return new SoapEndpoint(address, typeof(ZenlaNexWebServiceServicePortType), service).Start();
        }

        /// <summary>
        /// ZenlaNexWebService.exe ADDRESS CUSTOMERID:PASSWORD...; stops at the end of standard input.
        /// </summary>
        public static void Main(string[] args)
        {
            var accounts = args.Skip(1).Select(a => a.Split(new[] { ':' }, 2)).ToDictionary(a => a[0], a => a[1]);
            using (Start(args[0], new OrderService(accounts)))
            {
                Console.WriteLine("Order service stand-in on " + args[0] + "; end input to stop.");
                Console.In.ReadToEnd();
            }
        }
    }
}
