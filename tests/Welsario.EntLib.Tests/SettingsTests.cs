/*
 * Tests the configuration pieces behind the settings layer. A settings class is stored through
 * SettingsProviderProxy, and a user-scope path is built from a name rule registered in a Unity
 * container. The connection host and port come from the shipped settings, and the scope attribute
 * is looked up on a type. DateTime values make a round trip through a string adapter over an
 * in-memory store. The tests share no state: each builds its own objects.
 */
using System;
using System.Configuration;
using NUnit.Framework;
using Unity;
using Welsario.Configuration.SettingsProviders;

namespace Welsario.EntLib.Tests
{
    [TestFixture]
    public class SettingsTests
    {
        /// <summary>
        /// The attribute routes loading and saving of every property of this class through
        /// SettingsProviderProxy instead of the default local file provider.
        /// </summary>
        [SettingsProvider(typeof(SettingsProviderProxy))]
        public class ProxySettings : ApplicationSettingsBase
        {
            /// <summary>
            /// User scope lets Save write the value; "none" is what a store returns before anything
            /// has been saved.
            /// </summary>
            [UserScopedSetting, DefaultSettingValue("none")]
            public string Value
            {
                get { return (string)this["Value"]; }
                set { this["Value"] = value; }
            }
        }

        [Test]
        public void ProxySavesAndReadsBackUserSettings()
        {
            // A fresh GUID each run stops the assertion from passing on a value left behind by an
            // earlier run.
            string value = Guid.NewGuid().ToString();
            var settings = new ProxySettings();
            settings.Value = value;
            settings.Save();

            // A new instance reloads from the provider, so the assertion checks what Save stored,
            // not the first instance's in-memory value.
            Assert.AreEqual(value, new ProxySettings().Value);
        }

        [Test]
        public void UserScopePathUsesTheRegisteredNameRule()
        {
            var container = new UnityContainer();
            // The rule is registered under the settings name "S" with ApplicationUser scope; its
            // GetName supplies the user part of the path.
            container.RegisterInstance<IUserScopeRemap>("S", new UserScopeRemapFuncHolder { ScopeMapType = UserScopeRemap.ApplicationUser, GetName = () => "bob" });

            // With a matching scope the path is "users" followed by the name the rule returns.
            CollectionAssert.AreEqual(new[] { "users", "bob" }, new UserScopeRemapAttribute(UserScopeRemap.ApplicationUser).GetSettingsPath("S", container));
            // A rule registered for the settings name with another scope is a configuration error.
            Assert.Throws<InvalidOperationException>(() => new UserScopeRemapAttribute(UserScopeRemap.Host).GetSettingsPath("S", container));
            // Without any rule, ApplicationUser has no name to use.
            Assert.Throws<InvalidOperationException>(() => new UserScopeRemapAttribute(UserScopeRemap.ApplicationUser).GetSettingsPath("S", new UnityContainer()));
        }

        [Test]
        public void ConfigurationServerIsLookedForOnThisMachine()
        {
            // The shipped settings file names this machine, so Connect asks it instead of
            // broadcasting over the network.
            Assert.AreEqual("127.0.0.1", Welsario.Configuration.ConnectSettings.Host);
            Assert.AreEqual(55051, Welsario.Configuration.ConnectSettings.TCPPort);
        }

        /// <summary>
        /// HostOptions exists only to carry the attribute that GetAttribute must find.
        /// </summary>
        [AppOptionsScopeMap(AppOptionsScopeMap.Host)]
        class HostOptions
        {
        }

        [Test]
        public void AppOptionsScopeAttributeIsFoundOnItsType()
        {
            Assert.AreEqual(AppOptionsScopeMap.Host, AppOptionsScopeMapAttribute.GetAttribute(typeof(HostOptions)).Scope);
            // A type without the attribute yields null rather than an exception.
            Assert.IsNull(AppOptionsScopeMapAttribute.GetAttribute(typeof(SettingsTests)));
        }

        /// <summary>
        /// In-memory store keyed by the full path; GetValue returns null for a path never written.
        /// </summary>
        class MemoryValues : Welsario.Configuration.Base.IReadWriteValue
        {
            readonly System.Collections.Generic.Dictionary<string, string> values = new System.Collections.Generic.Dictionary<string, string>();
            public string GetValue(string path) { string v; return values.TryGetValue(path, out v) ? v : null; }
            public void SetValue(string path, string value) { values[path] = value; }
        }

        [Test]
        public void ConfigurationDateTimeReadsBackWithItsMillisecondsAndKind()
        {
            // The adapter turns typed values into the strings MemoryValues holds, so reading back
            // checks the string format in both directions.
            var adapter = new Welsario.Configuration.Base.RootStringConfigurationAdapter(new MemoryValues(), "Root");
            // The 250 ms and the Utc kind are what a second-precision or local-time string would
            // lose; the asserts check that both survive.
            var written = new DateTime(2024, 3, 5, 10, 30, 15, 250, DateTimeKind.Utc);
            adapter.Write("When", written);
            // The array is written under one key and must read back element by element in the same
            // order.
            adapter.Write("Times", new[] { written, written.AddDays(1) });

            var read = adapter.ReadDateTime("When");
            Assert.AreEqual(written, read);
            Assert.AreEqual(DateTimeKind.Utc, read.Kind);
            CollectionAssert.AreEqual(new[] { written, written.AddDays(1) }, adapter.ReadDateTimeArray("Times"));
        }
    }
}
