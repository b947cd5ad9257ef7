using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Torriro.Common {
	/// <summary>
	/// Wrapper class for accesing SQL Server through ADO.NET
	/// </summary>
	public class DatabaseUtil {
		[ThreadStatic]
		private static SqlCommand command;
		private static readonly List<SqlCommand> activeCommands = new List<SqlCommand>();

		private static SqlCommand Track(SqlCommand cmd) {
			lock (activeCommands) activeCommands.Add(cmd);
			cmd.Disposed += (s, e) => { lock (activeCommands) activeCommands.Remove(cmd); };
			return cmd;
		}

		/// <summary>
		/// Executes the specified query string and returns an array of the column at the specified
		/// index.
		/// </summary>
		/// <param name="connectionString">Connection string.</param>
		/// <param name="query">Query string.</param>
		/// <param name="columnIndex">Index of the column to return.</param>
		public static object[] GetQueryResults(
			string connectionString, 
			string query, 
			int columnIndex) 
		{
			List<object> objects = new List<object>();
			try {
				using (SqlConnection connection = new SqlConnection(connectionString)) {
					connection.Open();
					using (command = Track(new SqlCommand(query, connection))) {
						using (SqlDataReader reader = command.ExecuteReader()) {
							while (reader.Read()) {
								objects.Add(reader.GetValue(columnIndex));
							}
						}
					}
				}
			} catch (Exception ex) {
				EventLogger.LogException(ex);
				return null;
			}
			return objects.ToArray();
		}

		/// <summary>
		/// Executes the specified query string and returns an array of all of the columns.
		/// </summary>
		/// <param name="connectionString">Connection string.</param>
		/// <param name="query">Query string.</param>
		public static List<object[]> GetQueryResults(
			string connectionString, 
			string query) 
		{
			List<object[]> results = new List<object[]>();
			
			try {
				using (SqlConnection connection = new SqlConnection(connectionString)) {
					connection.Open();
					using (command = Track(new SqlCommand(query, connection))) {
						using (SqlDataReader reader = command.ExecuteReader()) {
							while (reader.Read()) {
								object[] values = new object[reader.FieldCount];
								reader.GetValues(values);
								results.Add(values);
							}
						}
					}
				}
			} catch (Exception ex) {
				EventLogger.LogException(ex);
				return null;
			}
			return results;
		}

		/// <summary>
		/// Opens a connection and returns true if connection was successful.
		/// </summary>
		/// <param name="connectionString">Connection string.</param>
		public static bool CanConnect(string connectionString) {
			try {
				using (SqlConnection connection = new SqlConnection(connectionString)) {
					connection.Open();
					return true;
				}
			} catch (Exception ) {
				return false;
			}
		}

		/// <summary>
		/// Executes an SQL command, including INSERT, DELETE, and UPDATE. 
		/// </summary>
		/// <param name="connectionString"></param>
		/// <param name="sql"></param>
		/// <returns></returns>
		public static int ExecuteSQLCommand(
			string connectionString,
			string sql)
		{
			try {
				using (SqlConnection connection = new SqlConnection(connectionString)) {
					connection.Open();
					using (command = Track(new SqlCommand(sql, connection))) {
						return command.ExecuteNonQuery();
					}
				}
			} catch (Exception ex) {
				// log the exception here
				EventLogger.LogException(ex);
				return -2;
			}
		}
		
		/// <summary>
		/// Executes a stored procedure with the specified parameters and returns
		/// the results as an array of objects.
		/// </summary>
		/// <param name="connectionString"></param>
		/// <param name="procName"></param>
		/// <param name="paramNames"></param>
		/// <param name="paramTypes"></param>
		/// <param name="paramValues"></param>
		/// <returns></returns>
		public static List<object[]> ExecuteStoredProcedure(
			string connectionString,
			string procName,
			string[] paramNames,
			SqlDbType[] paramTypes,
			object[] paramValues) 
		{
			if (paramNames == null)
				paramNames = new string[0];
			if (paramTypes == null)
				paramTypes = new SqlDbType[0];
			if (paramValues == null)
				paramValues = new object[0];
			if (paramNames.Length != paramTypes.Length ||
				paramNames.Length != paramValues.Length) 
			{
				return null;
			}

			List<object[]> returnValues = new List<object[]>();
			try {
				using (SqlConnection connection = new SqlConnection(connectionString)) {
					using (command = Track(new SqlCommand(procName, connection))) {
						command.CommandType = CommandType.StoredProcedure;
						// add the parameters
						for (int i = 0; i < paramNames.Length; ++i)
							command.Parameters.Add("@" + paramNames[i], paramTypes[i]).Value = paramValues[i];
						command.Parameters.Add("@ReturnVal", SqlDbType.Int).Direction = ParameterDirection.ReturnValue;
						connection.Open();
						using (SqlDataReader reader = command.ExecuteReader()) {
							while (reader.Read()) {
								object[] values = new object[reader.FieldCount];
								reader.GetValues(values);
								returnValues.Add(values);
							}
						}
					}
				}
			} catch (Exception ex) {
				// just log the exception here and continue
				EventLogger.LogException(procName, ex);
				returnValues.Add(new object[]{ "Error: " + ex.Message });
			}

			return returnValues;
		}

		/// <summary>
		/// Cancels the currently running SQL queries.
		/// </summary>
		public static void CancelQuery() {
			lock (activeCommands) {
				foreach (SqlCommand c in activeCommands)
					c.Cancel();
			}
		}
	}
}
