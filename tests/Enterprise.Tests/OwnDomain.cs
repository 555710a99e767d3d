using System;
using System.IO;
using System.Reflection;
using System.Xml.Linq;

namespace Enterprise.Tests
{
    /// <summary>
    /// An application domain of its own, on the tests' folder and config file (or a copy of it that the
    /// caller changes). Every test that builds a WCF client from a config endpoint makes and calls it in
    /// one: Mono's WCF finds the contract named in config by loading every type of every assembly of the
    /// domain, which fails in the test domain once other tests have loaded the WPF libraries or the WPF
    /// stand-ins. The domain loads Enterprise.Tests.dll as well, so no test type may derive from a type of
    /// a WPF library. The domain loads its own copies of the assemblies (shadow copies): Mono shares an
    /// assembly between the domains that load it, and a domain that loads Enterprise.Tests.dll would also
    /// list every assembly the test domain has loaded through it, the WPF libraries among them. A program
    /// whose state is kept per domain (the notification hub and its clients) gets one each too.
    /// </summary>
    public sealed class OwnDomain : IDisposable
    {
        private const string BodyKey = "OwnDomain.Body";
        private const string ResultKey = "OwnDomain.Result";
        private readonly AppDomain _domain;
        private readonly string _configFile;

        public OwnDomain(string name, Action<XDocument> changeConfig = null)
        {
            var configFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            if (changeConfig != null)
            {
                var config = XDocument.Load(configFile);
                changeConfig(config);
                configFile = _configFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".config");
                config.Save(configFile);
            }
            _domain = AppDomain.CreateDomain(name, null, new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = configFile,
                ShadowCopyFiles = "true",
                CachePath = Path.Combine(Path.GetTempPath(), "Enterprise.Tests"),
                ApplicationName = "OwnDomain"
            });
        }

        /// <summary>A <typeparamref name="T"/> made inside the domain, called from outside through its proxy.</summary>
        public T Create<T>() where T : MarshalByRefObject
        {
            return (T)_domain.CreateInstanceAndUnwrap(typeof(T).Assembly.FullName, typeof(T).FullName);
        }

        public void Dispose()
        {
            AppDomain.Unload(_domain);
            if (_configFile != null)
            {
                File.Delete(_configFile);
            }
        }

        /// <summary>
        /// Runs <paramref name="body"/>, assertions included, in a domain of its own, then unloads it. The body
        /// is sent over as a delegate, so it captures nothing; what it fails with comes back as an exception
        /// that carries its text (Mono cannot bring a FaultException, nor xunit's exceptions, across domains).
        /// </summary>
        public static void Run(Action body, Action<XDocument> changeConfig = null)
        {
            RunInDomain<object>(body, changeConfig);
        }

        /// <summary>As <see cref="Run(Action, Action{XDocument})"/>, handing back the body's result.</summary>
        public static TResult Run<TResult>(Func<TResult> body, Action<XDocument> changeConfig = null)
        {
            return RunInDomain<TResult>(body, changeConfig);
        }

        private static TResult RunInDomain<TResult>(Delegate body, Action<XDocument> changeConfig)
        {
            using (var domain = new OwnDomain(body.Method.DeclaringType.DeclaringType?.Name ?? "OwnDomain", changeConfig))
            {
                domain._domain.SetData(BodyKey, body);
                domain._domain.DoCallBack(RunBody);
                return (TResult)domain._domain.GetData(ResultKey);
            }
        }

        private static void RunBody()
        {
            var domain = AppDomain.CurrentDomain;
            try
            {
                domain.SetData(ResultKey, ((Delegate)domain.GetData(BodyKey)).DynamicInvoke());
            }
            catch (TargetInvocationException e)
            {
                throw new Exception(e.InnerException.ToString());
            }
        }
    }
}
