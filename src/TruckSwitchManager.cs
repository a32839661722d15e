/*
 * Sets up the in-level truck and control UI. Start reads the static SELECTED_TRUCK set in the
 * shop, keeps one of p1, p3 or p4 active and destroys the other two. The public handlers switch
 * between steering-wheel, button and tilt controls, or toggle the 6x/4x power buttons.
 */
using UnityEngine;




public class TruckSwitchManager : MonoBehaviour {
    


	private float defaultEngineTourque, defaultEngineRPM, defaultTruckSpeed;
	private float addedEngineTourque,addedEngineRPM, addedTruckSpeed;
	public GameObject btn6x, btn4x,CarCam, p1,p3,p4,streeing,btns,tlit;

	public static int SELECTED_TRUCK = 0;

	private bool isPoweredUP, isStreering;
	// Use this for initialization
	void Awake () {
		
	}

	void Start() {
		
		switchManager (SELECTED_TRUCK);
		btn4x.SetActive (false);
        
		CarCam.SetActive(true);
		// The default fields are not assigned in this class, so they stay 0 and the added values
		// come out as 3000 and 4000.
		addedEngineTourque = defaultEngineTourque + 3000;
		addedEngineRPM = defaultEngineRPM + 4000;
	}
	
	public void switchManager(int truckNumber)
    {
		// A value other than 0, 1 or 2 matches no case, so all three trucks stay in place.
		switch (truckNumber) {
		case 0:
			nowInP1 ();
			break;
		case 1:
			nowInP3 ();
			break;
			case 2:
			nowInP4 ();
			break;
		}
	}
		
		void nowInP1() {
			p1.SetActive (true);
			Destroy (p3);
			Destroy (p4);
        }
		void nowInP3() {
			p3.SetActive (true);
			Destroy (p1);
			Destroy (p4);
        }
		void nowInP4() {
			p4.SetActive (true);
			Destroy (p1);
			Destroy (p3);
        }



	 
	public void useStreeingNow() {
		streeing.SetActive (true);
		btns.SetActive (false);
		tlit.SetActive (false);
	}
	public void useBTNnow(){
		streeing.SetActive (false);
		btns.SetActive (true);
		tlit.SetActive (false);
	}
	public void useTiltNow(){
		streeing.SetActive (false);
		btns.SetActive (false);
		tlit.SetActive (true);
	}



	public void toggleGear () {
	}

	public void changePower () {
		isPoweredUP = !isPoweredUP;
		if (isPoweredUP) {
	
		} else if(!isPoweredUP) {
			
		}
		// btn6x shows while not powered up and btn4x while powered up; Start hides btn4x to match
		// the initial false state.
		btn6x.SetActive(!isPoweredUP);
		btn4x.SetActive(isPoweredUP);

	}
	public void toggleControls () {
		isStreering = !isStreering;
		if (isStreering) {

		} else if (!isStreering) {

		}
		streeing.SetActive (!isStreering);
		btns.SetActive (isStreering);
	}

}
