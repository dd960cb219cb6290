/*
 * Stores textures as PNG files in the application's temporary cache folder and keeps loaded ones
 * in memory. downloadImage names the file after the MD5 hash of the URL, so loadImage checks
 * memory, then disk, before anything is fetched. On a miss the image is downloaded with WWW,
 * optionally saved, and passed to the callback. Downloads run as coroutines on a hidden helper
 * object created on first use.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System;


namespace Utils
{
    public class Image
    {
        /// <summary>
        /// Monobehaviour used to run the IEnumerators or Coroutinne
        /// </summary>
        private static MonoBehaviour m_coroutinneObject;

        private class CoroutinneObject : MonoBehaviour { }

        /// <summary>
        /// Dictionary with the image textures already loaded to skip reading them again
        /// </summary>
        static Dictionary<string, Texture2D> m_imagesData = new Dictionary<string, Texture2D>();

        public Image()
        {

        }

        public static void saveImage(Texture2D texture, string fileName)
        {
            byte[] _bytes = texture.EncodeToPNG();
            // Writes to "<temporaryCachePath>/<fileName>.png", replacing any file with that name.
            File.WriteAllBytes(Application.temporaryCachePath + Path.DirectorySeparatorChar + fileName + ".png", _bytes);
        }

        public static Texture2D loadImage(string fileName)
        {
            if (m_imagesData.ContainsKey(fileName))
            {
                return m_imagesData[fileName];
            }

            if (File.Exists(Application.temporaryCachePath + Path.DirectorySeparatorChar + fileName + ".png"))
            {
                Byte[] _bytes = File.ReadAllBytes(Application.temporaryCachePath + Path.DirectorySeparatorChar + fileName + ".png");
                // The 1 by 1 size is only a placeholder, since LoadImage resizes the texture to
                // the decoded image.
                Texture2D _texture = new Texture2D(1, 1);

                _texture.LoadImage(_bytes);
                _texture.name = fileName;

                m_imagesData.Add(fileName, _texture);

                return _texture;
            }

            // Null means the name is neither in memory nor on disk.
            return null;
        }


        public static void downloadImage(string url, Action<Texture2D> onGetTexture, bool cache = true)
        {
            if (m_coroutinneObject == null)
            {
                m_coroutinneObject = new GameObject().AddComponent<CoroutinneObject>();
                m_coroutinneObject.hideFlags = HideFlags.HideInHierarchy;
                MonoBehaviour.DontDestroyOnLoad(m_coroutinneObject);
            }
            m_coroutinneObject.StartCoroutine(downloadImageIEnumerator(url, onGetTexture, cache));
        }

        static IEnumerator downloadImageIEnumerator(string url, Action<Texture2D> onGetTexture, bool cache = true)
        {
            // The cache is checked even when cache is false; that flag only decides whether a new
            // download is saved.
            Texture2D _texture = loadImage(Cryptography.md5(url));

            if (_texture != null)
            {
                if (onGetTexture != null) onGetTexture(_texture);
            }
            else {
                WWW www = new WWW(url); yield return www;

                // On an error, or when no texture decodes, the callback is never called, so
                // callers cannot rely on hearing back.
                if (www.error == null || www.error.Length == 0)
                {
                    _texture = www.texture;

                    if (_texture != null)
                    {
                        if (cache)
                        {
                            saveImage(_texture, Cryptography.md5(url));
                        }
                        if (onGetTexture != null) onGetTexture(_texture);
                    }
                }
                else {
                    Debug.LogError(url + " " + www.error);
                }
                www.Dispose();
            }
        }
    }
    
}
