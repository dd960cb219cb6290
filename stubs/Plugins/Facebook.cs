// Stand-in for the Facebook sign-in service SDK: users, friends, pictures and tokens come from the JSON file named by FB_USERS_FILE.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.Json.Nodes;
using UnityEngine;

namespace Facebook
{
    public enum HttpMethod { GET, POST, DELETE }
}

public delegate void InitDelegate();
public delegate void HideUnityDelegate(bool isUnityShown);
public delegate void FacebookDelegate(FBResult result);

public class FBResult
{
    public FBResult(string text, string error = null) { Text = text; Error = error; }
    public string Text { get; private set; }
    public string Error { get; private set; }
    /// <summary>
    /// Always null in this stub, while the SDK's FBResult gives the downloaded image for picture
    /// requests.
    /// </summary>
    public Texture2D Texture { get { return null; } }
}

public static class FB
{
    public class AppRequestRecord
    {
        public string message, data, title;
        public string[] to, excludeIds;
        public List<object> filters;
        public int? maxRecipients;
    }
    public static readonly List<AppRequestRecord> AppRequests = new List<AppRequestRecord>();
    public static string UsersFile;
    public static bool Offline;
    const string SessionKey = "FB.standin.session";

    public static bool IsInitialized { get; private set; }
    public static string AppId = "0";
    public static bool IsLoggedIn { get { return IsInitialized && !string.IsNullOrEmpty(PlayerPrefs.GetString(SessionKey, "")) && Find(UserId) != null; } }
    public static string UserId { get { return PlayerPrefs.GetString(SessionKey, ""); } }
    public static string AccessToken { get { var u = Find(UserId); return u == null ? "" : (string)u["token"]; } }

    static JsonNode Load()
    {
        var path = UsersFile ?? Environment.GetEnvironmentVariable("FB_USERS_FILE");
        if (string.IsNullOrEmpty(path) || !File.Exists(path)) return null;
        return JsonNode.Parse(File.ReadAllText(path));
    }
    static JsonNode Find(string id)
    {
        var doc = Load();
        if (doc == null || string.IsNullOrEmpty(id)) return null;
        foreach (var u in doc["users"].AsArray()) if ((string)u["id"] == id) return u;
        return null;
    }

    /// <summary>
    /// Ignores onHideUnity and authResponse and finishes at once, while the SDK's Init loads
    /// asynchronously and calls onHideUnity when Unity is hidden.
    /// </summary>
    public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity = null, string authResponse = null)
    {
        IsInitialized = true;
        if (onInitComplete != null) onInitComplete();
    }

    /// <summary>
    /// Ignores scope and shows no dialog; it signs in the file's "me" user, while the SDK asks the
    /// user to log in and grant the permissions.
    /// </summary>
    public static void Login(string scope = "", FacebookDelegate callback = null)
    {
        FBResult r;
        var doc = Load();
        if (Offline) r = new FBResult("", "Network error");
        else if (doc == null) r = new FBResult("", "No Facebook users file (FB_USERS_FILE)");
        else
        {
            var me = (string)doc["me"];
            PlayerPrefs.SetString(SessionKey, me);
            r = new FBResult("{\"is_logged_in\":true,\"user_id\":\"" + me + "\",\"access_token\":\"" + AccessToken + "\"}");
        }
        if (callback != null) callback(r);
    }

    /// <summary>
    /// method and formData are ignored, so each query is read from the users file; the SDK sends it
    /// to the Graph API.
    /// </summary>
    public static void API(string query, Facebook.HttpMethod method, FacebookDelegate callback = null, Dictionary<string, string> formData = null)
    {
        FBResult r;
        if (Offline) r = new FBResult("", "Network error");
        else if (!IsLoggedIn) r = new FBResult("", "An active access token must be used to query information about the current user.");
        else r = Answer(query);
        if (callback != null) callback(r);
    }

    static FBResult Answer(string query)
    {
        var parts = query.TrimStart('/').Split('?')[0].Split('/');
        var who = Find(parts[0] == "me" ? UserId : parts[0]);
        if (who == null) return new FBResult("", "Unknown object " + parts[0]);
        if (parts.Length == 1) return new FBResult(UserJson(who).ToJsonString());
        if (parts.Length == 2 && parts[1] == "friends")
        {
            var data = new JsonArray();
            var friends = who["friends"] as JsonArray;
            if (friends != null) foreach (var f in friends) { var u = Find((string)f); if (u != null) data.Add(UserJson(u)); }
            return new FBResult(new JsonObject { ["data"] = data, ["summary"] = new JsonObject { ["total_count"] = data.Count } }.ToJsonString());
        }
        return new FBResult("", "Unsupported query " + query);
    }

    static JsonObject UserJson(JsonNode u)
    {
        var name = (string)u["name"] ?? "";
        var pic = (string)u["picture"];
        return new JsonObject
        {
            ["first_name"] = name.Split(' ')[0],
            ["name"] = name,
            ["id"] = (string)u["id"],
            ["picture"] = new JsonObject { ["data"] = new JsonObject { ["url"] = pic ?? "", ["is_silhouette"] = string.IsNullOrEmpty(pic) } }
        };
    }

    public static void AppRequest(string message, string[] to = null, List<object> filters = null, string[] excludeIds = null, int? maxRecipients = null, string data = "", string title = "", FacebookDelegate callback = null)
    {
        AppRequests.Add(new AppRequestRecord { message = message, to = to, filters = filters, excludeIds = excludeIds, maxRecipients = maxRecipients, data = data, title = title });
        if (callback != null) callback(new FBResult("{\"request\":\"" + AppRequests.Count + "\",\"to\":[]}"));
    }
}
