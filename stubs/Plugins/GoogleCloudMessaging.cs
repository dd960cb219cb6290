// Stand-in for the Google Cloud Messaging push service plugin (Prime31 style): registration and received notifications raise the manager's events.
using System;
using System.Collections.Generic;

public static class GoogleCloudMessagingManager
{
    public static event Action<Dictionary<string, object>> notificationReceivedEvent;
    public static event Action<string> registrationSucceededEvent;
    public static event Action<string> registrationFailedEvent;
    public static event Action unregistrationSucceededEvent;

    internal static void RaiseRegistered(string id) { if (registrationSucceededEvent != null) registrationSucceededEvent(id); }
    internal static void RaiseRegistrationFailed(string error) { if (registrationFailedEvent != null) registrationFailedEvent(error); }
    internal static void RaiseUnregistered() { if (unregistrationSucceededEvent != null) unregistrationSucceededEvent(); }
    // Host helper: a push notification arrives on the device.
    public static void ReceiveNotification(Dictionary<string, object> data) { if (notificationReceivedEvent != null) notificationReceivedEvent(data); }
}

public static class GoogleCloudMessaging
{
    public static readonly List<string> RegisteredSenders = new List<string>();
    public static bool Fail;
    public static string RegistrationIdFor(string senderId) { return "gcm-reg-" + (senderId ?? ""); }
    public static void register(string gcmSenderId)
    {
        RegisteredSenders.Add(gcmSenderId);
        if (Fail) GoogleCloudMessagingManager.RaiseRegistrationFailed("SERVICE_NOT_AVAILABLE");
        else GoogleCloudMessagingManager.RaiseRegistered(RegistrationIdFor(gcmSenderId));
    }
    public static void unRegister() { GoogleCloudMessagingManager.RaiseUnregistered(); }
    public static void cancelAll() { }
    public static void checkForNotifications() { }
}
