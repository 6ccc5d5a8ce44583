/*
 * Formats a protobuf message as JSON with the library's default formatter settings.
 */
using Google.Protobuf;

namespace Proto
{
	class ProtobufUtil
	{
		public static string SerializeMessage2Json(IMessage message)
		{
			var formatter = new JsonFormatter(JsonFormatter.Settings.Default);
			return formatter.Format(message);
		}
	}
}
