/*
 * Runs the five-item shop. Awake loads each lock flag from PlayerPrefs, and Start writes the saved
 * cash into plyerCash and sets the buy, price and play buttons from those flags. Each unlockGun
 * handler checks GameManager.PLAYER_CASH against a fixed price. It then either shows the
 * out-of-cash panel, or deducts the price, saves cash and flag, and calls Start again to redraw.
 * Cash lives in two places: the static GameManager.PLAYER_CASH used for purchase checks and the
 * playerCash key shown on screen. Each purchase writes the static value into the key so both agree
 * afterwards.
 */
using UnityEngine;
using UnityEngine.UI;

public class vehicleLockManager : MonoBehaviour {


    public Text plyerCash;

    public GameObject outOfCash, truckHolder;

    /// <summary>
    /// Lock flags: 0, which is also the value of a missing key, means not bought, and 1 or more
    /// means bought. A negative value matches neither branch of the unlock methods and leaves that
    /// item's buttons untouched.
    /// </summary>
    int firstGunIsLocked, secondGunIsLocked, thridGunIsLocked, forthGunIsLocked, fifthGunIsLocked;
    /// <summary>
    /// Prices are in the same cash units as GameManager.PLAYER_CASH and the playerCash key.
    /// </summary>
    int firstGunPrice = 5000, secondGunPrice = 10000, thirdGunPrice = 15000, forthGunPrice = 25000, fifthGunPrice = 50000;

    public GameObject buyBTN1, playBTN1, priceBTN1;
    public GameObject buyBTN2, playBTN2, priceBTN2;
    public GameObject buyBTN3, playBTN3, priceBTN3;
    public GameObject buyBTN4, playBTN4, priceBTN4;
    public GameObject buyBTN5, playBTN5, priceBTN5;

    // Use this for initialization
    void Awake()
    {
        firstGunIsLocked = PlayerPrefs.GetInt("firstLocked");
        secondGunIsLocked = PlayerPrefs.GetInt("secondLocked");
        thridGunIsLocked = PlayerPrefs.GetInt("thirdLocked");
        forthGunIsLocked = PlayerPrefs.GetInt("forthLocked");
        fifthGunIsLocked = PlayerPrefs.GetInt("fifthLocked");
    }
    void Start () {

        // Read from PlayerPrefs rather than GameManager.PLAYER_CASH, so the label reflects a
        // purchase only after the new cash has been saved.
        plyerCash.text = "" + PlayerPrefs.GetInt("playerCash");

        unlockFirstGun();

        unlockSecondGun();

        unlockThirdGun();

        unlockForthGun();

        unlockFifthGun();

    }

	// Update is called once per frame
	void Update () {

    }
    void unlockFirstGun()
    {
            // Not bought: buy button on, play button off, price left as it is. Bought: buy and
            // price hidden, play shown. The four methods below apply the same rule to items two to
            // five.
            if (firstGunIsLocked == 0)
            {
                buyBTN1.SetActive(true);
                playBTN1.SetActive(false);
            }
            else if (firstGunIsLocked >=1)
            {
                buyBTN1.SetActive(false);
                priceBTN1.SetActive(false);
                playBTN1.SetActive(true);
            }

        }

    void unlockSecondGun()
    {
        if (secondGunIsLocked == 0)
        {
            buyBTN2.SetActive(true);
            playBTN2.SetActive(false);
        }
        else if (secondGunIsLocked >= 1)
        {
            buyBTN2.SetActive(false);
            priceBTN2.SetActive(false);
            playBTN2.SetActive(true);
        }

    }

    void unlockThirdGun()
    {
        if (thridGunIsLocked == 0)
        {
            buyBTN3.SetActive(true);
            playBTN3.SetActive(false);
        }
        else if (thridGunIsLocked >= 1)
        {
            buyBTN3.SetActive(false);
            priceBTN3.SetActive(false);
            playBTN3.SetActive(true);
        }

    }

    void unlockForthGun()
    {
        if (forthGunIsLocked == 0)
        {
            buyBTN4.SetActive(true);
            playBTN4.SetActive(false);
        }
        else if (forthGunIsLocked >= 1)
        {
            buyBTN4.SetActive(false);
            priceBTN4.SetActive(false);
            playBTN4.SetActive(true);
        }

    }


