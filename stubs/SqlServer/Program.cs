// Stand-in for Microsoft SQL Server, which can't be had here: a small TDS server on 127.0.0.1 that serves
// the program's System.Data.SqlClient and hands the SQL to SQLite, one file <folder>/<database>.db per database.
// It serves SQL batches and sp_executesql with nvarchar and int parameters, and translates the T-SQL that the program
// uses and SQLite lacks (ISNULL). Usage: SqlServer <port> <data folder> <login> <password>
using System.Buffers.Binary;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

if (args.Length != 4)
{
	Console.Error.WriteLine("usage: SqlServer <port> <data folder> <login> <password>");
	return 2;
}
var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
listener.Start();
Console.WriteLine("SQL Server stand-in listening on 127.0.0.1," + args[0]);
while (true)
{
	var client = await listener.AcceptTcpClientAsync();
	_ = Task.Run(() => new Session(client, args[1], args[2], args[3]).Run());
}

/// <summary>
/// One client connection: the TDS messages it sends, answered from its SQLite database
/// </summary>
class Session
{
	const byte Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
	const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
	// SQL_Latin1_General_CP1_CI_AS
	static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

	readonly TcpClient client;
	readonly NetworkStream stream;
	readonly string folder, login, password;
	int packetSize = 4096;
	SqliteConnection db;

	public Session(TcpClient client, string folder, string login, string password)
	{
		this.client = client;
		stream = client.GetStream();
		this.folder = folder;
		this.login = login;
		this.password = password;
	}

	public void Run()
	{
		try
		{
			for (var msg = Receive(); msg != null; msg = Receive())
			{
				var (type, data) = msg.Value;
				var o = new Tokens();
				switch (type)
				{
					case 0x12: PreLogin(o); break;
					case 0x10: if (!Login(data, o)) { Send(o); return; } break;
					case 0x01: Batch(data, o); break;
					case 0x03: Rpc(data, o); break;
					case 0x06: o.Done(Done, DoneAttn, 0); break;
					default: o.Error(4002, 16, "The incoming tabular data stream (TDS) protocol stream is incorrect."); o.Done(Done, DoneError, 0); break;
				}
				Send(o);
			}
		}
		catch (Exception e) when (e is IOException || e is SocketException)
		{
		}
		finally
		{
			db?.Dispose();
			client.Dispose();
		}
	}

	/// <summary>
	/// Reads one message, joining its packets; null when the client has gone
	/// </summary>
	(byte, byte[])? Receive()
	{
		var data = new MemoryStream();
		var header = new byte[8];
		while (true)
		{
			if (!ReadFully(header, 8))
				return null;
			var body = new byte[BinaryPrimitives.ReadUInt16BigEndian(header.AsSpan(2)) - 8];
			if (!ReadFully(body, body.Length))
				return null;
			data.Write(body);
			if ((header[1] & 0x01) != 0)
				return (header[0], data.ToArray());
		}
	}

	bool ReadFully(byte[] buffer, int count)
	{
		for (int read = 0, n; read < count; read += n)
			if ((n = stream.Read(buffer, read, count - read)) == 0)
				return false;
		return true;
	}

	/// <summary>
	/// Sends a tabular result, split into packets of the negotiated size
	/// </summary>
	void Send(Tokens o)
	{
		var data = o.ToArray();
		int at = 0;
		byte id = 1;
		do
		{
			int n = Math.Min(packetSize - 8, data.Length - at);
			var packet = new byte[n + 8];
			packet[0] = 0x04;
			packet[1] = (byte)(at + n == data.Length ? 0x01 : 0x00);
			BinaryPrimitives.WriteUInt16BigEndian(packet.AsSpan(2), (ushort)packet.Length);
			packet[6] = id++;
			Array.Copy(data, at, packet, 8, n);
			stream.Write(packet);
			at += n;
		}
		while (at < data.Length);
	}

