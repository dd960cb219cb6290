// Stand-in for the Google Cloud Messaging push service plugin (Prime31 style): registration and received notifications raise the manager's events.
using System;
using System.Collections.Generic;

public static class GoogleCloudMessagingManager
{
    public static event Action<Dictionary<string, object>> notificationReceivedEvent;
    public static event Action<string> registrationSucceededEvent;

    internal static void RaiseRegistered(string id) { if (registrationSucceededEvent != null) registrationSucceededEvent(id); }
    // Host helper: a push notification arrives on the device.
    public static void ReceiveNotification(Dictionary<string, object> data) { if (notificationReceivedEvent != null) notificationReceivedEvent(data); }
}

public static class GoogleCloudMessaging
{
    public static string RegistrationIdFor(string senderId) { return "gcm-reg-" + (senderId ?? ""); }
    public static void register(string gcmSenderId)
    {
        GoogleCloudMessagingManager.RaiseRegistered(RegistrationIdFor(gcmSenderId));
    }
}
