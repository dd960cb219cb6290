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
        // Sent from the parent, since SendMessageUpwards also reaches the object it starts from and
        // would call this method again. Receivers are found by method name, so renaming them breaks
        // them silently.
        transform.parent.SendMessageUpwards("OnBecameVisible");
    }

    /**
     * Method to notify whether the object is not visible.
     * */
    void OnBecameInvisible()
    {
        transform.parent.SendMessageUpwards("OnBecameInvisible");
    }
}