	/// <summary>
	/// Answers PRELOGIN: version 15.0, encryption not supported, so LOGIN7 arrives in the clear
	/// </summary>
	void PreLogin(Tokens o)
	{
		byte[][] options = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
		int offset = options.Length * 5 + 1;
		for (int i = 0; i < options.Length; i++)
		{
			o.Byte((byte)i).UShortBE((ushort)offset).UShortBE((ushort)options[i].Length);
			offset += options[i].Length;
		}
		o.Byte(0xFF);
		foreach (var option in options)
			o.Bytes(option);
	}

	/// <summary>
	/// Checks LOGIN7's login, password and database, and opens the database
	/// </summary>
	bool Login(byte[] data, Tokens o)
	{
		string Field(int at) => Encoding.Unicode.GetString(data, BitConverter.ToUInt16(data, at), BitConverter.ToUInt16(data, at + 2) * 2);
		packetSize = (int)BitConverter.ToUInt32(data, 8);
		string user = Field(40), database = Field(68);
		var pwd = new byte[BitConverter.ToUInt16(data, 46) * 2];
		for (int i = 0; i < pwd.Length; i++)
		{
			int b = data[BitConverter.ToUInt16(data, 44) + i] ^ 0xA5;
			pwd[i] = (byte)(((b & 0x0F) << 4) | (b >> 4));
		}
		string file = Path.Combine(folder, database + ".db");
		if (user != login || Encoding.Unicode.GetString(pwd) != password)
			o.Error(18456, 14, "Login failed for user '" + user + "'.");
		else if (database.Length == 0 || !File.Exists(file))
			o.Error(4060, 11, "Cannot open database \"" + database + "\" requested by the login. The login failed.");
		else
		{
			db = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file, Mode = SqliteOpenMode.ReadWrite }.ToString());
			db.Open();
			o.EnvChange(1, Tokens.Text(database), Tokens.Text("master"));
			o.EnvChange(7, new byte[] { 5 }.Concat(Collation).ToArray(), new byte[] { 0 });
			o.EnvChange(4, Tokens.Text(packetSize.ToString()), Tokens.Text("4096"));
			var ack = new Tokens().Byte(1).Bytes(new byte[] { 0x74, 0, 0, 0x04 }).BVarChar("SQLite TDS stand-in").Bytes(new byte[] { 15, 0, 0x07, 0xD0 }).ToArray();
			o.Byte(0xAD).UShort((ushort)ack.Length).Bytes(ack);
			o.Done(Done, 0, 0);
			return true;
		}
		o.Done(Done, DoneError, 0);
		return false;
	}

	void Batch(byte[] data, Tokens o)
	{
		int at = BitConverter.ToInt32(data, 0);
		Execute(Encoding.Unicode.GetString(data, at, data.Length - at), new List<(string, object)>(), o, Done);
		o.Done(Done, 0, 0);
	}

	/// <summary>
	/// Runs sp_executesql: the statement, the parameters' declaration, then the parameters
	/// </summary>
	void Rpc(byte[] data, Tokens o)
	{
		int at = BitConverter.ToInt32(data, 0);
		int nameLength = BitConverter.ToUInt16(data, at);
		at += 2;
		bool executeSql = nameLength == 0xFFFF ? BitConverter.ToUInt16(data, at) == 10
			: Encoding.Unicode.GetString(data, at, nameLength * 2).EndsWith("sp_executesql", StringComparison.OrdinalIgnoreCase);
		at += (nameLength == 0xFFFF ? 2 : nameLength * 2) + 2;
		var values = new List<(string, object)>();
		while (executeSql && at < data.Length)
		{
			string name = Encoding.Unicode.GetString(data, at + 1, data[at] * 2);
			at += 1 + data[at] * 2 + 1;
			byte type = data[at++];
			if (type == 0x26 && data[at] == 4)
			{
				// int: its maximum length 4, then the value's length (0 for NULL) and the value, little-endian
				values.Add((name, data[at + 1] == 0 ? DBNull.Value : BitConverter.ToInt32(data, at + 2)));
				at += 2 + data[at + 1];
				continue;
			}
			if (type != 0xE7 || BitConverter.ToUInt16(data, at) == 0xFFFF)
			{
				o.Error(8009, 16, "The stand-in takes nvarchar and int parameters only; type 0x" + type.ToString("X2") + " was sent.");
				o.Done(DoneProc, DoneError, 0);
				return;
			}
			int length = BitConverter.ToUInt16(data, at + 7);
			at += 9;
			values.Add((name, length == 0xFFFF ? DBNull.Value : Encoding.Unicode.GetString(data, at, length)));
			at += length == 0xFFFF ? 0 : length;
		}
		if (!executeSql || values.Count == 0)
		{
			o.Error(2812, 16, "The stand-in runs sp_executesql only.");
			o.Done(DoneProc, DoneError, 0);
			return;
		}
		bool ok = Execute((string)values[0].Item2, values.Skip(2).ToList(), o, DoneInProc);
		o.Byte(0x79).Int(0);
		o.Done(DoneProc, ok ? (ushort)0 : DoneError, 0);
	}

	/// <summary>
	/// Runs each statement of a batch in SQLite and writes its result set or row count; false after an error
	/// </summary>
	bool Execute(string sql, List<(string, object)> parameters, Tokens o, byte doneToken)
	{
		foreach (var statement in Split(sql))
		{
			try
			{
				using var cmd = new SqliteCommand(Regex.Replace(statement, @"\bISNULL\s*\(", "IFNULL(", RegexOptions.IgnoreCase), db);
				foreach (var (name, value) in parameters)
					cmd.Parameters.AddWithValue(name, value);
				using var reader = cmd.ExecuteReader();
				if (reader.FieldCount == 0)
				{
					o.Done(doneToken, DoneMore | DoneCount, Math.Max(0, reader.RecordsAffected));
					continue;
				}
				var types = ColumnTypes(statement, reader);
				o.Byte(0x81).UShort((ushort)types.Length);
				for (int i = 0; i < types.Length; i++)
				{
					o.Int(0).UShort(0x0001).Byte(types[i]);
					if (types[i] == 0xE7)
						o.UShort(8000).Bytes(Collation);
					else
						o.Byte((byte)(types[i] == 0x26 ? 4 : 1));
					o.BVarChar(reader.GetName(i).Length > 128 ? "" : reader.GetName(i));
				}
				long rows = 0;
				for (; reader.Read(); rows++)
				{
					o.Byte(0xD1);
					for (int i = 0; i < types.Length; i++)
						o.Value(types[i], reader.GetValue(i));
				}
				o.Done(doneToken, DoneMore | DoneCount, rows);
			}
			catch (SqliteException e)
			{
				o.Error(50000 + e.SqliteErrorCode, 16, e.Message);
				o.Done(doneToken, DoneMore | DoneError, 0);
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// SQL Server's type of each result column: INTN for int, BITN for bit, NVARCHAR for the rest;
	/// ISNULL(column, x) takes the column's type, which SQLite doesn't declare for an expression
	/// </summary>
	byte[] ColumnTypes(string statement, SqliteDataReader reader)
	{
		var items = SelectList(statement, out string table);
		var declared = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		if (table != null)
		{
			using var info = new SqliteCommand("SELECT name, type FROM pragma_table_info(@table)", db);
			info.Parameters.AddWithValue("@table", table);
			using var r = info.ExecuteReader();
			while (r.Read())
				declared[r.GetString(0)] = r.GetString(1);
		}
		var types = new byte[reader.FieldCount];
		for (int i = 0; i < types.Length; i++)
		{
			var isNull = i < items.Count ? Regex.Match(items[i], @"^ISNULL\s*\(\s*\[?(\w+)\]?\s*,", RegexOptions.IgnoreCase) : Match.Empty;
			string type = isNull.Success ? declared.GetValueOrDefault(isNull.Groups[1].Value, "") : reader.GetDataTypeName(i);
			type = type.ToLowerInvariant();
			types[i] = type.Contains("bit") ? (byte)0x68 : type.Contains("int") ? (byte)0x26 : (byte)0xE7;
		}
		return types;
	}

	/// <summary>
	/// The items between SELECT and FROM, split at the commas outside brackets, and the table after FROM
	/// </summary>
	static List<string> SelectList(string statement, out string table)
	{
		var items = new List<string>();
		table = null;
		var m = Regex.Match(statement, @"^\s*SELECT\s+(.*?)\s+FROM\s+\[?(\w+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
		if (!m.Success)
			return items;
		table = m.Groups[2].Value;
		int depth = 0, start = 0;
		string list = m.Groups[1].Value;
		for (int i = 0; i <= list.Length; i++)
		{
			if (i == list.Length || (list[i] == ',' && depth == 0))
			{
				items.Add(list.Substring(start, i - start).Trim());
				start = i + 1;
			}
			else if (list[i] == '(')
				depth++;
			else if (list[i] == ')')
				depth--;
		}
		return items;
	}

	/// <summary>
	/// Splits a batch into its statements at the semicolons outside quotes
	/// </summary>
	static IEnumerable<string> Split(string sql)
	{
		int start = 0;
		bool quoted = false;
		for (int i = 0; i <= sql.Length; i++)
		{
			if (i < sql.Length && sql[i] == '\'')
				quoted = !quoted;
			else if (i == sql.Length || (sql[i] == ';' && !quoted))
			{
				string statement = sql.Substring(start, i - start).Trim();
				if (statement.Length > 0)
					yield return statement;
				start = i + 1;
			}
		}
	}
}

/// <summary>
/// The tokens of a tabular result, little-endian as TDS writes them
/// </summary>
class Tokens
{
	readonly MemoryStream data = new MemoryStream();

	public Tokens Byte(byte b) { data.WriteByte(b); return this; }
	public Tokens Bytes(byte[] b) { data.Write(b); return this; }
	public Tokens UShort(ushort v) => Bytes(BitConverter.GetBytes(v));
	public Tokens Int(int v) => Bytes(BitConverter.GetBytes(v));
	public Tokens UShortBE(ushort v) => Byte((byte)(v >> 8)).Byte((byte)v);
	public Tokens BVarChar(string s) => Byte((byte)s.Length).Bytes(Encoding.Unicode.GetBytes(s));
	public static byte[] Text(string s) => new Tokens().BVarChar(s).ToArray();
	public byte[] ToArray() => data.ToArray();

	public void Done(byte token, ushort status, long rows)
	{
		Byte(token).UShort(status).UShort(0).Bytes(BitConverter.GetBytes(rows));
	}

	public void EnvChange(byte type, byte[] newValue, byte[] oldValue)
	{
		Byte(0xE3).UShort((ushort)(1 + newValue.Length + oldValue.Length)).Byte(type).Bytes(newValue).Bytes(oldValue);
	}

	public void Error(int number, byte severity, string message)
	{
		var body = new Tokens().Int(number).Byte(1).Byte(severity).UShort((ushort)message.Length).Bytes(Encoding.Unicode.GetBytes(message))
			.BVarChar("SqlServer").BVarChar("").Int(1).ToArray();
		Byte(0xAA).UShort((ushort)body.Length).Bytes(body);
	}

	/// <summary>
	/// One column value of a ROW: SQL Server converts '' to 0 for bit and int
	/// </summary>
	public void Value(byte type, object value)
	{
		if (value is DBNull)
		{
			if (type == 0xE7) UShort(0xFFFF); else Byte(0);
		}
		else if (type == 0xE7)
		{
			var text = Encoding.Unicode.GetBytes(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
			UShort((ushort)text.Length).Bytes(text);
		}
		else
		{
			long number = value is string s ? (s.Trim().Length == 0 ? 0 : bool.TryParse(s, out bool b) ? (b ? 1 : 0) : long.Parse(s))
				: Convert.ToInt64(value);
			if (type == 0x26)
				Byte(4).Int((int)number);
			else
				Byte(1).Byte((byte)(number != 0 ? 1 : 0));
		}
	}
}
