// Part of the SQL Server stand-in: builds the TDS tokens of a reply (login acknowledgement,
// environment changes, result sets, row counts, return status and errors).
using System;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text;

namespace SqlServerStandIn {
	/// <summary>
	/// Builds TDS reply tokens in a memory buffer that ToArray returns. ResultSet describes and
	/// sends rows read from a PostgreSQL reader, where SQL Server describes its own table columns.
	/// </summary>
	class TdsWriter {
		public const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;
		public const ushort CmdSelect = 0xC1, CmdInsert = 0xC3;
		public const byte Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;

		// Latin1_General_CI_AS: LCID 1033, case-insensitive, accent-sensitive, sort id 52.
		static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
		static readonly DateTime SqlEpoch = new DateTime(1900, 1, 1);

		enum Column { Int2, Int4, Int8, Bit, Float4, Float8, Guid, DateTime, Binary, Text }

		readonly MemoryStream buffer = new MemoryStream();

		public byte[] ToArray() {
			return buffer.ToArray();
		}

		public void Byte(int value) {
			buffer.WriteByte((byte)value);
		}

		public void Bytes(byte[] value) {
			buffer.Write(value, 0, value.Length);
		}

		public void UShort(int value) {
			Bytes(BitConverter.GetBytes((ushort)value));
		}

		public void Int(int value) {
			Bytes(BitConverter.GetBytes(value));
		}

		public void Long(long value) {
			Bytes(BitConverter.GetBytes(value));
		}

		// B_VARCHAR: a length in characters (one byte), then UCS-2.
		public void ShortText(string value) {
			Byte(value.Length);
			Bytes(Encoding.Unicode.GetBytes(value));
		}

		public void EnvChange(int type, string newValue, string oldValue) {
			Byte(0xE3);
			UShort(3 + 2 * (newValue.Length + oldValue.Length));
			Byte(type);
			ShortText(newValue);
			ShortText(oldValue);
		}

		public void CollationChange() {
			Byte(0xE3);
			UShort(3 + Collation.Length);
			Byte(7);
			Byte(Collation.Length);
			Bytes(Collation);
			Byte(0);
		}

		public void LoginAck(string programName) {
			Byte(0xAD);
			UShort(10 + 2 * programName.Length);
			Byte(1);
			// TDS 7.4, high byte first.
			Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
			ShortText(programName);
			Bytes(new byte[] { 12, 0, 0x07, 0xD0 });
		}

		public void DoneToken(byte token, int status, int command, long rows) {
			Byte(token);
			UShort(status);
			UShort(command);
			Long(rows);
		}

		public void ReturnStatus(int value) {
			Byte(0x79);
			Int(value);
		}

		public void Error(int number, string message, string procedure) {
			var server = "127.0.0.1";
			Byte(0xAA);
			UShort(4 + 1 + 1 + 2 + 2 * message.Length + 1 + 2 * server.Length + 1 + 2 * procedure.Length + 4);
			Int(number);
			Byte(1);
			Byte(16);
			UShort(message.Length);
			Bytes(Encoding.Unicode.GetBytes(message));
			ShortText(server);
			ShortText(procedure);
			Int(1);
		}

		/// <summary>
		/// Writes one result set (column metadata and rows) read from PostgreSQL and returns the
		/// number of rows. Column names take the spelling the query used (PostgreSQL folds them
		/// to lower case).
		/// </summary>
		public long ResultSet(DbDataReader reader, Func<string, string> columnName) {
			int count = reader.FieldCount;
			var columns = new Column[count];
			Byte(0x81);
			UShort(count);
			for (int i = 0; i < count; i++) {
				columns[i] = ColumnOf(reader.GetFieldType(i));
				Int(0);
				// Every column is marked nullable with user type 0, whereas SQL Server sends each
				// column's own flags.
				UShort(0x0001);
				TypeInfo(columns[i]);
				ShortText(columnName(reader.GetName(i)));
			}
			long rows = 0;
			while (reader.Read()) {
				Byte(0xD1);
				for (int i = 0; i < count; i++)
					Value(columns[i], reader.IsDBNull(i) ? null : reader.GetValue(i));
				rows++;
			}
			return rows;
		}

		static Column ColumnOf(Type type) {
			if (type == typeof(short)) return Column.Int2;
			if (type == typeof(int)) return Column.Int4;
			if (type == typeof(long)) return Column.Int8;
			if (type == typeof(bool)) return Column.Bit;
			if (type == typeof(float)) return Column.Float4;
			// Decimal columns go out as eight-byte floats, while SQL Server sends them as decimal
			// or numeric with their precision and scale.
			if (type == typeof(double) || type == typeof(decimal)) return Column.Float8;
			if (type == typeof(Guid)) return Column.Guid;
			if (type == typeof(DateTime)) return Column.DateTime;
			if (type == typeof(byte[])) return Column.Binary;
			return Column.Text;
		}

		void TypeInfo(Column column) {
			switch (column) {
				case Column.Int2: Byte(0x26); Byte(2); break;
				case Column.Int4: Byte(0x26); Byte(4); break;
				case Column.Int8: Byte(0x26); Byte(8); break;
				case Column.Bit: Byte(0x68); Byte(1); break;
				case Column.Float4: Byte(0x6D); Byte(4); break;
				case Column.Float8: Byte(0x6D); Byte(8); break;
				case Column.Guid: Byte(0x24); Byte(16); break;
				case Column.DateTime: Byte(0x6F); Byte(8); break;
				// varbinary(max) and nvarchar(max): values go as partly length-prefixed chunks.
				case Column.Binary: Byte(0xA5); UShort(0xFFFF); break;
				// Any type not matched above becomes nvarchar(max) with one fixed collation,
				// unlike SQL Server, which sends each column's declared type and collation.
				default: Byte(0xE7); UShort(0xFFFF); Bytes(Collation); break;
			}
		}

		void Value(Column column, object value) {
			if (value == null) {
				if (column == Column.Binary || column == Column.Text)
					Long(-1);
				else
					Byte(0);
				return;
			}
			switch (column) {
				case Column.Int2: Byte(2); Bytes(BitConverter.GetBytes((short)value)); break;
				case Column.Int4: Byte(4); Int((int)value); break;
				case Column.Int8: Byte(8); Long((long)value); break;
				case Column.Bit: Byte(1); Byte((bool)value ? 1 : 0); break;
				case Column.Float4: Byte(4); Bytes(BitConverter.GetBytes((float)value)); break;
				case Column.Float8: Byte(8); Bytes(BitConverter.GetBytes(Convert.ToDouble(value))); break;
				case Column.Guid: Byte(16); Bytes(((Guid)value).ToByteArray()); break;
				case Column.DateTime: Byte(8); DateTimeValue((DateTime)value); break;
				case Column.Binary: Chunked((byte[])value); break;
				default: Chunked(Encoding.Unicode.GetBytes(Convert.ToString(value, CultureInfo.InvariantCulture))); break;
			}
		}

		// datetime: days since 1900-01-01, then three-hundredths of a second since midnight.
		void DateTimeValue(DateTime value) {
			int days = (value.Date - SqlEpoch).Days;
			long ticks = (long)Math.Round(value.TimeOfDay.TotalMilliseconds * 0.3);
			if (ticks >= 25920000) {
				days++;
				ticks = 0;
			}
			Int(days);
			Int((int)ticks);
		}

		void Chunked(byte[] data) {
			Long(data.Length);
			if (data.Length > 0) {
				Int(data.Length);
				Bytes(data);
			}
			Int(0);
		}
	}
}
