/*
 * Sends one protobuf request as an HTTP POST to a service method and parses the binary reply with
 * the caller's parser, turning a non-200 status or an unparsable body into an exception that
 * carries the response text.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Google.Protobuf;
using log4net;

namespace Proto
{
	class ProtobufRequest
	{
		// HTTP访问地址
		public string ServiceEndPoint { get; set; }
		public string ApiToken { get; set; } = "";

		// http的Client, 可共用
		static readonly HttpClient HttpClient = new HttpClient();

		public async Task<RT> DoRequest<RT>(string serviceName, string methodName,
			MessageParser<RT> responseMessageParser, IMessage requestMessage) where RT : class, IMessage<RT>
		{
			var dataStream = new MemoryStream();
			var outputStream = new CodedOutputStream(dataStream);
			requestMessage.WriteTo(outputStream);
			outputStream.Flush();
			// Rewinds so StreamContent sends the serialized bytes from the start; without it the
			// body would be empty.
			dataStream.Position = 0L;

			var content = new StreamContent(dataStream);
			content.Headers.Add("Content-Type", "application/octet-stream");
			content.Headers.Add("x-protobuf-binary", "1");
			if (!String.IsNullOrEmpty(ApiToken))
			{
				content.Headers.Add("x-api-token", ApiToken);
			}

			// An endpoint E, service S and method M give E/service/S/M; a trailing slash on the
			// endpoint is kept, giving a double slash.
			var url = $"{ServiceEndPoint}/service/{serviceName}/{methodName}";
			var response = await HttpClient.PostAsync(url, content);
			if (response.StatusCode == HttpStatusCode.OK)
			{
				try
				{
					var responseStream = new CodedInputStream(await response.Content.ReadAsStreamAsync());
					return responseMessageParser.ParseFrom(responseStream);
				}
				catch
				{
					var returnReason = await response.Content.ReadAsStringAsync();
					throw new Exception("解析失败:" + returnReason);
				}
			}
			else
			{
				var returnReason = await response.Content.ReadAsStringAsync();
				throw new Exception("返回错误:" + returnReason);
			}
		}
	}
}
