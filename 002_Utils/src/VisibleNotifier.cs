using UnityEngine;

/// <summary>
/// Goes on a child renderer and passes visibility events up to a parent obstacle that has no
/// renderer of its own.
/// </summary>
public class VisibleNotifier : MonoBehaviour
{
    /**
     * Method to notify whether the object is visible.
     * */
    void OnBecameVisible()
    {
        // SendMessageUpwards also reaches this object and its parents by method name, so renaming
        // the receivers breaks them silently.
        SendMessageUpwards("OnBecameVisible");
    }

    /**
     * Method to notify whether the object is not visible.
     * */
    void OnBecameInvisible()
    {
        SendMessageUpwards("OnBecameInvisible");
    }
}
