using UnityEngine;
using System;
using System.Net;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Text;
using System.Threading;




	public class ZNetWork : MonoBehaviour {

		#region PublicValue
		
		public string ip;
		public int port=7007;
		public string toUrl;
		public int  allClientCount;
		
		/// <summary>
		/// WaitFor fills this list on the listener thread, and each entry starts its own reading
		/// thread.
		/// </summary>
		public List<ReceiveClient> allClient = new List<ReceiveClient>();
		public string hostName;
		


		#endregion

	
		#region enum and delegate
		
		public enum ServerType
		{
			LocalWifi,//局域网
			LocalBluetooth,//蓝牙
			Server,//服务器端
		};
		
		public ServerType serverType{get;set;}
		
		
		public delegate void StartServerType();
		
		
		#endregion
		
		#region ProtectedValue
		
		public float nextSendTime=0f;
		public bool isServer;
		protected Socket socket;
		protected IPEndPoint iepSend;
		protected IPEndPoint iepReceive;
		protected EndPoint ep;
		
		protected TcpClient tclient;
		protected NetworkStream ns;
		#endregion
		// Use this for initialization
		void Start () {
			string name = Dns.GetHostName ();
			IPHostEntry IPHost = Dns.GetHostEntry (name); 
			ip = IPHost.AddressList [0].ToString ();
			ip = "127.0.0.1";
			port = 7007;
		}
		/// <summary>
		/// Runs whichever start routine the caller passes in, such as StartLocalWifi.
		/// </summary>
		public void StartNetWork(StartServerType StateServerType){
			StateServerType ();		
		}
		// Update is called once per frame
		void Update () {
			
		}
		public void SendBroadcast (string Message)
		{
			byte[] buffer = Encoding.ASCII.GetBytes (Message);
			// The UDP socket is created on the first send and reused after that. ReceiveBroadcast
			// also assigns this field.
			if (socket == null) socket = new Socket (AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
			iepSend = new IPEndPoint (IPAddress.Parse (ip), port);
			socket.SendTo (buffer, iepSend);	
			print("Send:"+Message);
		}
		public void StartReceiverBroadcast ()
		{
			Thread Receivethread = new Thread (ReceiveBroadcast);
			Receivethread.Start ();
		}
		public void ReceiveBroadcast() // 接收端接收广播
		{
			socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
			iepReceive = new IPEndPoint(IPAddress.Any, port);
			ep = iepReceive;
			socket.Bind(iepReceive);
			print ("Ready_Receive");
			// Runs on the receiving thread. Each datagram goes into a fresh 1024-byte buffer, so
			// the printed text of a shorter message ends in zero characters.
			while(true)
			{
				byte[] data=new byte[1024];
				socket.ReceiveFrom(data,ref ep);//接收到的端点
				print(Encoding.ASCII.GetString(data));
			}
		}
		public bool ConnectTcp()
		{
			tclient =new TcpClient ();
				try 
				{
						tclient.Connect(ip,port);
						ns=tclient.GetStream();
						return true;
						
				}
				catch(Exception ex)
				{
					print(ex.ToString());
				}
			return false;
			
		}
		public void StartReceiveTcpMessage()
		{
			Thread Receivethread = new Thread (WaitFor);
			Receivethread.Start ();

		}
		
		public void WaitFor()//服务器端
		{
			print("WF");
			IPAddress ipa = IPAddress.Parse(ip);  
			
			TcpListener tlistener= new TcpListener(port);  
			tlistener.Start();
			// AcceptTcpClient blocks until a client connects, and the loop ends once ten clients
			// are held.
			while (allClient.Count<10) {
				print ("WaitForClient```");
				TcpClient acceptClient = tlistener.AcceptTcpClient(); 
				allClient.Add(new ReceiveClient(acceptClient));
				print("Client_Ok");
			}
			
			
			
		}
		string GetIp()
		{
			IPHostEntry hostEntry = Dns.GetHostByName(Dns.GetHostName());
			return hostEntry.AddressList [0].ToString ();
		}
		public void StartLocalWifi()
		{
			print ("StartLocalWifi");		
			
		}
		public void StartLocalBluetooth()
		{
			print ("StartLocalBluetooth");
		}
		
		
		public string DomainToIp(string State)
		{
			
			IPHostEntry myEntry = Dns.GetHostByName(State);
			IPAddress[] address=myEntry.AddressList;
			// Returns only the first address the lookup reports.
			return address[0].ToString();
			
		}
		
		public void SendMessage(byte[] StateMessage)
		{
			ns.Write(StateMessage,0,StateMessage.Length);
			
		}
		public void ReceiveMessage(string StateMessage)
		{
			
		}
		
		
		
		
		
		/// <summary>
		/// Wraps an accepted connection, and its constructor starts the reading thread at once.
		/// </summary>
		public class ReceiveClient
		{
			#region publicValue
			public TcpClient client;
			#endregion
			#region protectedValue
			protected NetworkStream ns;
			protected Thread thread;
			#endregion
			
			public ReceiveClient(TcpClient StateClient)
			{
				client=StateClient;
				ns = client.GetStream();
				thread = new Thread (ReceiveTcpMessage);
				thread.Start ();
			}
			public void ReceiveTcpMessage()
			{
				while (true) {
					// Polls Available in an endless loop and reads up to 1024 bytes at a time,
					// which it decodes as UTF-16 text, unlike the ASCII used on the UDP path.
					if(client.Available>0){
						byte[] mes=new byte[1024];
						ns.Read(mes,0,1024);
						print(Encoding.Unicode.GetString(mes));
					}				
				}		
			}
		}
	}
