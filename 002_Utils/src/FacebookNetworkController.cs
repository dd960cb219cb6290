using System;
using System.Collections.Generic;
using Facebook;
using SimpleJSON;
using UnityEngine;

//Controller que maneja el apartado de redes(login, invite friends, etc.).
//NOTA: Requiere el archivo de Facebook SDK instalado en el path Scripts/Facebook/.
public class FacebookNetworkController : MonoBehaviour
{

    //Key para recibir el nombre en el diccionario de FilterUserData.
    public const string NAME_KEY = "name";

    //Key para recibir el url de la imagen en el diccionario de FilterUserData.
    public const string IMAGE_KEY = "image";

    //Key para recibir la bandera de si es la imagen default del facebook en el diccionario de FilterUserData.
    public const string DEFAULTIMAGE_KEY = "defaultImage";
    //Mensaje inicial de invitación para los amigos.
    public string m_inviteMessageText;
    //Tamaño de la imagen del avatar que piden: Por defecto 100px
    public int m_avatarSize;

    private bool m_isLoaded;
    private bool m_isLogged;
    private string m_userId;
    private string m_userName;
    private string m_accessToken;
    private Action<bool> m_onLoginAction;
    private Dictionary<string,object> m_lastUserData;
    private Dictionary<string, Dictionary<string, object>> m_lastFriendsData;

    void Start()
    {
        m_isLoaded = false;
        m_isLogged = false;
        m_lastFriendsData = null;
        m_lastUserData = null;
        FB.Init(onInitComplete);
    }

    /// <summary>
    /// Realiza el login de Facebook, si ya hizo login nada mas obtiene el ID/token de Facebook.
    /// </summary>
    /// <param name="onLoginAction"> Notifica si fue bien realizado el login(True) o falló(False)</param>
    public void login(Action<bool> onLoginAction = null)
    {
        m_onLoginAction = onLoginAction;
        m_isLogged = false;
        m_accessToken = string.Empty;
        m_userId = string.Empty;
        if (!FB.IsLoggedIn)
        {
            FB.Login("email,public_profile,user_friends", onLogin);
        }
        else
        {
            m_accessToken = FB.AccessToken;
            m_userId = FB.UserId;
            getUserData((Dictionary<string, object> data) =>
            {
                if (data != null)
                {
                    // Throws if the cached data came from a different key set; data is null when
                    // the request failed, and in that case the name is left unchanged.
                    m_userName = (string)data[NAME_KEY];
                }
                m_isLogged = true;
                if (onLoginAction != null)
                {
                    onLoginAction.Invoke(true);
                }
            });
        }
    }

    /// <summary>
    /// Obtiene el nombre, la imagen y la bandera si es default de tu perfil en Facebook(Si haz hecho login).
    /// Guarda la instancia del ultimo request.
    /// </summary>
    /// <param name="onGetUserData">Nombre, la imagen y la bandera default recibidos; Puede estar null.</param>
    public Dictionary<string,object> getUserData(Action<Dictionary<string,object>> onGetUserData = null)
    {
        // Returns the cached data, or null while the first request is still pending, so callers
        // should rely on the callback.
        if (m_lastUserData != null)
        {
            if(onGetUserData!=null){
                onGetUserData.Invoke(m_lastUserData);
			}
        }
        else
        {
            FB.API("me?fields=first_name,picture.width(" + m_avatarSize + ").height(" + m_avatarSize + "),id",
                HttpMethod.GET, result =>
                {
                    if (result.Error != null)
                    {
                        Debug.Log("FAIL:" + result.Error);
						if(onGetUserData!=null){
							onGetUserData.Invoke(null);
						}
                    }
                    else
                    {
                        m_lastUserData = filterUserData(result.Text);
						if(onGetUserData!=null){
							onGetUserData.Invoke(m_lastUserData);
						}
                    }
                }
            );
        }
        return m_lastUserData;
    }

    /// <summary>
    /// Obtiene el diccionario con los datos amigos: nombre, la imagen y la bandera si es default de tu perfil en Facebook(Si haz hecho login).
    /// Guarda la instancia del ultimo request.
    /// </summary>
    /// <param name="onGetFriendsListAction">Key del amigo como diccionario: puede estar null;</param>
    public void getFacebookFriendsList(Action<Dictionary<string, Dictionary<string, object>>> onGetFriendsListAction = null)
    {
        if (m_lastFriendsData != null)
        {
            // Invoked without a null check, so a null callback throws once the data is cached.
            // This branch is reached only if m_lastFriendsData is set, and nothing here ever
            // assigns it, so each call makes a new request. When not logged in, the callback never
            // runs.
            onGetFriendsListAction(m_lastFriendsData);
        }
        else
        {
            if (m_isLogged)
            {
                FB.API("/me/friends?fields=first_name,picture.width(" + m_avatarSize + ").height(" + m_avatarSize + "),id", HttpMethod.GET, result =>
                {
                    if (result.Error != null)
                    {
                        if (onGetFriendsListAction != null)
                        {
                            onGetFriendsListAction.Invoke(null);
                        }
                    }
                    else
                    {
                        if (onGetFriendsListAction != null)
                        {
                            onGetFriendsListAction.Invoke(filterFriendsList(result.Text));
                        }
                    }
                });
            }
        }
    }

