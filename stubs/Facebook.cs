// Stand-in for the Facebook SDK, a plain sign-in stand-in: nothing reaches Facebook; sign-in succeeds and posts are printed.
using System;
using System.Linq;
using UnityEngine;

namespace Facebook
{
	public enum HttpMethod { GET, POST, DELETE }
}

public class FBResult
{
	public string Error;
}

public static class FB
{
	public static bool IsLoggedIn { get; private set; }

	public static void Init(Action onInitComplete)
	{
		Debug.Log("[facebook] initialised");
		onInitComplete();
	}

	public static void Login(string scope, Action<FBResult> callback)
	{
		IsLoggedIn = true;
		Debug.Log("[facebook] signed in, asking for " + scope);
		callback(new FBResult());
	}

	public static void API(string query, Facebook.HttpMethod method, Action<FBResult> callback, WWWForm formData)
	{
		Debug.Log("[facebook] " + method + " " + query + string.Concat(formData.files.Select(f => ", " + f.field + " " + f.fileName + " (" + f.data.Length + " bytes)")));
		callback(new FBResult());
	}
}
