/*
 * Holds one connection's channel factories, TCP binding and service address for the configuration
 * services.
 */
using System.Net;
using Welsario.Configuration.Base;
using System.ServiceModel;

namespace Welsario.Configuration
{
    internal class ConfigurationChannels
    {
        internal ChannelFactory<IConfigurationService> factory;
        internal ChannelFactory<IConfigurationBrowserService> browserFactory;
        internal NetTcpBinding netTcpBinding;
        internal IPAddress serviceAddress;
    }
}
