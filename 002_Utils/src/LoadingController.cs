/*
 * Switches the loading screen's object on for show and off for hide.
 */
using UnityEngine;

public class LoadingController : MonoBehaviour
{


	public void show()
    {
        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }
}
