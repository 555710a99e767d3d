// Stand-in for the NICS E-Check SOAP service: starts ECheckService as a SOAP endpoint on this machine.
using System;
using StandIns.Soap;

namespace NicsEzcheckService
{
    public static class Program
    {
        /// <summary>
        /// Serves <paramref name="service"/> at <paramref name="address"/> (the address of the client's NicsEzcheck
        /// endpoint setting) until the returned handle is disposed.
        /// </summary>
        public static IDisposable Start(string address, ECheckService service)
        {
            return new SoapEndpoint(address, typeof(NicsEzcheck), service).Start();
        }

        /// <summary>
        /// NicsEzcheckService.exe ADDRESS; stops at the end of standard input.
        /// </summary>
        public static void Main(string[] args)
        {
            using (Start(args[0], new ECheckService()))
            {
                Console.WriteLine("E-Check stand-in on " + args[0] + "; end input to stop.");
                Console.In.ReadToEnd();
            }
        }
    }
}
