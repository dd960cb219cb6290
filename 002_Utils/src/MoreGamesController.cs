using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

//Controller que muestra el panel de los demas juegos de la empresa.
public class MoreGamesController : PopUp
{
    //GAMEID_KEY: Key para acceder al game ID en el archivo json.
    //MOREGAMESFILE_KEY: Key del bool para saber si el archivo no necesita ser sobrescrito
    //MOREGAMESFILE_NAME: Nombre del archivo que guarda los datos de los demas juegos.
    //NAME_KEY: Key para acceder al nombre del juego en el archivo json.
    //IMAGE_KEY:Key para acceder a la imagen de cada juego en el archivo json.
    //DEFAULT_URL: Key para acceder a la URL por default del juego en el archivo json.
    //AMAZON_URL: Key para acceder a la URL del juego en tienda amazon en el archivo json.
    //ANDROID_URL: Key para acceder a la URL del juego en tienda de android en el archivo json.
    //IOS_URL: Key para acceder a la URL del juego en tienda de apple en el archivo json.
    //WINDOWSPHONE_URL: Key para acceder a la URL del juego en tienda de microsoft en el archivo json.
    //PROMOTIONID_KEY:Key para acceder al ID de promocion en el archivo json.
    //PROMOTIONPORTRAITIMAGE_KEY:Key para acceder a la imagen de promocion en posición vertical en el archivo json.
    //PROMOTIONLANDSCAPEIMAGE_KEY:Key para acceder a la imagen de promocion en posición horizontal en el archivo json.
    public const string GAMEID_KEY = "id";
    public const string MOREGAMESFILE_KEY = "MOREGAMES_SAVED";
    public const string MOREGAMESFILE_NAME = "moregames.txt";
    public const string NAME_KEY = "name";
    public const string IMAGE_KEY = "image";
    public const string DEFAULT_URL = "default_url";
    public const string AMAZON_URL = "amazon_url";
    public const string ANDROID_URL = "android_url";
    public const string IOS_URL = "ios_url";
    public const string WINDOWSPHONE_URL = "windowsphone_url";
    public const string PROMOTIONID_KEY = "promotion_id";
    public const string PROMOTIONPORTRAITIMAGE_KEY = "promotion_image_portrait";
    public const string PROMOTIONLANDSCAPEIMAGE_KEY = "promotion_image_landscape";

    public string m_urlData;
    public int m_minItemsCreation;
    public string m_currentGameName;
    public UIScrollView m_scrollView;
    public GameObject m_gameItemPrefab;
    public int m_itemOffSetY;
    public int m_itemSizeY;
    public bool m_amazonBuild;
    public GameObject m_loadingLabel;
    public GameObject m_refrehPanel;

    private List<MoreGamesItem> m_items;
    private bool m_isLoaded;
    private string m_urlAux;

    public static MoreGamesController instance;

    /// <summary>
    /// Registers the shared instance, then loads the list once so it is ready before the panel is
    /// first shown; the first load ends by deactivating this object.
    /// </summary>
    private void Start()
    {
        m_isLoaded = false;
        instance = this;
        loadList(false);
    }

    /// <summary>
    /// A failed or empty load shows the refresh panel. Only the first load (refresh false) marks
    /// the controller loaded and hides it, so a refresh leaves the panel visible.
    /// </summary>
    public void loadList(bool refresh)
    {
        m_refrehPanel.SetActive(false);
        m_loadingLabel.SetActive(true);
        StartCoroutine(loadMoreGamesData(( List<Dictionary<string, string>> list) =>
        {
            m_scrollView.ResetPosition();
            if (list != null)
            {
                // Items are created in whole batches, so there can be more items than entries; the
                // extra ones stay unconfigured and their click does nothing.
                createScrollItems(list.Count);
                // Separate write index so entries that are skipped (missing name or image, or this
                // same game) leave no gaps. Example: if entry 1 is this game, entry 2 fills item
                // 1.
                int indexAux = 0;
                for (int i = 0; i < m_items.Count; i++)
                {
                    if (list.Count > i
                        && list[i].ContainsKey(NAME_KEY)
                        && list[i].ContainsKey(IMAGE_KEY)
                        && !list[i][NAME_KEY].Equals(m_currentGameName))
                    {
                        m_urlAux = obtainUrl(list[i]);
                        m_items[indexAux].configure(list[i][NAME_KEY], m_urlAux, list[i][IMAGE_KEY]);
                        indexAux++;
                        // Only the first entry that has every promotion key and whose promotion
                        // was never opened configures the promotion; once configured,
                        // isConfigured() blocks later entries until checkShow consumes it.
                        if (!PromotionController.instance.isConfigured()
                            && list[i].ContainsKey(PROMOTIONID_KEY)
                            && list[i].ContainsKey(GAMEID_KEY)
                            && !EncryptedPlayerPrefs.hasKey(PromotionController.PROMOTION_SHOWED + list[i][PROMOTIONID_KEY])
                            && list[i].ContainsKey(GAMEID_KEY)
                            && list[i].ContainsKey(PROMOTIONLANDSCAPEIMAGE_KEY)
                            && list[i].ContainsKey(PROMOTIONPORTRAITIMAGE_KEY))
                        {
                            // int.Parse throws if the id or promotion id is not numeric, which
                            // aborts the callback before the loading label is hidden.
                            PromotionController.instance.configure(int.Parse(list[i][GAMEID_KEY]),int.Parse(list[i][PROMOTIONID_KEY]), m_urlAux, list[i][PROMOTIONPORTRAITIMAGE_KEY], list[i][PROMOTIONLANDSCAPEIMAGE_KEY]);
                        }
                    }
                }
            }
            else
            {
                m_refrehPanel.SetActive(true);
            }
            m_loadingLabel.SetActive(false);
            m_scrollView.UpdatePosition();
            if (!refresh)
            {
                m_isLoaded = true;
                this.gameObject.SetActive(false);
            }
        }));
    }

