/*
 * Exercises the protobuf client code against local peers: a TestServer HTTP server for
 * ProtobufRequest, a raw TcpListener for ProtobufConnector, and the generated descriptors with no
 * peer at all. The HTTP tests capture the path, the token header and the body inside the server
 * handler and compare them with what was sent. The TCP tests speak frames made of a 4-byte total
 * length, a 4-byte name length, the UTF-8 message name and the message bytes; Frame builds them
 * and ReadExactly reads them back. Connect has to run before any send or receive check, because it
 * waits for both the accepted socket and the ConnectSuccess event.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Google.Protobuf;
using Proto;
using Xunit;

namespace renlenex.Tests
{
    public class ProtobufRequestTests
    {
        [Fact]
        public async Task PostsTheMessageToTheServiceMethodAndParsesTheReply()
        {
            string path = null, token = null;
            AuthMultiLoginTCReq received = null;
            // The handler runs on a thread-pool thread, and it sets the captured variables before
            // Reply, so they are filled by the time DoRequest returns.
            using (var server = new TestServer(c =>
            {
                path = c.Request.Url.AbsolutePath;
                token = c.Request.Headers["x-api-token"];
                received = AuthMultiLoginTCReq.Parser.ParseFrom(TestServer.ReadBody(c.Request));
                TestServer.Reply(c, 200, new AuthLoginResp { Code = ErrorCode.EcBadPassword, Token = "new" }.ToByteArray());
            }))
            {
                var request = new ProtobufRequest { ServiceEndPoint = server.Url + "/lms_api", ApiToken = "tok" };
                var message = new AuthMultiLoginTCReq { DeviceID = "7" };
                message.Uids.Add(3);
                message.Uids.Add(5);

                var reply = await request.DoRequest("AuthService", "multiplayerLoginTC", AuthLoginResp.Parser, message);

                // The asserted path is the endpoint's path followed by "/service/", the service
                // name and the method name.
                Assert.Equal("/lms_api/service/AuthService/multiplayerLoginTC", path);
                Assert.Equal("tok", token);
                Assert.Equal(message, received);
                Assert.Equal(ErrorCode.EcBadPassword, reply.Code);
                Assert.Equal("new", reply.Token);
            }
        }

        [Fact]
        public async Task DeviceLogoutWithADefaultIdPostsAnEmptyBody()
        {
            string path = null, token = null;
            byte[] body = null;
            using (var server = new TestServer(c =>
            {
                path = c.Request.Url.AbsolutePath;
                token = c.Request.Headers["x-api-token"];
                body = TestServer.ReadBody(c.Request);
                TestServer.Reply(c, 200, new Resp { Code = ErrorCode.EcHasNotLoginRole }.ToByteArray());
            }))
            {
                var request = new ProtobufRequest { ServiceEndPoint = server.Url + "/lms_api", ApiToken = "tok" };

                // Id 0 is the default value of the field, and the test expects such a message to
                // go out as zero body bytes.
                var reply = await request.DoRequest("AuthService", "deviceLogout", Resp.Parser, new IDReq { Id = 0 });

                Assert.Equal("/lms_api/service/AuthService/deviceLogout", path);
                Assert.Equal("tok", token);
                Assert.Empty(body);
                Assert.Equal(ErrorCode.EcHasNotLoginRole, reply.Code);
            }
        }

        [Fact]
        public async Task NonOkReplyThrowsWithItsText()
        {
            using (var server = new TestServer(c => TestServer.Reply(c, 403, "token expired")))
            {
                var request = new ProtobufRequest { ServiceEndPoint = server.Url };
                // ThrowsAsync requires exactly Exception, not a subclass, and the reply text has
                // to appear in its message.
                var error = await Assert.ThrowsAsync<Exception>(() =>
                    request.DoRequest("AuthService", "deviceLogout", Resp.Parser, new IDReq { Id = 1 }));
                Assert.Contains("token expired", error.Message);
            }
        }
    }

    public class ProtobufConnectorTests : IDisposable
    {
        /// <summary>
        /// Port 0 lets the operating system pick a free port; xUnit builds a fresh instance for
        /// each test, so each test gets its own listener, and Dispose stops it.
        /// </summary>
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);

        public ProtobufConnectorTests()
        {
            listener.Start();
        }

        public void Dispose()
        {
            listener.Stop();
        }

        private static byte[] Frame(string name, IMessage message)
        {
            var body = message.ToByteArray();
            var nameBytes = Encoding.UTF8.GetBytes(name);
            var frame = new MemoryStream();
            // The length counts both 4-byte integers plus the name and the body, so the name
            // "Resp" with a 6-byte body gives 8 + 4 + 6 = 18.
            frame.Write(BitConverter.GetBytes(8 + nameBytes.Length + body.Length), 0, 4);
            frame.Write(BitConverter.GetBytes(nameBytes.Length), 0, 4);
            frame.Write(nameBytes, 0, nameBytes.Length);
            frame.Write(body, 0, body.Length);
            return frame.ToArray();
        }

        /// <summary>
        /// Read may return fewer bytes than asked for, so this loops until count bytes have
        /// arrived, and a zero return (peer closed) fails the test.
        /// </summary>
        private static byte[] ReadExactly(Stream stream, int count)
        {
            var buffer = new byte[count];
            for (int read = 0; read < count;)
            {
                var n = stream.Read(buffer, read, count - read);
                Assert.True(n > 0, "connection closed early");
                read += n;
            }
            return buffer;
        }

        private async Task<(ProtobufConnector, TcpClient)> Connect()
        {
            var connector = new ProtobufConnector();
            var connected = new TaskCompletionSource<bool>();
            // TrySetResult lets only the first of the two events decide the outcome, so a later
            // event cannot throw.
            connector.ConnectSuccess += (s, e) => connected.TrySetResult(true);
            connector.ConnectFail += (s, e) => connected.TrySetResult(false);
            // The listener was bound to port 0, so its actual port is read back from
            // LocalEndpoint.
            Assert.True(connector.ConnectAsync("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port));
            var peer = await listener.AcceptTcpClientAsync();
            // Both the accept and the ConnectSuccess event are awaited, so the connector is known
            // to be connected before the test sends anything.
            Assert.True(await connected.Task);
            return (connector, peer);
        }

        [Fact]
        public async Task SendMessageWritesLengthNameAndBody()
        {
            var (connector, peer) = await Connect();
            var message = new TrainFinishReq { CourseCode = "C-1", DeviceID = "dev" };
            message.ScoreRecords.Add(new CourseScoreRecord { ScoreItemCode = "s", Count = 2 });
            connector.SendMessage(message);

            var stream = peer.GetStream();
            // The frame layout is [total length][name length][name][body], with both lengths
            // written in BitConverter's byte order.
            var length = BitConverter.ToInt32(ReadExactly(stream, 4), 0);
            var nameLength = BitConverter.ToInt32(ReadExactly(stream, 4), 0);
            var name = Encoding.UTF8.GetString(ReadExactly(stream, nameLength));
            // The total length includes both 4-byte prefixes, so the body is what remains after
            // subtracting 8 and the name length.
            var body = ReadExactly(stream, length - 8 - nameLength);

            Assert.Equal("TrainFinishReq", name);
            Assert.Equal(message, TrainFinishReq.Parser.ParseFrom(body));
            connector.Disconnect();
            peer.Close();
        }

        [Fact]
        public async Task ReceivedFramesAreRaisedOnlyForKnownNames()
        {
            var (connector, peer) = await Connect();
            connector.AddProtoFileDescriptor(CommonReflection.Descriptor);
            connector.AddProtoFileDescriptor(TcReflection.Descriptor);
            var received = new List<IMessage>();
            var last = new TaskCompletionSource<bool>();
            connector.MessageReceived += (s, m) =>
            {
                lock (received) received.Add(m);
                // The test waits for the last frame only; the frames arrive in order, so by then
                // the earlier ones have also been raised.
                if (m is TrainFinishResp) last.TrySetResult(true);
            };

            var frames = new MemoryStream();
            foreach (var frame in new[] {
                Frame("Resp", new Resp { Code = ErrorCode.EcHasNoData, Message = "none" }),
                Frame("NoSuchMessage", new Resp { Message = "lost" }),
                Frame("TrainFinishResp", new TrainFinishResp { Rc = ErrorCode.Ok }) })
            {
                frames.Write(frame, 0, frame.Length);
            }
            var bytes = frames.ToArray();
            // Split the frames across two writes so one frame arrives in pieces.
            await peer.GetStream().WriteAsync(bytes, 0, 10);
            // The pause makes it likely that the connector reads the partial frame on its own
            // before the rest arrives.
            await Task.Delay(100);
            await peer.GetStream().WriteAsync(bytes, 10, bytes.Length - 10);

            // The 5-second timeout turns a lost message into a failure instead of a hung test.
            Assert.True(await Task.WhenAny(last.Task, Task.Delay(5000)) == last.Task, "no message received");
            lock (received)
            {
                // Two, not three: "NoSuchMessage" matches no type in the two added descriptors, so
                // it is not raised, and the frame after it must still be decoded.
                Assert.Equal(2, received.Count);
                Assert.Equal(new Resp { Code = ErrorCode.EcHasNoData, Message = "none" }, received[0]);
                Assert.IsType<TrainFinishResp>(received[1]);
            }
            connector.Disconnect();
            peer.Close();
        }

        [Fact]
        public async Task SendMessageFromSeveralThreadsSendsEveryFrameWhole()
        {
            var (connector, peer) = await Connect();
            // Four senders at 500 frames each make the 2000 frames the reader loop below expects.
            var senders = new Task[4];
            for (int t = 0; t < senders.Length; t++)
            {
                senders[t] = Task.Run(() =>
                {
                    for (int i = 0; i < 500; i++) connector.SendMessage(new Resp { Message = "m" });
                });
            }

            var stream = peer.GetStream();
            // A missing frame then makes Read throw after 5 seconds instead of blocking forever.
            stream.ReadTimeout = 5000;
            for (int i = 0; i < 2000; i++)
            {
                // The length prefix counts itself, so length - 4 bytes remain: the name length,
                // the name and the body.
                var frame = ReadExactly(stream, BitConverter.ToInt32(ReadExactly(stream, 4), 0) - 4);
                Assert.Equal("Resp", Encoding.UTF8.GetString(frame, 4, BitConverter.ToInt32(frame, 0)));
                // The body starts at offset 8 only because "Resp" is 4 bytes long (4 bytes of name
                // length plus 4 of name); any interleaving of two senders' writes would break
                // these checks.
                Assert.Equal(new Resp { Message = "m" }, Resp.Parser.ParseFrom(frame, 8, frame.Length - 8));
            }
            await Task.WhenAll(senders);
            connector.Disconnect();
            peer.Close();
        }

        [Fact]
        public async Task ConnectRetriesAfterAFailureAndReportsThePeerClosing()
        {
            var connector = new ProtobufConnector();
            var failed = new TaskCompletionSource<bool>();
            var connected = new TaskCompletionSource<bool>();
            var closed = new TaskCompletionSource<bool>();
            connector.ConnectFail += (s, e) => failed.TrySetResult(true);
            connector.ConnectSuccess += (s, e) => connected.TrySetResult(true);
            connector.Closed += (s, e) => closed.TrySetResult(true);

            // FreePort returns a port that was just released, so no one is listening there and
            // this attempt is expected to fail.
            Assert.True(connector.ConnectAsync("127.0.0.1", TestServer.FreePort()));
            Assert.True(await Task.WhenAny(failed.Task, Task.Delay(5000)) == failed.Task, "no failure reported");
            // The same connector then connects to the real listener, checking that a failed
            // attempt does not block a later one.
            Assert.True(connector.ConnectAsync("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port));
            var peer = await listener.AcceptTcpClientAsync();
            Assert.True(await Task.WhenAny(connected.Task, Task.Delay(5000)) == connected.Task, "no connection reported");

            // Closing the accepted socket from the peer side must raise Closed and leave
            // IsConnected false.
            peer.Close();
            Assert.True(await Task.WhenAny(closed.Task, Task.Delay(5000)) == closed.Task, "no close reported");
            Assert.False(connector.IsConnected);
        }
    }

    public class ProtoDescriptorTests
    {
        [Fact]
        public void DescriptorsLoadAndReportsPrintAsJson()
        {
            // These counts pin the number of message types defined in each generated descriptor.
            Assert.Equal(48, CommonReflection.Descriptor.MessageTypes.Count);
            Assert.Equal(12, TcReflection.Descriptor.MessageTypes.Count);
            // Same checks instance identity: the sections field in the Tc descriptor has to
            // resolve to the very CourseSection descriptor, not a copy.
            Assert.Same(CourseSection.Descriptor, TcReflection.Descriptor.FindTypeByName<Google.Protobuf.Reflection.MessageDescriptor>("TrainLoadCourseTemplateResp").FindFieldByName("sections").MessageType);

            var report = new TrainReportInfo
            {
                ScoreTrend = new TrainScoreTrendInfo(),
                ErrorDetail = new TrainErrorDetailInfo { Score = 80 },
            };
            report.ScoreTrend.Items.Add(new TrainScoreTrendInfo.Types.ScoreTrendItem { Index = 1, Score = 90 });
            report.DimensionTrend.Add(new TrainDimensionTrendInfo { DimType = DimensionType.DtCommunication });
            report.ErrorDetail.Items.Add(new TrainErrorDetailInfo.Types.ErrorDetailItem { ErrorRule = "r", ErrorCount = 2 });
            var resp = new TrainFinishResp { Rc = ErrorCode.EcHasNoData, ReportInfo = report };

            // The round trip through bytes must give an equal message, including the nested and
            // repeated report fields.
            Assert.Equal(resp, TrainFinishResp.Parser.ParseFrom(resp.ToByteArray()));
            var json = ProtobufUtil.SerializeMessage2Json(resp);
            // The expected JSON writes enums by their proto names as strings, uses lowerCamelCase
            // field names, and puts a space after colons and inside braces and brackets.
            Assert.Contains("\"rc\": \"EC_HAS_NO_DATA\"", json);
            Assert.Contains("\"scoreTrend\": { \"items\": [ { \"index\": 1, \"score\": 90 } ] }", json);
            Assert.Contains("\"errorCount\": 2", json);
            Assert.Contains("\"dimType\": \"DT_COMMUNICATION\"", json);
        }
    }
}
