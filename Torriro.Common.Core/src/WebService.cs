// WebService: a GET on one of the program's REST services (product server, licence server) and
// its answer, a JSON array, read into a list.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Web.Script.Serialization;

namespace Torriro.Common.Core
{
	public class WebService
	{
		/// <summary>
		/// The address, or null when it is not a valid absolute one.
		/// </summary>
		public static Uri NewUri(string address)
		{
			Uri uri;
			return Uri.TryCreate(address, UriKind.Absolute, out uri) ? uri : null;
		}

		/// <summary>
		/// The items the service answers with, or null when it cannot be reached or answers with
		/// something else; timeout is in milliseconds.
		/// </summary>
		public static List<T> LoadData<T>(Uri uri, int timeout = 100000)
		{
			try
			{
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
				request.Method = "GET";
				request.Timeout = timeout;
				using (WebResponse response = request.GetResponse())
				using (StreamReader reader = new StreamReader(response.GetResponseStream()))
				{
					JavaScriptSerializer serializer = new JavaScriptSerializer();
					serializer.MaxJsonLength = int.MaxValue;
					return serializer.Deserialize<List<T>>(reader.ReadToEnd());
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				return null;
			}
		}
	}
}
