using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One level's goals, set in its scene: each goal posted while the level runs earns one star, once.
/// totalStarsPerLevel keeps the level's best; T is the level's own class, so each level has its own.
/// </summary>
public class LevelGoals<T> : MonoBehaviour where T : LevelGoals<T>
{
    public static int totalStarsPerLevel;

    public string[] goals;
    public List<string> goalsReached = new List<string>();

    protected void Start()
    {
        foreach (string goal in goals)
        {
            NotificationCenter.DefaultCenter().AddObserver(this, goal);
        }
    }

    protected void OnNotification(string goal)
    {
        if (!goalsReached.Contains(goal))
        {
            goalsReached.Add(goal);
        }
        if (goalsReached.Count > totalStarsPerLevel)
        {
            totalStarsPerLevel = goalsReached.Count;
        }
    }
}
