using System;
using CALSANEX.XIA.Links.Client.Model;
using Xunit;

namespace CALSANEX.XIA.Links.Client.Support.Tests
{
	public class ClientRegistryTests
	{
		[Fact]
		public void SaveSettings_ThenLoadSettings_ReturnsThemAsLocalSettings()
		{
			// Mono keeps HKEY_CURRENT_USER under $HOME/.mono/registry; tests/Directory.Build.targets points HOME at a new temp folder.
			Assert.EndsWith(".home", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
			ClientRegistrySettings settings = new ClientRegistrySettings
			{
				Url = "http://links.example/xialinks",
				AuthenticationMode = ClientAuthenticationMode.Prompt,
				Username = "alice",
				Domain = "CORP",
				MaxReceivedMessageSize = 20,
				ReceiveTimeout = 300,
				SendTimeout = 30,
				WindowWidth = 800,
				WindowHeight = 600,
			};

			ClientRegistry.SaveSettings(settings);
			ClientRegistrySettings loaded = ClientRegistry.LoadSettings();

			Assert.Equal(ClientConfigurationSource.Local, loaded.ConfigurationSource);
			Assert.True(loaded.IsConfigured);
			Assert.Equal("http://links.example/xialinks", loaded.Url);
			Assert.Equal(ClientAuthenticationMode.Prompt, loaded.AuthenticationMode);
			Assert.Equal("alice", loaded.Username);
			Assert.Equal("CORP", loaded.Domain);
			Assert.Equal(20, loaded.MaxReceivedMessageSize);
			Assert.Equal(300, loaded.ReceiveTimeout);
			Assert.Equal(30, loaded.SendTimeout);
			Assert.Equal(800, loaded.WindowWidth);
			Assert.Equal(600, loaded.WindowHeight);
		}
	}
}
