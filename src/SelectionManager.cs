/*
 * Controls the vehicle shop panel. moveLeft and moveRight step a shared index through six slots
 * with wraparound, showing only the matching vehicle and description. vehiclesSelection stores the
 * chosen truck in the static TruckSwitchManager.SELECTED_TRUCK before opening level selection.
 */
using UnityEngine;

public class SelectionManager : MonoBehaviour {

    public GameObject[] vehicles;
    public GameObject[] descriptions;
    public GameObject ShopScene, levelSelectionScene, mainMenuScene;

    int index;

	// Use this for initialization
	void Awake () {
        Time.timeScale = 1;
	}

	public void backToMain() {
		ShopScene.SetActive (false);
		mainMenuScene.SetActive (true);
	}

	public void vehiclesSelection (int num) {
		TruckSwitchManager.SELECTED_TRUCK = num;
		levelSelectionScene.SetActive (true);
		ShopScene.SetActive (false);

	}

    public void changeDiscription(int number)
    {
        for (int i = 0; i < descriptions.Length; i++)
        {
            if (number == i)
            {
                descriptions[i].SetActive(true);
       
            }
            else
            {
                descriptions[i].SetActive(false);
                
            }
        }

    }

    void showAndHide(int number)
    {
        for (int i = 0; i < vehicles.Length; i++)
        {

            if (number == i)
            {
              
                vehicles[i].SetActive(true);
            }
            else
            {
        
                vehicles[i].SetActive(false);
            }


        }
    }

    public void moveLeft()
    {

        // Wraps from 0 to 5. Indices run from 0 to 5, so vehicles and descriptions each need six
        // entries, or the uncovered slots show nothing.
        if (index <= 0)
        {
            index = 5;
        }
        else
        {
            index--;

        }



        showAndHide(index);
        changeDiscription(index);

    }

    public void moveRight()
    {
        // From 5 this lands on 0 (set to -1, then incremented), mirroring the wrap in moveLeft.
        if (index >= 5)
        {
            index = -1;
            index++;

        }
        else
        {
            index++;

        }
        showAndHide(index);
        changeDiscription(index);
    }
}
