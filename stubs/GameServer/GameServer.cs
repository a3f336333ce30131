// Stand-in for the game server (not the real one): an HttpListener on a loopback port that keeps
// one player in memory, seeded from player.json, and answers each request the client posts to
// "/<PacketType>" with the reply the client reads, computed from the request, that player and the
// design rows. It stands in for billing too: a purchase paid with real money is answered as not
// paid unless a test's own call has set CashPaid.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Protocol;

public class GameServer {
	public const int Ok = 0, NotEnough = 1, NotPaid = 2, Unknown = 3;
	const int RealMoneyItem = 3004;

	readonly HttpListener listener = new HttpListener();

	public string Url { get; private set; }
	public RES_Init Player { get; private set; }
	/// <summary>The requests received, by packet name, in order.</summary>
	public readonly List<string> Requests = new List<string>();
	/// <summary>Whether real-money purchases are paid; only a test sets it.</summary>
	public bool CashPaid { get; set; }

	static void Main(string[] args) {
		GameServer server = Start(args.Length > 0 ? int.Parse(args[0]) : 0);
		Console.WriteLine("Game server stand-in at " + server.Url);
		Thread.Sleep(Timeout.Infinite);
	}

	/// <summary>Starts on a loopback port (a free one for 0), with the player of player.json.</summary>
	public static GameServer Start(int port = 0) {
		if (port == 0) {
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
		}
		Global.InitLocalDesignTable();
		GameServer server = new GameServer();
		server.Player = JsonConvert.DeserializeObject<RES_Init>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "player.json")));
		server.Url = "http://127.0.0.1:" + port;
		server.listener.Prefixes.Add(server.Url + "/");
		server.listener.Start();
		new Thread(server.Serve) { IsBackground = true }.Start();
		return server;
	}

	public void Stop() {
		listener.Close();
	}

	void Serve() {
		while (listener.IsListening) {
			HttpListenerContext context;
			try {
				context = listener.GetContext();
			} catch (HttpListenerException) {
				return;
			} catch (ObjectDisposedException) {
				return;
			}
			string body = new StreamReader(context.Request.InputStream).ReadToEnd();
			JObject reply;
			lock (this) {
				Requests.Add(context.Request.Url.AbsolutePath.Trim('/'));
				reply = Answer(context.Request.Url.AbsolutePath.Trim('/'), string.IsNullOrEmpty(body) ? new JObject() : JObject.Parse(body));
			}
			byte[] bytes = Encoding.UTF8.GetBytes(reply.ToString(Formatting.None));
			context.Response.ContentType = "application/json";
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}
	}

	JObject Answer(string packet, JObject request) {
		PacketType type;
		if (!Enum.TryParse(packet, out type))
			return Fail(Unknown, "unknown request " + packet);
		switch (type) {
		case PacketType.REQ_INIT:
			return Reply(JObject.FromObject(Player));
		case PacketType.REQ_TICK:
			return Reply(new JObject { ["NextHeartSec"] = Player.NextHeartSec });
		case PacketType.REQ_STORE_LIST:
			return Reply(new JObject { ["StoreList"] = JArray.FromObject(DBC_Store_List.Select(row => row.Enable).ConvertAll(row => row.ID)) });
		case PacketType.REQ_BUY_HEART:
			return BuyStoreGoods((int)request["StoreID"]);
		case PacketType.REQ_CASH_BUY:
		case PacketType.REQ_BUY_GIFT:
			return BuyStoreGoods((int)request["goods"]);
		default:
			return Reply(new JObject());
		}
	}

	/// <summary>A Store_List row: its price is taken (or, for real money, billed) and its goods added.</summary>
	JObject BuyStoreGoods(int storeId) {
		DBC_Store_List row = DBC_Store_List.GetById(storeId);
		if (row == null)
			return Fail(Unknown, "no store item " + storeId);
		if (row.Price_Type == RealMoneyItem) {
			if (!CashPaid)
				return Fail(NotPaid, "not paid");
		} else if (!Pay(row.Price_Type, (int)row.Price)) {
			return Fail(NotEnough, "not enough");
		}
		AddGoods(row.ItemID01, row.Count01);
		AddGoods(row.ItemID02, row.Count02);
		AddGoods(row.ItemID03, row.Count03);
		return Reply(new JObject { ["UserInfoData"] = JObject.FromObject(Player.UserInfoData) });
	}

	/// <summary>Takes price of the currency item, if the player holds that much.</summary>
	bool Pay(int currencyItem, int price) {
		DBC_Item item = DBC_Item.GetById(currencyItem);
		if (item == null || Currency(item.Item_Type) < price)
			return false;
		AddCurrency(item.Item_Type, -price);
		return true;
	}

	void AddGoods(int itemId, int count) {
		DBC_Item item = DBC_Item.GetById(itemId);
		if (item != null)
			AddCurrency(item.Item_Type, count);
	}

	int Currency(int itemType) {
		UserInfo user = Player.UserInfoData;
		switch ((Type_Item)itemType) {
		case Type_Item.Gold: return user.Gold;
		case Type_Item.Crystal: return user.Crystal;
		case Type_Item.Heart: return user.Heart;
		default: return 0;
		}
	}

	void AddCurrency(int itemType, int amount) {
		UserInfo user = Player.UserInfoData;
		switch ((Type_Item)itemType) {
		case Type_Item.Gold: user.Gold += amount; break;
		case Type_Item.Crystal: user.Crystal += amount; break;
		case Type_Item.Heart: user.Heart += amount; break;
		}
	}

	static JObject Reply(JObject reply) {
		reply["Result"] = Ok;
		return reply;
	}

	static JObject Fail(int result, string message) {
		return new JObject { ["Result"] = result, ["Message"] = message };
	}
}
