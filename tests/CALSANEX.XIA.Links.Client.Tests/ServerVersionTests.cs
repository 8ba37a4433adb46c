using CALSANEX.XIA.Links.Client.Support;
using Xunit;

namespace CALSANEX.XIA.Links.Client.Tests
{
	public class ServerVersionTests
	{
		[Fact]
		public void AClientOlderThanTheServersMinimumVersionIsRefused()
		{
			using (StandInServer server = new StandInServer("9999.0.0.0"))
			{
				ServerConnectionException refusal = Assert.Throws<ServerConnectionException>(() => server.Connect());

				Assert.Contains("9999", refusal.Message);
				Assert.False(ServerConnection.IsClientAccessConnected);
			}
		}
	}
}