    public void refreshPanel()
    {
        loadList(true);
    }

    public override void show()
    {
        if (m_canBeUsed)
        {
            base.show();
            m_scrollView.ResetPosition();
        }
    }

    /// <summary>
    /// Falls back to the cached file when the request fails or the response does not parse as an
    /// array; the callback gets null only when the cache is also unusable.
    /// </summary>
    private IEnumerator loadMoreGamesData(Action<List<Dictionary<string, string>>> onGetMoreGamesData)
    {
        List<Dictionary<string, string>> list = null;
        WWW www = new WWW(m_urlData);
        yield return www;
        if (www.error != null)
        {
            onGetMoreGamesData(loadLocalGamesData());
        }
        else
        {
            list = filterString(www.text);
            if (list != null)
            {
                onGetMoreGamesData(list);
            }
            else
            {
                onGetMoreGamesData(loadLocalGamesData());
            }
        }
        www.Dispose();
    }

    /// <summary>
    /// Both the saved flag and the file must exist. The file sits in the temporary cache, which the
    /// OS may clear while the flag remains.
    /// </summary>
    private List<Dictionary<string, string>> loadLocalGamesData()
    {
        List<Dictionary<string, string>> list = null;
        if (EncryptedPlayerPrefs.hasKey(MOREGAMESFILE_KEY) && File.Exists(Application.temporaryCachePath + Path.DirectorySeparatorChar + MOREGAMESFILE_NAME))
        {
            SimpleJSON.JSONArray array = (SimpleJSON.JSONArray)SimpleJSON.JSONNode.LoadFromFile(Application.temporaryCachePath + Path.DirectorySeparatorChar + MOREGAMESFILE_NAME);
            list = filterJsonArray(array);
        }
        return list;
    }

    private List<Dictionary<string, string>> filterString(string data)
    {
        // A response that parses to anything other than a JSON array, such as an object, gives
        // null, so the caller falls back to the cache.
        return filterJsonArray(SimpleJSON.JSON.Parse(data) as SimpleJSON.JSONArray);
    }

    /// <summary>
    /// Every successful parse overwrites the cached file and sets the flag, including when the
    /// cached file itself is reloaded. A null array returns null and leaves the cache untouched.
    /// </summary>
    private List<Dictionary<string, string>> filterJsonArray(SimpleJSON.JSONArray array)
    {   
        List<Dictionary<string, string>> auxList = null;
        if (array != null)
        {
            Dictionary<string, string> auxDictionary = null;
            auxList = new List<Dictionary<string, string>>();
            for (int i = 0; i < array.Count; i++)
            {
                auxDictionary = new Dictionary<string, string>();
                foreach (string key in array[i].Keys)
                {
                    // Add throws on a duplicate key within one entry.
                    auxDictionary.Add(key, array[i][key]);
                }
                auxList.Add(auxDictionary);
            }
            array.SaveToFile(Application.temporaryCachePath + Path.DirectorySeparatorChar + MOREGAMESFILE_NAME);
            EncryptedPlayerPrefs.setInt(MOREGAMESFILE_KEY, 0);
        }
        return auxList;
    }

    /// <summary>
    /// Picks the store URL for this build (Amazon or Android) and falls back to default_url. It
    /// returns null when neither key is present, and the item then uses its own default URL.
    /// </summary>
    private string obtainUrl(Dictionary<string, string> gameData)
    {
        string urlAux = null;
        if (m_amazonBuild)
        {
            if (gameData.ContainsKey(AMAZON_URL))
            {
                urlAux = gameData[AMAZON_URL];
            }
        }
        else if (gameData.ContainsKey(ANDROID_URL))
        {
            urlAux = gameData[ANDROID_URL];
        }
        if (urlAux == null && gameData.ContainsKey(DEFAULT_URL))
        {
            urlAux = gameData[DEFAULT_URL];
        }
        return urlAux;
    }

    /// <summary>
    /// Rounds up to a multiple of m_minItemsCreation. Example: 7 entries with a batch of 5 give 10
    /// items. If m_minItemsCreation is 0 or less and the list is not empty, this loop never ends.
    /// </summary>
    private void createScrollItems(int listedCount)
    {
        m_items = new List<MoreGamesItem>();
        while (listedCount > m_items.Count)
        {
            for (int i = 0; i < m_minItemsCreation; i++)
            {
                MoreGamesItem auxItem = ((GameObject)Instantiate(m_gameItemPrefab)).GetComponent<MoreGamesItem>();
                auxItem.transform.parent = m_scrollView.transform;
                auxItem.transform.localScale = Vector3.one;
                // Items stack downward from m_itemOffSetY by m_itemSizeY each: item 2 sits at
                // offset minus 2 times the size.
                auxItem.transform.localPosition = new Vector3(0, m_itemOffSetY - (m_items.Count * m_itemSizeY), 0);
                m_items.Add(auxItem);
                auxItem.initColor(m_items.Count - 1);
            }
        }
    }

    public bool isLoaded()
    {
        return m_isLoaded;
    }
}
