/*
 * Static helpers for JSON over HTTP: GET with optional extra query parameters and form-encoded
 * POST, each sending the stored token as an x-api-token header when it is set. Success means
 * status 200, and any other status becomes a BussinessError built from the JSON error body.
 */
using Common;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;

namespace renlenex
{
	class HttpUtil
	{
		public static string Token { get; set; }

		/// <summary>
		/// A new client per call, so a change to Token applies to the next request.
		/// </summary>
		private static HttpClient GetClient()
		{
			var ret = new HttpClient();
			if (!string.IsNullOrEmpty(Token))
			{
				ret.DefaultRequestHeaders.Add("x-api-token", Token);
			}
			return ret;
		}

		public static async Task<T> Get<T>(string url)
		{
			var ub = new UriBuilder(url);
			return await Get<T>(ub.Uri);
		}
		public static async Task<T> Get<T>(string url, NameValueCollection queries)
		{
			var ub = new UriBuilder(url);
			var queryString = HttpUtility.ParseQueryString(ub.Query);
			// NameValueCollection.Add keeps keys already in the URL and appends the new values, so
			// a repeated key ends up with both.
			queryString.Add(queries);
			ub.Query = queryString.ToString();
			return await Get<T>(ub.Uri);
		}
		public static async Task<T> Get<T>(Uri uri)
		{
			var client = GetClient();
			var response = await client.GetAsync(uri);
			if (response.StatusCode == HttpStatusCode.OK)
			{
				return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync());
			}
			else
			{
				throw await ReadError(response);
			}
		}

		public static async Task Post(string url, Dictionary<string, string> formData)
		{
			var client = GetClient();
			var content = new FormUrlEncodedContent(formData);
			var response = await client.PostAsync(url, content);
			if (response.StatusCode != HttpStatusCode.OK)
			{
				throw await ReadError(response);
			}
		}

		public static async Task<T> Post<T>(string url, Dictionary<string, string> formData)
		{
			var client = GetClient();
			var content = new FormUrlEncodedContent(formData);
			var response = await client.PostAsync(url, content);
			if (response.StatusCode == HttpStatusCode.OK)
			{
				return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync());
			}
			else
			{
				throw await ReadError(response);
			}
		}

		/// <summary>The server's error, or the HTTP status when the body holds none.</summary>
		private static async Task<BussinessError> ReadError(HttpResponseMessage response)
		{
			var error = Newtonsoft.Json.JsonConvert.DeserializeObject<ErrorResult>(await response.Content.ReadAsStringAsync());
			// error is null only when the body deserializes to nothing, as with an empty body, and
			// then the status code and reason phrase are used; a JSON object without Code gives 0,
			// not the status.
			return new BussinessError(error?.Code ?? (int)response.StatusCode, error?.Message ?? response.ReasonPhrase);
		}
	}

	class BussinessError : Exception
	{
		public int Code { get; private set; }

		public BussinessError(int code, string message) : base(message)
		{
			this.Code = code;
		}
	}

	/// <summary>
	/// Shape of the error body; Json.NET matches these names to JSON keys without regard to case by
	/// default.
	/// </summary>
	class ErrorResult
	{
		public int Code { get; set; }
		public string Message { get; set; }
	}

	public class DataResponse
	{
		public int code;
		public uint data;
	}
}
