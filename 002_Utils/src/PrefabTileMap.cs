/*
 * Places prefab instances on a grid of cells as children of this object, naming each child
 * "prefabName#x#y" and indexing it in a dictionary under the key "x#y". The dictionary can be
 * rebuilt at any time from the children's names, so the names are the real record of which cell
 * holds what. Setting or removing a tile first rebuilds that index unless told not to, then
 * destroys any child already in the cell. updatePrefabs re-creates every child from the matching
 * prefab in the list. When the object is selected in the editor, gizmos draw a grid around the
 * current camera and can tint each tile by prefab.
 */
using UnityEngine;
using System.Collections.Generic;
using Drawing;
using System;
using Utils;

public class PrefabTileMap : MonoBehaviour
{
    /// <summary>
    /// Used both to build names and, through ToCharArray, to split them, so each of its characters
    /// acts as a separator.
    /// </summary>
    public static string NAME_SEPARATOR = "#";

    public Vector2 m_tileSize;

    [SQTooltip("List with all the prefabs who you can select")]
    public List<GameObject> m_prefabList = new List<GameObject>();

    [SQTooltip("Name of the folder in the project with all the prefabs")]
    public string m_selectedFolder = string.Empty;

    [SQTooltip("Prefab shows in the editor mode")]
    public GameObject m_selectedPrefab;
    [SQTooltip("Size of the button in the prefab Window")]
    public float m_prefabListButtonSize = 0.5f;

    [SQTooltip("Color of the grid")]
    public Color m_gridColor = new Color(.2f, .6f, .6f, .5f);

    [SQTooltip("Add a random color to all the prefabs")]
    public bool m_colorizePrefabs;
    [SQTooltip("Alpha of the prefabs who are colorized")]
    public float m_colorizeAlpha = .6f;
    
    [SerializeField]
    public Dictionary<string, GameObject> m_tilesDictionary = new Dictionary<string, GameObject>();

    /// <summary>
    /// These scratch fields are overwritten by most methods, so their values only mean something
    /// inside the call that set them.
    /// </summary>
    private Vector3 m_auxPosition = new Vector3();
    private string m_auxName = string.Empty;
    private string[] m_auxPositions;
    /// <summary>
    /// Caches one random colour per prefab name so a prefab keeps the same tint across gizmo
    /// redraws.
    /// </summary>
    private Dictionary<string, Color> m_prefabColors = new Dictionary<string, Color>();
    private Vector3 m_cameraPosition;

    public GameObject getTileObject(int x, int y)
    {
        m_auxName = x + NAME_SEPARATOR + y;

        if (m_tilesDictionary.ContainsKey(m_auxName))
        {
            return m_tilesDictionary[m_auxName];
        }

        return null;
    }

    /// <summary>
    /// Coordinates are floored, not rounded, so -0.5 selects cell -1 and 2.9 selects cell 2.
    /// </summary>
    public void setTileObject(float x, float y, GameObject prefab, bool resetList = true)
    {
        setTileObject(Mathf.FloorToInt(x), Mathf.FloorToInt(y), prefab, resetList);
    }

    public void setTileObject(int x, int y, GameObject prefabObjet, bool resetList = true)
    {
        if (resetList)
        {
            updateTileDictionary();
        }

        // The int overloads build the key straight from x and y, e.g. (3, -2) gives "3#-2".
        m_auxName = x + NAME_SEPARATOR + y;

        if (m_tilesDictionary.ContainsKey(m_auxName))
        {
            // The old tile is destroyed before the new one is added, because Add throws if the key
            // is still present.
            DestroyImmediate(m_tilesDictionary[m_auxName]);
            m_tilesDictionary.Remove(m_auxName);
        }

        m_tilesDictionary.Add(m_auxName, createTileObject(x, y, prefabObjet));
    }

    public void removeTileObject(float x, float y, bool resetList = true)
    {
        removeTileObject(Mathf.FloorToInt(x), Mathf.FloorToInt(y), resetList);
    }

    public void removeTileObject(int x, int y, bool resetList = true)
    {
        if (resetList)
        {
            updateTileDictionary();
        }
        m_auxName = x + NAME_SEPARATOR + y;

        if (m_tilesDictionary.ContainsKey(m_auxName))
        {
            DestroyImmediate(m_tilesDictionary[m_auxName]);
            m_tilesDictionary.Remove(m_auxName);
        }
    }

    public void updateTileDictionary()
    {
        m_tilesDictionary.Clear();

        foreach (Transform item in transform)
        {
            // Only the last two parts are read as coordinates, so a name such as "a#b#4#5" maps to
            // cell (4, 5); int.Parse throws if either is not an integer.
            m_auxPositions = item.name.Split(NAME_SEPARATOR.ToCharArray());

            // A child whose name has fewer than three parts is filed under "0#0", and a later one
            // with the same key replaces it in the dictionary.
            m_auxPosition.x = m_auxPosition.y = 0;

            if (m_auxPositions.Length >= 3)
            {
                m_auxPosition.x = int.Parse(m_auxPositions[m_auxPositions.Length - 2]);
                m_auxPosition.y = int.Parse(m_auxPositions[m_auxPositions.Length - 1]);
            }

            // The coordinates are whole-number floats, which print without decimals, so the key
            // matches the one built from ints, e.g. "4#5".
            m_tilesDictionary[m_auxPosition.x + NAME_SEPARATOR + m_auxPosition.y] = item.gameObject;
        }
    }

