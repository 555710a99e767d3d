/*
 * Builds the entry point for service calls: each overload resolves an IHttpClient from the service
 * locator, sets its base address and wraps it in a WebApiConfiguration that hands out per-route
 * actions.
 */
using Axis.Enterprise.DIContainer;
using Axis.WebAPIClient.Interfaces;
using AxisWrapper.Interface;
using System;
using System.Configuration;

namespace Axis.WebAPIClient
{
    public class ApiClient
    {
        public static IWebApiConfiguration Configure()
        {
            IHttpClient httpClient = DorveTroLocator.GetInstance<IHttpClient>();
            // new Uri throws if the AxisWebAppUrl setting is absent, because it receives null.
            httpClient.BaseAddress = new Uri(ConfigurationManager.AppSettings["AxisWebAppUrl"]);
            return new WebApiConfiguration(httpClient);
        }

        public static IWebApiConfiguration Configure(string url)
        {
            IHttpClient httpClient = DorveTroLocator.GetInstance<IHttpClient>();
            httpClient.BaseAddress = new Uri(url);
            return new WebApiConfiguration(httpClient);
        }
    }
}
