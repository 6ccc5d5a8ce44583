/*
 * Exchanges protobuf messages over TCP in length-prefixed frames that carry the message's full
 * type name, so the receiver can find a parser among the registered file descriptors. A successful
 * ConnectAsync starts a receive loop that appends bytes to a shared buffer, cuts complete frames
 * from its start and raises MessageReceived for each parsed message. SendMessage builds a frame
 * and queues it, and frames go out one at a time, each completion starting the next. A frame whose
 * name no registered descriptor defines is logged and dropped.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using log4net;

namespace Proto
{
	public class ProtobufConnector
	{
		private static ILog Logger = LogManager.GetLogger(typeof(ProtobufConnector));
		private List<FileDescriptor> fileDescriptors = new List<FileDescriptor>();
		private Socket socket;

		public event EventHandler<IMessage> MessageReceived;
		public event EventHandler Closed;
		public event EventHandler ConnectSuccess;
		public event EventHandler ConnectFail;

		public bool IsConnected { get; private set; }

		public void Disconnect()
		{
			if (socket != null)
			{
				var disconnectEventArgs = new SocketAsyncEventArgs();
				socket.DisconnectAsync(disconnectEventArgs);
				socket.Close();
				socket = null;
				IsConnected = false;
			}
		}

		public void AddProtoFileDescriptor(FileDescriptor fileDescriptor)
		{
			fileDescriptors.Add(fileDescriptor);
		}

		/// <summary>
		/// Returns true when the attempt has started, not when it has finished; the outcome arrives
		/// through ConnectSuccess or ConnectFail. A second call while a socket exists returns
		/// false, and an unparsable ip throws from IPAddress.Parse before any state changes.
		/// </summary>
		public bool ConnectAsync(string ip, int port)
		{
			if (socket != null)
			{
				return false;
			}
			IPAddress ipAddress = IPAddress.Parse(ip);
			IPEndPoint ipEndPoint = new IPEndPoint(ipAddress, port);
			socket = new Socket(ipAddress.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
			try
			{
				var saea = new SocketAsyncEventArgs();
				saea.RemoteEndPoint = ipEndPoint;
				saea.Completed += new EventHandler<SocketAsyncEventArgs>(ConnectSaea_Completed);
				// A synchronous finish returns false and does not raise Completed, so the handler
				// is called directly.
				if (!socket.ConnectAsync(saea))
				{
					ConnectSaea_Completed(socket, saea);
				}
				return true;
			}
			catch
			{
				socket = null;
				return false;
			}
		}

		private void ConnectSaea_Completed(object sender, SocketAsyncEventArgs e)
		{
			if (e.SocketError == SocketError.Success)
			{
				IsConnected = true;
				ConnectSuccess?.Invoke(this, EventArgs.Empty);

				// 开始接收数据
				StartReceiveData(null);
			}
			else
			{
				socket = null;
				ConnectFail?.Invoke(this, EventArgs.Empty);
			}
		}

		public void SendMessage(IMessage message)
		{
			var messageName = message.Descriptor.FullName;

			var stream = new MemoryStream();
			var messageSize = message.CalculateSize();
			// The prefix counts the whole frame including itself: 4 bytes for this length, 4 for
			// the name length, then the name and the payload. For name "a.B" and a 5-byte payload
			// it is 5 + 3 + 8 = 16.
			WriteInt(stream, messageSize + messageName.Length + 8);
			WriteString(stream, messageName);
			var codedStream = new CodedOutputStream(stream);
			message.WriteTo(codedStream);
			codedStream.Flush();

			// 塞到发送队列
			lock (sendQueue)
			{
				// The frame is complete before it is queued, so the array is not written again;
				// TryCompleteSend needs this lock because it reads and sets isSending.
				sendQueue.Enqueue(stream.ToArray());
				TryCompleteSend();
			}
		}

		private MessageDescriptor GetMessageDescriptor(string messageName)
		{
			foreach (var fileDescriptor in fileDescriptors)
			{
				var descriptor = fileDescriptor.FindTypeByName<MessageDescriptor>(messageName);
				if (descriptor != null)
				{
					return descriptor;
				}
			}
			return null;
		}

		private void WriteInt(Stream stream, int value)
		{
			var bytes = BitConverter.GetBytes(value);
			stream.Write(bytes, 0, bytes.Length);
		}

		private void WriteString(Stream stream, string value)
		{
			var bytes = Encoding.UTF8.GetBytes(value);
			WriteInt(stream, bytes.Length);
			stream.Write(bytes, 0, bytes.Length);
		}

		// 接收数据
		// 8KB的缓存空间
		byte[] receivedBuffer = new byte[8 * 1024];
		/// <summary>
		/// receivedBuffer holds unconsumed bytes at positions 0 to receivedCount-1, and a frame
		/// always starts at position 0.
		/// </summary>
		int receivedCount = 0;
		int currentPacketLength = 0;
		/// <summary>
		/// Null creates the receive args with their own 8 KB buffer; later calls pass the same args
		/// back, so that buffer is reused once its bytes are copied into receivedBuffer.
		/// </summary>
		private void StartReceiveData(SocketAsyncEventArgs receiveSaea)
		{
			// 第一次时，需要创建缓存数组
			if (receiveSaea == null)
			{
				receiveSaea = new SocketAsyncEventArgs();
				byte[] databuffer = new byte[8 * 1024];
				receiveSaea.SetBuffer(databuffer, 0, databuffer.Length);
				receiveSaea.Completed += new EventHandler<SocketAsyncEventArgs>(ReceiveSaea_Completed);
			}

			// 然后开始接收数据
			if (!socket.ReceiveAsync(receiveSaea))
			{
				ReceiveSaea_Completed(socket, receiveSaea);
			}
		}

		private void ReceiveSaea_Completed(object sender, SocketAsyncEventArgs e)
		{
			// A receive still pending when Disconnect closes the socket ends with this error, so
			// the loop stops without raising Closed.
			if (e.SocketError == SocketError.OperationAborted)
			{
				// 正常断开连接
				return;
			}
			if (e.SocketError == SocketError.Success && e.BytesTransferred > 0)
			{
				// 每次从套接字接收到数据后，都写到这个缓存中
				if (receivedBuffer.Length - receivedCount < e.BytesTransferred)
				{
					// Grows to exactly the size needed: 8000 bytes held plus 3000 received gives
					// 11000, and the buffer never shrinks afterwards.
					Array.Resize(ref receivedBuffer, receivedCount + e.BytesTransferred);
				}
				Buffer.BlockCopy(e.Buffer, 0, receivedBuffer, receivedCount, e.BytesTransferred);
				receivedCount += e.BytesTransferred;

				// 数据处理
				ParseReceive();

				// 继续接收消息
				if (socket != null)
				{
					// A MessageReceived handler or a bad frame length may have called Disconnect
					// during ParseReceive, and then no further receive is started.
					StartReceiveData(e);
				}
			}
			else
			{
				// 端开连接了: 对方重置, 或正常关闭(成功但收到0字节)
				if ((e.SocketError == SocketError.ConnectionReset || e.SocketError == SocketError.Success) && e.BytesTransferred == 0)
				{
					Disconnect();
					Closed?.Invoke(this, EventArgs.Empty);
				}
			}
		}

		// 解析消息， 如果消息未完整，则等待再次接收数据
		private void ParseReceive()
		{
			// 消息还未完整，则等待
			if (currentPacketLength == 0 && receivedCount >= 4)
			{
				// Read in the machine's byte order, as WriteInt writes it; a value below 8 cannot
				// hold both length fields, so the connection is dropped.
				currentPacketLength = BitConverter.ToInt32(receivedBuffer, 0);
				if (currentPacketLength < 8)
				{
					Logger.Debug("receive invalid packet length = " + currentPacketLength);
					receivedCount = 0;
					currentPacketLength = 0;
					Disconnect();
					Closed?.Invoke(this, EventArgs.Empty);
					return;
				}
			}

			// Layout: bytes 0 to 3 total length, 4 to 7 name length, then the UTF-8 name, then the
			// payload to the frame's end. With 16 and 3, the name is bytes 8 to 10 and the payload
			// bytes 11 to 15.
			if (currentPacketLength > 0 && receivedCount >= currentPacketLength)
			{
				// 先处理消息
				var nameLength = BitConverter.ToInt32(receivedBuffer, 4);
				if (nameLength < 0 || nameLength > currentPacketLength - 8)
				{
					Logger.Debug("receive invalid message name length = " + nameLength);
				}
				else
				{
					var messageName = Encoding.UTF8.GetString(receivedBuffer, 8, nameLength);
					var descriptor = GetMessageDescriptor(messageName);
					if (descriptor != null)
					{
						IMessage message = null;
						try
						{
							message = descriptor.Parser.ParseFrom(receivedBuffer, nameLength + 8, currentPacketLength - 8 - nameLength);
						}
						catch (InvalidProtocolBufferException ex)
						{
							Logger.Debug("receive malformed message with name = " + messageName + ", " + ex.Message);
						}
						if (message != null)
						{
							MessageReceived?.Invoke(this, message);
						}
					}
					else
					{
						Logger.Debug("receive unknown message with name = " + messageName);
					}
				}

				// 然后将剩余部分移动到缓存的最前面
				var remainCount = receivedCount - currentPacketLength;
				// Moves the next frame's leading bytes to position 0; 20 received with a 16-byte
				// frame moves 4. The recursion then parses frames until none is complete.
				for (int i = 0; i < remainCount; ++i)
				{
					receivedBuffer[i] = receivedBuffer[i + currentPacketLength];
				}
				receivedCount = remainCount;
				currentPacketLength = 0;

				// 递归处理
				ParseReceive();
			}
		}

		// 发送队列，将要发送的数据放入发送队列时，只应用引用，而不要拷贝
		Queue<byte[]> sendQueue = new Queue<byte[]>();
		/// <summary>
		/// Set while one SendAsync is outstanding and guarded by the sendQueue lock, so frames go
		/// out one at a time and in queue order.
		/// </summary>
		bool isSending = false;
		private void TryCompleteSend()
		{
			if (isSending || sendQueue.Count == 0)
			{
				return;
			}

			// 取出需要发送的数据
			isSending = true;
			var sendData = sendQueue.Dequeue();

			//  开始发送数据
			var sendSaea = new SocketAsyncEventArgs();
			sendSaea.SetBuffer(sendData, 0, sendData.Length);
			sendSaea.Completed += new EventHandler<SocketAsyncEventArgs>(SendSaea_Completed);
			if (!socket.SendAsync(sendSaea))
			{
				SendSaea_Completed(socket, sendSaea);
			}
		}
		private void SendSaea_Completed(object sender, SocketAsyncEventArgs e)
		{
			if (e.SocketError != SocketError.Success)
			{
				// 发送数据失败了
				Closed?.Invoke(this, EventArgs.Empty);
				return;
			}
			lock (sendQueue)
			{
				isSending = false;
				TryCompleteSend();
			}
		}
	}
}