    public void updatePrefabs()
    {
        List<Action> resetAction = new List<Action>();

        foreach (Transform item in transform)
        {
            // Declared inside the loop so each queued action captures its own cell and prefab.
            Vector2 localAuxPosition = new Vector2();
            GameObject resetAuxPrefab = null;

            m_auxPositions = item.name.Split(NAME_SEPARATOR.ToCharArray());
            localAuxPosition.x = m_auxPosition.y = 0;

            if (m_auxPositions.Length >= 3)
            {
                localAuxPosition.x = int.Parse(m_auxPositions[m_auxPositions.Length - 2]);
                localAuxPosition.y = int.Parse(m_auxPositions[m_auxPositions.Length - 1]);
            }

            // The first part of the name must exactly match a prefab's name in m_prefabList.
            resetAuxPrefab = m_prefabList.Find((GameObject prefab) => {
                return prefab.name.Equals(m_auxPositions[0]);
            });

            if (resetAuxPrefab != null)
            {
                // Replacement is queued rather than done here so no child is destroyed or added
                // while the children are being enumerated.
                resetAction.Add(() => {
                    setTileObject(localAuxPosition.x, localAuxPosition.y, resetAuxPrefab, false);
                });
            }
            else {
                Debug.LogWarning("PrefabTileMap: the object " + item.gameObject + " doesn't have link a prefab!");
            }
        }


        // Rebuilt before the queued calls, which pass resetList false, so each call finds and
        // destroys the old child in its cell.
        updateTileDictionary();

        foreach (var item in resetAction)
        {
            item();
        }
    }

    private GameObject createTileObject(int x, int y, GameObject prefab)
    {
        GameObject auxTile = Instantiate(prefab) as GameObject;

        auxTile.name = prefab.name + NAME_SEPARATOR + x + NAME_SEPARATOR + y;
        auxTile.transform.parent = this.transform;
        // Places the tile at the centre of its cell: with tile size (1, 1), cell (2, 3) lands at
        // (2.5, 3.5).
        auxTile.transform.localPosition = new Vector3(x * m_tileSize.x + m_tileSize.x / 2, y * m_tileSize.y + m_tileSize.y / 2, transform.position.z);

        return auxTile;
    }

    void OnDrawGizmosSelected()
    {
        if (m_colorizePrefabs)
        {
            colorizePrefabs();
        }

        drawGrid();
    }

    private void colorizePrefabs()
    {
        foreach (var item in m_tilesDictionary.Values)
        {
            if (item != null)
            {
                m_auxName = item.name.Split(NAME_SEPARATOR.ToCharArray())[0];

                if (!m_prefabColors.ContainsKey(m_auxName))
                {
                    // Each channel is drawn from 0.2 to 1.2, and the alpha is fixed when the
                    // colour is first cached, so later changes to m_colorizeAlpha leave cached
                    // colours alone.
                    m_prefabColors.Add(m_auxName, new Color(UnityEngine.Random.Range(.2f, 1.2f),
                        UnityEngine.Random.Range(.2f, 1.2f),
                        UnityEngine.Random.Range(.2f, 1.2f),
                        m_colorizeAlpha));
                }

                Gizmos.color = m_prefabColors[m_auxName];
                Gizmos.DrawCube(item.transform.position, m_tileSize);
            }
        }
    }

    private void drawGrid()
    {
        // A zero alpha skips drawing, and a zero or negative tile size is also rejected, as it
        // would stop the loops below from advancing.
        if (m_gridColor.a > 0 && m_tileSize.y > 0 && m_tileSize.x > 0)
        {
            Gizmos.color = m_gridColor;

            m_cameraPosition = Camera.current.transform.position;

            // Lines cover twice the orthographic size on each side of the camera, snapped to tile
            // multiples: with tile height 1, camera y 0.3 and size 5, rows run from -10 to 10.
            for (float y = m_cameraPosition.y- Camera.current.orthographicSize*2; y < m_cameraPosition.y + Camera.current.orthographicSize * 2; y += m_tileSize.y)
            {
                Gizmos.DrawLine(new Vector3(-1000000, transform.position.y + Mathf.Floor(y / m_tileSize.y) * m_tileSize.y), new Vector3(1000000, transform.position.y + Mathf.Floor(y / m_tileSize.y) * m_tileSize.y));
            }

            for (float x = m_cameraPosition.x - Camera.current.orthographicSize * 2; x < m_cameraPosition.x + Camera.current.orthographicSize * 2; x += m_tileSize.x)
            {
                Gizmos.DrawLine(new Vector3(transform.position.x + Mathf.Floor(x / m_tileSize.x) * m_tileSize.x, -1000000, 0), new Vector3(transform.position.x + Mathf.Floor(x / m_tileSize.x) * m_tileSize.x, 1000000, 0));
            }
        }
    }

}
