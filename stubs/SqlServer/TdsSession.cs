// Part of the SQL Server stand-in: one client connection. It reads TDS messages (prelogin, login,
// SQL batch, RPC, attention), runs them on its own PostgreSQL connection (opened with the login's
// user, password and database, whose search path starts at dbo) and sends back the reply tokens.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn {
	class TdsSession {
		const byte SqlBatch = 0x01, Rpc = 0x03, Reply = 0x04, Attention = 0x06, Login7 = 0x10, Prelogin = 0x12;
		static readonly DateTime SqlEpoch = new DateTime(1900, 1, 1);

		readonly TcpClient client;
		readonly NetworkStream stream;
		readonly int postgresPort;
		NpgsqlConnection database;
		int packetSize = 4096;

		public TdsSession(TcpClient client, int postgresPort) {
			this.client = client;
			this.postgresPort = postgresPort;
			stream = client.GetStream();
		}

		public void Run() {
			try {
				byte type;
				byte[] message;
				while ((message = ReadMessage(out type)) != null) {
					switch (type) {
						case Prelogin:
							Send(PreloginReply());
							break;
						case Login7:
							if (!Login(message))
								return;
							break;
						case SqlBatch:
							string sql = Encoding.Unicode.GetString(message, AllHeadersLength(message), message.Length - AllHeadersLength(message));
							Send(Execute(TSql.ToPostgres(sql), TSql.ColumnNames(sql), new List<NpgsqlParameter>(), null));
							break;
						case Rpc:
							Send(RemoteCall(message));
							break;
						case Attention:
							var done = new TdsWriter();
							// Messages are handled one at a time, so nothing is running when an
							// attention arrives and it is only acknowledged; SQL Server first
							// stops the running request.
							done.DoneToken(TdsWriter.Done, TdsWriter.DoneAttention, 0, 0);
							Send(done.ToArray());
							break;
						default:
							var error = new TdsWriter();
							// SQL Server also serves other request types, such as transaction
							// manager requests and bulk loads; here they get error 40000.
							error.Error(40000, "Request type " + type + " is not supported.", string.Empty);
							error.DoneToken(TdsWriter.Done, TdsWriter.DoneError, 0, 0);
							Send(error.ToArray());
							break;
					}
				}
			} catch (IOException) {
			} catch (Exception ex) {
				Console.Error.WriteLine(ex);
			} finally {
				database?.Dispose();
				client.Close();
			}
		}

		byte[] ReadMessage(out byte type) {
			var message = new MemoryStream();
			type = 0;
			while (true) {
				byte[] header = ReadExactly(8);
				if (header == null)
					return null;
				type = header[0];
				byte[] body = ReadExactly(((header[2] << 8) | header[3]) - 8);
				if (body == null)
					return null;
				message.Write(body, 0, body.Length);
				if ((header[1] & 0x01) != 0)
					return message.ToArray();
			}
		}

		byte[] ReadExactly(int count) {
			var data = new byte[count];
			for (int read = 0; read < count;) {
				int n = stream.Read(data, read, count - read);
				if (n <= 0)
					return null;
				read += n;
			}
			return data;
		}

		void Send(byte[] data) {
			int offset = 0;
			byte packetID = 1;
			do {
				int length = Math.Min(packetSize - 8, data.Length - offset);
				bool last = offset + length >= data.Length;
				var packet = new byte[length + 8];
				packet[0] = Reply;
				packet[1] = (byte)(last ? 0x01 : 0x00);
				packet[2] = (byte)(packet.Length >> 8);
				packet[3] = (byte)packet.Length;
				packet[6] = packetID++;
				Array.Copy(data, offset, packet, 8, length);
				stream.Write(packet, 0, packet.Length);
				offset += length;
			} while (offset < data.Length);
		}

		// Options VERSION, ENCRYPTION (not supported, so nothing is encrypted), INSTOPT (instance
		// matches), THREADID, MARS (off); offsets and lengths are high byte first.
		static byte[] PreloginReply() {
			byte[][] options = {
				new byte[] { 12, 0, 0x07, 0xD0, 0, 0 },
				new byte[] { 0x02 },
				new byte[] { 0x00 },
				new byte[] { 0, 0, 0, 0 },
				new byte[] { 0x00 }
			};
			var reply = new MemoryStream();
			int offset = options.Length * 5 + 1;
			for (int i = 0; i < options.Length; i++) {
				reply.Write(new byte[] { (byte)i, (byte)(offset >> 8), (byte)offset, 0, (byte)options[i].Length }, 0, 5);
				offset += options[i].Length;
			}
			reply.WriteByte(0xFF);
			foreach (var option in options)
				reply.Write(option, 0, option.Length);
			return reply.ToArray();
		}

		bool Login(byte[] message) {
			packetSize = Math.Max(512, Math.Min(32767, BitConverter.ToInt32(message, 8)));
			string user = LoginField(message, 40);
			string databaseName = LoginField(message, 68);
			byte[] hidden = Encoding.Unicode.GetBytes(LoginField(message, 44));
			for (int i = 0; i < hidden.Length; i++) {
				int b = hidden[i] ^ 0xA5;
				hidden[i] = (byte)(((b & 0x0F) << 4) | (b >> 4));
			}
			var reply = new TdsWriter();
			try {
				// The user and password are checked by PostgreSQL, not against SQL Server logins.
				database = OpenPostgres(postgresPort, user, Encoding.Unicode.GetString(hidden), databaseName);
			} catch (Exception ex) {
				Console.Error.WriteLine("login of " + user + " to " + databaseName + " failed: " + ex.Message);
				if ((ex as PostgresException)?.SqlState == "3D000")
					reply.Error(4060, "Cannot open database \"" + databaseName + "\" requested by the login. The login failed.", string.Empty);
				else
					reply.Error(18456, "Login failed for user '" + user + "'.", string.Empty);
				reply.DoneToken(TdsWriter.Done, TdsWriter.DoneError, 0, 0);
				Send(reply.ToArray());
				return false;
			}
			reply.EnvChange(1, database.Database, "master");
			reply.CollationChange();
			reply.EnvChange(2, "us_english", string.Empty);
			reply.LoginAck("SQL Server stand-in");
			reply.EnvChange(4, packetSize.ToString(CultureInfo.InvariantCulture), "4096");
			reply.DoneToken(TdsWriter.Done, 0, 0, 0);
			Send(reply.ToArray());
			return true;
		}

		public static NpgsqlConnection OpenPostgres(int port, string user, string password, string database) {
			var settings = new NpgsqlConnectionStringBuilder {
				Host = "127.0.0.1",
				Port = port,
				Username = user,
				Password = password
			};
			if (database.Length > 0)
				settings.Database = database;
			var connection = new NpgsqlConnection(settings.ConnectionString);
			try {
				connection.Open();
			} catch {
				connection.Dispose();
				throw;
			}
			return connection;
		}

		// Login7 keeps each text as an offset and a length in characters, after the 8-byte header.
		static string LoginField(byte[] message, int at) {
			int offset = BitConverter.ToUInt16(message, at);
			int length = BitConverter.ToUInt16(message, at + 2);
			return Encoding.Unicode.GetString(message, offset, length * 2);
		}

		static int AllHeadersLength(byte[] message) {
			return message.Length >= 4 ? BitConverter.ToInt32(message, 0) : 0;
		}

		/// <summary>
		/// A stored procedure becomes "select * from name(param => @param, ...)" on the function
		/// of that name in schema.sql; sp_executesql runs its statement with its parameters.
		/// </summary>
		byte[] RemoteCall(byte[] message) {
			var input = new Reader(message, AllHeadersLength(message));
			int nameLength = input.UShort();
			string procedure;
			if (nameLength == 0xFFFF) {
				int id = input.UShort();
				// Of the numbered procedures only 10 is run; SQL Server also serves others such as
				// sp_prepare and sp_execute, which here end in error 2812.
				procedure = id == 10 ? "sp_executesql" : "procedure " + id;
			} else {
				procedure = input.Unicode(nameLength);
			}
			input.UShort();
			var names = new List<string>();
			var values = new List<object>();
			var reply = new TdsWriter();
			try {
				while (input.More && input.Peek() != 0x80 && input.Peek() != 0xFF) {
					names.Add(input.Unicode(input.Byte()).TrimStart('@'));
					// The parameter's status byte is skipped, so output parameters are never sent
					// back, where SQL Server returns them in RETURNVALUE tokens.
					input.Byte();
					values.Add(input.Value());
				}
			} catch (NotSupportedException ex) {
				reply.Error(50000, ex.Message, procedure);
				reply.DoneToken(TdsWriter.DoneProc, TdsWriter.DoneError, 0, 0);
				return reply.ToArray();
			}

			var parameters = new List<NpgsqlParameter>();
			if (procedure.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase)) {
				string statement = values.Count > 0 ? values[0] as string : null;
				for (int i = 2; i < values.Count; i++)
					parameters.Add(Parameter(names[i], values[i]));
				if (statement != null)
					return Execute(TSql.ToPostgres(statement), TSql.ColumnNames(statement), parameters, procedure);
			} else if (!procedure.StartsWith("procedure ", StringComparison.Ordinal)) {
				var call = new StringBuilder("select * from ").Append(procedure.Replace("[", "").Replace("]", "")).Append('(');
				for (int i = 0; i < values.Count; i++) {
					call.Append(i > 0 ? ", " : "").Append(names[i]).Append(" => @").Append(names[i]);
					parameters.Add(Parameter(names[i], values[i]));
				}
				return Execute(call.Append(')').ToString(), name => name, parameters, procedure);
			}
			reply.Error(2812, "Could not find stored procedure '" + procedure + "'.", procedure);
			reply.DoneToken(TdsWriter.DoneProc, TdsWriter.DoneError, 0, 0);
			return reply.ToArray();
		}

		static NpgsqlParameter Parameter(string name, object value) {
			var parameter = new NpgsqlParameter(name, value ?? DBNull.Value);
			// Text goes untyped, so PostgreSQL reads it as the column or argument it meets needs
			// (uuid, timestamp, ...), as SQL Server converts strings.
			if (value is string)
				parameter.NpgsqlDbType = NpgsqlDbType.Unknown;
			return parameter;
		}

		/// <summary>
		/// Runs the statements and writes each result set with its row count, the rows the other
		/// statements changed, and for a procedure call its return status. A PostgreSQL error
		/// becomes a TDS error with a close SQL Server number.
		/// </summary>
		byte[] Execute(string sql, Func<string, string> columnNames, List<NpgsqlParameter> parameters, string procedure) {
			var reply = new TdsWriter();
			byte done = procedure == null ? TdsWriter.Done : TdsWriter.DoneInProc;
			try {
				using (var command = new NpgsqlCommand(sql, database)) {
					command.Parameters.AddRange(parameters.ToArray());
					using (var reader = command.ExecuteReader()) {
						do {
							if (reader.FieldCount > 0) {
								long rows = reply.ResultSet(reader, columnNames);
								reply.DoneToken(done, TdsWriter.DoneMore | TdsWriter.DoneCount, TdsWriter.CmdSelect, rows);
							}
						} while (reader.NextResult());
						reader.Close();
						// The rows changed by all statements go back in one DONE token marked as
						// an insert, where SQL Server sends one per statement with that
						// statement's own command.
						if (reader.RecordsAffected >= 0)
							reply.DoneToken(done, TdsWriter.DoneMore | TdsWriter.DoneCount, TdsWriter.CmdInsert, reader.RecordsAffected);
					}
				}
				if (procedure != null) {
					// The return status is always 0 here; SQL Server sends the value the procedure
					// returned.
					reply.ReturnStatus(0);
					reply.DoneToken(TdsWriter.DoneProc, 0, 0, 0);
				} else {
					reply.DoneToken(TdsWriter.Done, 0, 0, 0);
				}
			} catch (Exception ex) {
				var failure = ex as PostgresException;
				// The number comes from ErrorNumber's short table of SQLSTATEs, 50000 for any
				// other, and the text is PostgreSQL's message rather than SQL Server's.
				reply.Error(ErrorNumber(failure?.SqlState), failure?.MessageText ?? ex.Message, procedure ?? string.Empty);
				reply.DoneToken(procedure == null ? TdsWriter.Done : TdsWriter.DoneProc, TdsWriter.DoneError, 0, 0);
			}
			return reply.ToArray();
		}

		static int ErrorNumber(string sqlState) {
			switch (sqlState) {
				case "42P01": return 208;
				case "42703": return 207;
				case "42883": return 2812;
				case "42601": return 102;
				case "23505": return 2627;
				case "23503": return 547;
				case "22P02": return 8169;
				default: return 50000;
			}
		}

		/// <summary>
		/// Reads the parts of an RPC request: numbers, texts and parameter values by their TDS
		/// type (TYPE_INFO followed by the value).
		/// </summary>
		class Reader {
			readonly byte[] data;
			int at;

			public Reader(byte[] data, int at) {
				this.data = data;
				this.at = at;
			}

			public bool More {
				get { return at < data.Length; }
			}

			public int Peek() {
				return data[at];
			}

			public int Byte() {
				return data[at++];
			}

			public int UShort() {
				at += 2;
				return BitConverter.ToUInt16(data, at - 2);
			}

			public uint UInt() {
				at += 4;
				return BitConverter.ToUInt32(data, at - 4);
			}

			public byte[] Bytes(int count) {
				var bytes = new byte[count];
				Array.Copy(data, at, bytes, 0, count);
				at += count;
				return bytes;
			}

			public string Unicode(int characters) {
				return Encoding.Unicode.GetString(Bytes(characters * 2));
			}

			long Number(int count) {
				long value = 0;
				for (int i = 0; i < count; i++)
					value |= (long)data[at + i] << (8 * i);
				at += count;
				return value;
			}

			// Values of (max) types come in chunks after their total length.
			byte[] Chunks() {
				at += 8;
				if (BitConverter.ToUInt64(data, at - 8) == ulong.MaxValue)
					return null;
				var value = new MemoryStream();
				for (uint chunk = UInt(); chunk > 0; chunk = UInt())
					value.Write(Bytes((int)chunk), 0, (int)chunk);
				return value.ToArray();
			}

			public object Value() {
				int type = Byte();
				int length;
				switch (type) {
					case 0x26:
						Byte();
						length = Byte();
						if (length == 0) return null;
						if (length == 1) return (short)Byte();
						if (length == 2) return (short)Number(2);
						if (length == 4) return (int)Number(4);
						return Number(8);
					case 0x68:
						Byte();
						return Byte() == 0 ? null : (object)(Byte() != 0);
					case 0x6D:
						Byte();
						length = Byte();
						if (length == 0) return null;
						if (length == 4) return BitConverter.ToSingle(Bytes(4), 0);
						return BitConverter.ToDouble(Bytes(8), 0);
					case 0x24:
						Byte();
						return Byte() == 0 ? null : (object)new Guid(Bytes(16));
					case 0x6F:
						Byte();
						length = Byte();
						if (length == 0) return null;
						if (length == 4)
							return SqlEpoch.AddDays(UShort()).AddMinutes(UShort());
						return SqlEpoch.AddDays((int)UInt()).AddMilliseconds(UInt() / 0.3);
					case 0x28:
						return Byte() == 0 ? null : (object)DateTime.MinValue.AddDays(Number(3));
					case 0x2A:
						int scale = Byte();
						length = Byte();
						if (length == 0) return null;
						long time = Number(length - 3);
						for (int i = scale; i < 7; i++)
							time *= 10;
						return DateTime.MinValue.AddDays(Number(3)).AddTicks(time);
					case 0x6A:
					case 0x6C:
						Byte();
						Byte();
						int decimals = Byte();
						length = Byte();
						if (length == 0) return null;
						bool positive = Byte() == 1;
						var parts = new int[4];
						for (int i = 0; i < length - 1; i++)
							parts[i / 4] |= data[at++] << (8 * (i % 4));
						return new decimal(parts[0], parts[1], parts[2], !positive, (byte)decimals);
					case 0xE7:
					case 0xEF:
					case 0xA7:
					case 0xAF:
						int maximum = UShort();
						Bytes(5);
						byte[] text = maximum == 0xFFFF ? Chunks() : ShortValue();
						if (text == null) return null;
						// Non-Unicode text is always read as code page 1252, ignoring the
						// collation skipped above; SQL Server uses the collation's code page.
						return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(text) : Encoding.GetEncoding(1252).GetString(text);
					case 0xA5:
					case 0xAD:
						return UShort() == 0xFFFF ? Chunks() : ShortValue();
					case 0x22:
					case 0x23:
					case 0x63:
						UInt();
						if (type != 0x22)
							Bytes(5);
						uint size = UInt();
						if (size == uint.MaxValue) return null;
						byte[] bytes = Bytes((int)size);
						if (type == 0x22) return bytes;
						return type == 0x63 ? Encoding.Unicode.GetString(bytes) : Encoding.GetEncoding(1252).GetString(bytes);
					default:
						// SQL Server also accepts types such as money, time, datetimeoffset and
						// table-valued parameters; here they end the call with error 50000.
						throw new NotSupportedException("TDS type 0x" + type.ToString("X2") + " is not supported.");
				}
			}

			byte[] ShortValue() {
				int length = UShort();
				return length == 0xFFFF ? null : Bytes(length);
			}
		}
	}
}
