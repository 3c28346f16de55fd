using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The one notification centre: a posted name is handed to each observer that registered for it,
/// through its OnNotification method.
/// </summary>
public class NotificationCenter
{
    static NotificationCenter defaultCenter;
    Dictionary<string, List<Component>> observers = new Dictionary<string, List<Component>>();

    public static NotificationCenter DefaultCenter()
    {
        if (defaultCenter == null)
        {
            defaultCenter = new NotificationCenter();
        }
        return defaultCenter;
    }

    public void AddObserver(Component observer, string name)
    {
        if (!observers.ContainsKey(name))
        {
            observers[name] = new List<Component>();
        }
        observers[name].Add(observer);
    }

    public void PostNotification(Component sender, string name)
    {
        if (observers.ContainsKey(name))
        {
            foreach (Component observer in observers[name].ToArray())
            {
                observer.gameObject.SendMessage("OnNotification", name);
            }
        }
    }
}
