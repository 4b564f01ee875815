/*
 * Hands out browser sessions over the shared configuration connection, connecting first if needed
 * while locked on the ConfigurationService type. Each session owns one channel from the
 * connection's browser factory. Reading Service pings it and, on any exception, replaces it with a
 * new channel from the same factory. Dispose closes the channel when it is a communication
 * channel.
 */
using System;
using System.Security.Permissions;
using Welsario.Configuration.Base;

namespace Welsario.Configuration
{
    public static class ConfigurationBrowserService
    {
        private class BrowserSessionStub : IConfigurationBrowserSession, IDisposable
        {
            private readonly System.ServiceModel.ChannelFactory<Welsario.Configuration.Base.IConfigurationBrowserService> factory;
            private IConfigurationBrowserService service;

            public BrowserSessionStub(System.ServiceModel.ChannelFactory<IConfigurationBrowserService> factory)
            {
                this.factory = factory;
                service = factory.CreateChannel();
            }

            public void Dispose()
            {
                if (service is System.ServiceModel.Channels.IChannel)
                {
                    ((System.ServiceModel.Channels.IChannel)service).Close();
                    service = null;
                }
            }

            public IConfigurationBrowserService Service
            {
                get
                {
                    // Any failure of Ping, whatever its cause, is treated as a dead channel.
                    try
                    {
                        service.Ping();
                    }
                    catch
                    {
                        service = factory.CreateChannel();
                    }
                    return service;
                }
            }
        }

        public static IConfigurationBrowserSession QuerySession()
        {
        	// The lock makes the Connected check and Connect run as one step, so concurrent
        	// callers cannot connect twice.
        	lock(typeof(ConfigurationService))
        	{
        		if (!ConfigurationService.Connected)
        			ConfigurationService.Connect();
	            return new BrowserSessionStub(ConfigurationService.initializedConnection.browserFactory);
            }
        }
    }
}