    /// <summary>
    /// Invitas a los amigos de Facebook que no tienen la aplicación instalada a jugar.
    /// </summary>
    public void inviteFriends()
    {
        string message = m_inviteMessageText;
        var filters = new List<object> { "app_non_users" };
        FB.AppRequest(message: message, to: null, filters: filters, excludeIds: null, maxRecipients:null, data:string.Empty, title:string.Empty, callback:null);
    }

    /*Callback al inicializar el Facebook SDK.*/
    private void onInitComplete()
    {
        m_isLoaded = true;
        // Reflects a session that persisted from before, but m_userId and the token stay empty
        // until login() is called.
        m_isLogged = FB.IsLoggedIn;
    }

    /*Callback después del login del usuario*/
    private void onLogin(FBResult result)
    {
        // A null result falls through to the IsLoggedIn check.
        if (result != null && result.Error != null)
        {
            Debug.LogError("Error Response:\n" + result.Error);
            if (m_onLoginAction != null)
            {
                m_onLoginAction.Invoke(false);
            }
        }
        else if (!FB.IsLoggedIn)
        {
            Debug.LogWarning("Login cancelled by Player or internet conection fail. Logging out");
            if (m_onLoginAction != null)
            {
                m_onLoginAction.Invoke(false);
            }
        }
        else
        {
            m_accessToken = FB.AccessToken;
            m_userId = FB.UserId;
            m_isLogged = true;
            Debug.Log("Facebook user id =" + m_userId);
            // Success is reported even if fetching the user data fails, and in that case the user
            // name stays unset.
            getUserData((Dictionary<string, object> data) => {
                if (data != null) m_userName = (string)data[NAME_KEY];
                if (m_onLoginAction != null)
                {
                    m_onLoginAction.Invoke(true);
                }
            });
        }
    }

    /// <summary>
    /// Retorna el token de acceso del user obtenido después del login.
    /// </summary>
    public string getAccessToken()
    {
        return m_accessToken;
    }

    /// <summary>
    /// Retorna el id del user obtenido después del login.
    /// </summary>
    public string getUserId()
    {
        return m_userId;
    }

    /// <summary>
    /// Retorna el nombre del user obtenido después del login.
    /// </summary>
    public string getUserName()
    {
        return m_userName;
    }

    public bool isLoaded()
    {
        return m_isLoaded;
    }
    public bool isLogged()
    {
        return m_isLogged;
    }

    /*Filtra el diccionario de datos de usuario.*/
    private Dictionary<string, object> filterUserData(string jsonData)
    {
        JSONNode response = JSON.Parse(jsonData);
        Dictionary<string, object> data = new Dictionary<string, object>();
        data.Add(NAME_KEY, response["first_name"].Value);
        data.Add(IMAGE_KEY, response["picture"]["data"]["url"].Value);
        // Missing fields give empty strings or false and do not throw.
        data.Add(DEFAULTIMAGE_KEY, response["picture"]["data"]["is_silhouette"].AsBool);
        return data;
    }

    /*Filtra la lista de amigos y la imagen de cada uno.*/
    private Dictionary<string, Dictionary<string, object>> filterFriendsList(string jsonData)
    {
        JSONNode response = JSON.Parse(jsonData);
        JSONArray friendsList = (JSONArray)response["data"];
        Dictionary<string, Dictionary<string, object>> dictionary = new Dictionary<string, Dictionary<string, object>>();
        try
        {
            if (friendsList != null)
            {
                foreach (JSONNode node in friendsList.Childs)
                {
                    Dictionary<string, object> data = new Dictionary<string, object>();
                    data.Add("name", node["first_name"].Value);
                    data.Add("image", node["picture"]["data"]["url"].Value);
                    data.Add("defaultImage", node["picture"]["data"]["is_silhouette"].AsBool);
                    // A duplicate friend id throws, and the catch then returns the friends
                    // gathered so far.
                    dictionary.Add(node["id"].Value, data);
                }
            }
        }
        catch (Exception ex)
        {
            Debug.LogError(ex.Message);
        }
        return dictionary;
    }
}
