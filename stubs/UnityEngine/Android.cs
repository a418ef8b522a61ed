// Stand-in for Unity's Android runtime bridge and its WWW requests. Every Java call is recorded (class, method,
// arguments) where a test can read it and returns a default value; the services behind it (ads, billing, toast)
// answer nothing, so billing stays unpaid. WWW makes a real HTTP request.
using System;
using System.Collections.Generic;
using System.Net.Http;

namespace UnityEngine
{
	public delegate void AndroidJavaRunnable ();

	public class AndroidJavaObject : IDisposable
	{
		// Each call as "class.method(arg, ...)".
		public static readonly List<string> calls = new List<string> ();
		protected readonly string className;

		public AndroidJavaObject (string className, params object[] args)
		{
			this.className = className;
			Record ("<init>", args);
		}

		protected object Record (string method, object[] args, Type result = null)
		{
			calls.Add (className + "." + method + "(" + string.Join (", ", args) + ")");
			// Runs the runnable at once on the calling thread, where Unity would hand it to
			// Android to run on the UI thread.
			if (method == "runOnUiThread" && args.Length == 1 && args [0] is AndroidJavaRunnable)
				((AndroidJavaRunnable)args [0]) ();
			// Returns a new recording object named after the call, not a wrapped Java object as
			// Unity would.
			if (result == typeof(AndroidJavaObject))
				return new AndroidJavaObject (className + "." + method);
			return result != null && result.IsValueType ? Activator.CreateInstance (result) : null;
		}

		public void Call (string method, params object[] args) { Record (method, args); }
		public T Call<T> (string method, params object[] args) { return (T)Record (method, args, typeof(T)); }
		public void CallStatic (string method, params object[] args) { Record (method, args); }
		public T CallStatic<T> (string method, params object[] args) { return (T)Record (method, args, typeof(T)); }
		public T GetStatic<T> (string field) { return (T)Record (field, new object[0], typeof(T)); }
		/// <summary>
		/// Releases nothing, unlike Unity, where Dispose frees the Java reference.
		/// </summary>
		public void Dispose () { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) : base (className)
		{
		}
	}

	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>> ();
		public void AddField (string name, string value) { fields.Add (new KeyValuePair<string, string> (name, value)); }
	}

	public class WWW
	{
		static readonly HttpClient client = new HttpClient ();
		readonly System.Threading.Tasks.Task<HttpResponseMessage> request;
		string body;

		public WWW (string url)
		{
			request = client.GetAsync (url);
		}
		public WWW (string url, WWWForm form)
		{
			request = client.PostAsync (url, new FormUrlEncodedContent (form.fields));
		}

		public bool isDone { get { return request.IsCompleted; } }
		public string error {
			get {
				if (!request.IsCompleted)
					return null;
				if (request.IsFaulted)
					return request.Exception.GetBaseException ().Message;
				return request.Result.IsSuccessStatusCode ? null : ((int)request.Result.StatusCode).ToString ();
			}
		}
		public string text {
			get {
				if (body == null && request.IsCompleted && !request.IsFaulted)
					body = request.Result.Content.ReadAsStringAsync ().Result;
				return body ?? "";
			}
		}
	}
}
