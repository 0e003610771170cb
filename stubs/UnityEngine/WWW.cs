// Stand-in for the Unity engine (WWW, WWWForm): real HTTP GET, or a form POST, run in the background.
// With GAME_SERVER=host:port every request goes to http://host:port + the original path and query.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value));
		public void AddField(string fieldName, int i) => AddField(fieldName, i.ToString());
	}

	public class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(20) };
		volatile bool done;
		string err;
		byte[] data;

		public WWW(string url) : this(url, null) { }
		public WWW(string url, WWWForm form)
		{
			var uri = new Uri(url);
			var server = Environment.GetEnvironmentVariable("GAME_SERVER");
			if (!string.IsNullOrEmpty(server)) uri = new Uri("http://" + server + uri.PathAndQuery);
			Task.Run(async () =>
			{
				try
				{
					// The game's fixed addresses are never contacted: without GAME_SERVER they fail at once.
					if (uri.Host == "203.0.113.10" || uri.Host.EndsWith(".example")) throw new HttpRequestException("Cannot connect to destination host");
					using var resp = form == null ? await client.GetAsync(uri) : await client.PostAsync(uri, new FormUrlEncodedContent(form.fields));
					data = await resp.Content.ReadAsByteArrayAsync();
					if (!resp.IsSuccessStatusCode) err = (int)resp.StatusCode + " " + resp.ReasonPhrase;
				}
				catch (Exception e) { err = e.Message; }
				done = true;
			});
		}

		public bool isDone => done;
		public string error => done ? err : null;
		public byte[] bytes => done ? data ?? new byte[0] : new byte[0];
		public string text => Encoding.UTF8.GetString(bytes);
		// A blank texture when the bytes are a PNG or JPEG picture.
		public Texture2D texture { get { var b = bytes; return b.Length > 3 && (b[0] == 0x89 && b[1] == 'P' || b[0] == 0xFF && b[1] == 0xD8) ? new Texture2D() : null; } }
	}
}
