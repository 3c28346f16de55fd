/*
 * Controls the level select screen from a star total saved in PlayerPrefs under SaveStarsLvls.
 * Awake loads and shows the saved total. Each frame Update sets every level button's interactable
 * state from fixed thresholds; CounterStars then sums the per-level star counts and raises and
 * saves the total when that sum reaches it. UnlockAll and DeleteAll change the in-memory total for
 * the next frame's checks.
 */
using UnityEngine;
using UnityEngine.UI;
public class SceneUnlocked : MonoBehaviour {

    public GameObject level1, level2, level3, level4, level5, level6, amateur, rocky, pro, master;

    /// <summary>
    /// totalStarsLvls is the value the thresholds use; starsLvls holds the latest sum from
    /// CounterStars.
    /// </summary>
    float totalStarsLvls, starsLvls;
    public Text scoreText;

    void Awake() {

        // A missing key reads as 0, which leaves only level 1 available.
        totalStarsLvls = PlayerPrefs.GetFloat("SaveStarsLvls");
        scoreText.text = PlayerPrefs.GetFloat("SaveStarsLvls").ToString();
    }


    // Update is called once per frame
    void Update()
    {

        // Level 1 is always available and each later level opens at its own threshold. For
        // example, a total of 30 enables levels 1 to 3 and hides the amateur and rocky objects.
        level1.gameObject.GetComponent<Button>().interactable = true;

        if (totalStarsLvls >= 5)
        {
            level2.gameObject.GetComponent<Button>().interactable = true;
            // The label objects are only ever deactivated here, so they stay hidden if the total
            // later drops below the threshold.
            amateur.SetActive(false);
        }
        else {
            level2.gameObject.GetComponent<Button>().interactable = false;
        }
        if (totalStarsLvls >= 25)
        {
            level3.gameObject.GetComponent<Button>().interactable = true;
            rocky.SetActive(false);
        }
        else {
            level3.gameObject.GetComponent<Button>().interactable = false;
        }
        if (totalStarsLvls >= 50)
        {
            level4.gameObject.GetComponent<Button>().interactable = true;
            pro.SetActive(false);
        }
        else {
            level4.gameObject.GetComponent<Button>().interactable = false;
        }
        if (totalStarsLvls >= 90)
        {
            level5.gameObject.GetComponent<Button>().interactable = true;
            master.SetActive(false);
        }
        else {
            level5.gameObject.GetComponent<Button>().interactable = false;
        }
        if (totalStarsLvls >= 120) {
            level6.gameObject.GetComponent<Button>().interactable = true;
        }
        else
        {
            level6.gameObject.GetComponent<Button>().interactable = false;
        }
        CounterStars();
        // Clears every PlayerPrefs key but leaves the in-memory total unchanged; CounterStars
        // saves a total again on a later frame once the sum reaches it.
        if (Input.GetButtonUp("Space"))
        {
            PlayerPrefs.DeleteAll();
            print("borrando todo..");
        }
    }
    //---------------------------------------------------------------------------------------
    void CounterStars()
    {
        // Adds the static per-level star totals of levels 01 to 37.
        starsLvls = Lvl01Goals.totalStarsPerLevel +
                   Lvl02Goals.totalStarsPerLevel +
                   Lvl03Goals.totalStarsPerLevel +
                   Lvl04Goals.totalStarsPerLevel +
                   Lvl05Goals.totalStarsPerLevel +
                   Lvl06Goals.totalStarsPerLevel +
                   Lvl07Goals.totalStarsPerLevel +
                   Lvl08Goals.totalStarsPerLevel +
                   Lvl09Goals.totalStarsPerLevel +
                   Lvl10Goals.totalStarsPerLevel +
                   Lvl11Goals.totalStarsPerLevel +
                   Lvl12Goals.totalStarsPerLevel +
                   Lvl13Goals.totalStarsPerLevel +
                   Lvl14Goals.totalStarsPerLevel +
                   Lvl15Goals.totalStarsPerLevel +
                   Lvl16Goals.totalStarsPerLevel +
                   Lvl17Goals.totalStarsPerLevel +
                   Lvl18Goals.totalStarsPerLevel +
                   Lvl19Goals.totalStarsPerLevel +
                   Lvl20Goals.totalStarsPerLevel +
                   Lvl21Goals.totalStarsPerLevel +
                   Lvl22Goals.totalStarsPerLevel +
                   Lvl23Goals.totalStarsPerLevel +
                   Lvl24Goals.totalStarsPerLevel +
                   Lvl25Goals.totalStarsPerLevel +
                   Lvl26Goals.totalStarsPerLevel +
                   Lvl27Goals.totalStarsPerLevel +
                   Lvl28Goals.totalStarsPerLevel +
                   Lvl29Goals.totalStarsPerLevel +
                   Lvl30Goals.totalStarsPerLevel +
                   Lvl31Goals.totalStarsPerLevel +
                   Lvl32Goals.totalStarsPerLevel +
                   Lvl33Goals.totalStarsPerLevel +
                   Lvl34Goals.totalStarsPerLevel +
                   Lvl35Goals.totalStarsPerLevel +
                   Lvl36Goals.totalStarsPerLevel +
                   Lvl37Goals.totalStarsPerLevel            ;
        // The total only rises here: a sum of 40 against a saved 35 saves and shows 40, while a
        // sum of 30 changes nothing.
        if(starsLvls >= totalStarsLvls)
        {
            totalStarsLvls = starsLvls;
            PlayerPrefs.SetFloat("SaveStarsLvls",totalStarsLvls);
            scoreText.text = totalStarsLvls.ToString();
        }
    }
    //-----------------------------------------------------

    //---------------------------------------------------------------------------------------

    public void UnlockAll()
    {
        // Only the in-memory total changes; it is written to PlayerPrefs only if a later sum
        // reaches 120.
        totalStarsLvls = 120;
    }
    //---------------------------------------------------------------------------------------
    public void DeleteAll()
    {
        PlayerPrefs.DeleteAll();
        // Every saved key is erased. On the next frame CounterStars sets and saves the total to
        // the current sum, since any sum of at least zero passes its check.
        totalStarsLvls = 0;
    }
}