    void unlockFifthGun()
    {
        if (fifthGunIsLocked == 0)
        {
            buyBTN5.SetActive(true);
            playBTN5.SetActive(false);
        }
        else if (fifthGunIsLocked >= 1)
        {
            buyBTN5.SetActive(false);
            priceBTN5.SetActive(false);
            playBTN5.SetActive(true);
        }

    }

    /// <summary>
    /// Hides the item list and shows the out-of-cash panel; backToSelection reverses both.
    /// </summary>
    void ShowOutOfCash() {
        truckHolder.SetActive(false);
        outOfCash.SetActive(true);
    }


    public void backToSelection()
    {
        truckHolder.SetActive(true);
        outOfCash.SetActive(false);
    }
    public void unlockGunONE()
    {

            // Equal cash is enough: with exactly 5000 the purchase goes through and leaves 0.
            if (GameManager.PLAYER_CASH < firstGunPrice)
            {
                ShowOutOfCash();

            }
            else if (GameManager.PLAYER_CASH >= firstGunPrice)
            {
                GameManager.PLAYER_CASH = GameManager.PLAYER_CASH - firstGunPrice;
                PlayerPrefs.SetInt("playerCash", GameManager.PLAYER_CASH);
                firstGunIsLocked = 1;
                PlayerPrefs.SetInt("firstLocked", firstGunIsLocked);
                unlockFirstGun();
                // Start re-reads playerCash, which was saved just before, and refreshes every
                // item's buttons, not only this one.
                Start();
            }

    }

    public void unlockGunTWO()
    {
        if (GameManager.PLAYER_CASH < secondGunPrice)
        {
            ShowOutOfCash();

        }
        else if (GameManager.PLAYER_CASH >= secondGunPrice)
        {
            // Example: 12000 cash buys this 10000 item, leaving 2000 in both
            // GameManager.PLAYER_CASH and the saved key.
            GameManager.PLAYER_CASH = GameManager.PLAYER_CASH - secondGunPrice;
            PlayerPrefs.SetInt("playerCash", GameManager.PLAYER_CASH);
            secondGunIsLocked = 1;
            PlayerPrefs.SetInt("secondLocked", secondGunIsLocked);
            Start();
           
        }
    }

    public void unlockGunThird()
    {
        if (GameManager.PLAYER_CASH < thirdGunPrice)
        {
            ShowOutOfCash();

        }
        else if (GameManager.PLAYER_CASH >= thirdGunPrice)
        {
            GameManager.PLAYER_CASH = GameManager.PLAYER_CASH - thirdGunPrice;
            PlayerPrefs.SetInt("playerCash", GameManager.PLAYER_CASH);
            thridGunIsLocked = 1;
            PlayerPrefs.SetInt("thirdLocked", thridGunIsLocked);
            Start();
        }
    }

    public void unlockGunForth()
    {
        if (GameManager.PLAYER_CASH < forthGunPrice)
        {
            ShowOutOfCash();

        }
        else if (GameManager.PLAYER_CASH >= forthGunPrice)
        {
            GameManager.PLAYER_CASH = GameManager.PLAYER_CASH - forthGunPrice;
            PlayerPrefs.SetInt("playerCash", GameManager.PLAYER_CASH);
            forthGunIsLocked = 1;
            PlayerPrefs.SetInt("forthLocked", forthGunIsLocked);
            Start();
        }
    }

    public void unlockGunFifth()
    {
        if (GameManager.PLAYER_CASH < fifthGunPrice)
        {
            ShowOutOfCash();

        }
        else if (GameManager.PLAYER_CASH >= fifthGunPrice)
        {
            GameManager.PLAYER_CASH = GameManager.PLAYER_CASH - fifthGunPrice;
            PlayerPrefs.SetInt("playerCash", GameManager.PLAYER_CASH);
            fifthGunIsLocked = 1;
            PlayerPrefs.SetInt("fifthLocked", fifthGunIsLocked);
            Start();
        }
    }
}
