/*
 * Checks GetMessageType for a known word with enough arguments, for INFO with too few, and for an
 * unknown word, which gives success false and a value outside the enum.
 */
using RidR.Protocol;
using Xunit;

namespace RidRVisualiser.Tests
{
	public class ProtocolTests
	{
		[Fact]
		public void GetMessageTypeChecksTheWordAndItsArguments()
		{
			string[] args;
			bool success;
			Assert.Equal(ServerMessageType.ROBOT, ClientProtocolHelper.GetMessageType("ROBOT 23 4 5 1", out args, out success));
			Assert.True(success);
			Assert.Equal(new[] { "23", "4", "5", "1" }, args);

			// INFO needs five arguments, so four still give the type but set success to false.
			Assert.Equal(ServerMessageType.INFO, ClientProtocolHelper.GetMessageType("INFO 1 2 3 4", out args, out success));
			Assert.False(success);

			ServerMessageType unknown = ClientProtocolHelper.GetMessageType("HELLO 1 2", out args, out success);
			Assert.False(success);
			Assert.False(System.Enum.IsDefined(typeof(ServerMessageType), unknown));
		}
	}
}
