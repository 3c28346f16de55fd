/*
 * Builds the level-select scene: six Buttons named Group1 to Group6, a SceneUnlocked handed those
 * buttons' objects as level1 to level6, four overlay objects and the star Text. Menu also keeps
 * each of them so tests can read them. Nothing runs until the next Engine.Frame starts
 * SceneUnlocked.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The level-select scene, built in code: SceneUnlocked with its six group buttons, the four lock
/// overlays and the star text.
/// </summary>
public class Menu
{
    public SceneUnlocked unlocked;
    public Button[] groups = new Button[6];
    public GameObject amateur, rocky, pro, master;
    public Text stars;

    public static Menu Build()
    {
        var m = new Menu();
        for (int i = 0; i < 6; i++)
            m.groups[i] = new GameObject("Group" + (i + 1)).AddComponent<Button>();
        var u = m.unlocked = new GameObject("SceneUnlocked").AddComponent<SceneUnlocked>();
        u.level1 = m.groups[0].gameObject;
        u.level2 = m.groups[1].gameObject;
        u.level3 = m.groups[2].gameObject;
        u.level4 = m.groups[3].gameObject;
        u.level5 = m.groups[4].gameObject;
        u.level6 = m.groups[5].gameObject;
        u.amateur = m.amateur = new GameObject("Amateur");
        u.rocky = m.rocky = new GameObject("Rocky");
        u.pro = m.pro = new GameObject("Pro");
        u.master = m.master = new GameObject("Master");
        u.scoreText = m.stars = new GameObject("StarsText").AddComponent<Text>();
        return m;
    }

    /// <summary>
    /// Counts the buttons whose interactable flag is set. Every button starts with it set, so the
    /// count means something only after SceneUnlocked has had a frame.
    /// </summary>
    public int OpenGroups()
    {
        int open = 0;
        foreach (var group in groups)
            if (group.interactable) open++;
        return open;
    }

    public string Screen() =>
        $"stars {stars.text} | groups open {OpenGroups()} of 6 | overlays shown: " +
        $"amateur {amateur.activeInHierarchy}, rocky {rocky.activeInHierarchy}, pro {pro.activeInHierarchy}, master {master.activeInHierarchy}";
}
