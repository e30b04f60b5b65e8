/*
 * Picks one random tagged object at startup and leaves only it active. Each frame it then casts a
 * ray from the mouse through the camera. When the left button is released over a collider, it
 * opens the fixed URL paired with that collider's object name and destroys the object this script
 * sits on. The camera must be assigned in the Inspector, or Update fails.
 */
using UnityEngine;

public class imagehandler : MonoBehaviour {
	/// <summary>
	/// Start fills this from the tag, so any value set in the Inspector is overwritten.
	/// </summary>
	public GameObject[] images;
	public GameObject currentimage;
	/// <summary>
	/// Position of the chosen image within images.
	/// </summary>
	int index;
	public Camera cam;
	RaycastHit hit;
	Ray myRay;
	// Use this for initialization
	void Start () {
		// FindGameObjectsWithTag returns only objects active at that moment, so an image already
		// deactivated can never be picked.
		images=GameObject.FindGameObjectsWithTag("1");
		// Integer Random.Range excludes the upper bound: with 5 images, index falls in 0 to 4.
		// With no tagged objects found, index is 0 and the next line throws.
		index=Random.Range(0,images.Length);
		currentimage=images[index];
		// Gives the chosen sprite white colour with alpha 0, so it stays active but is fully
		// transparent; the object needs a SpriteRenderer.
		currentimage.GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
		Debug.Log(currentimage.name);
		// Leaves exactly the chosen image active and deactivates every other one.
		for(int i=0;i<images.Length;i++){
			if(i==index){
				images[i].SetActive(true);
			}else{
				images[i].SetActive(false);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		myRay=cam.ScreenPointToRay(Input.mousePosition);
		// Physics.Raycast hits only 3D colliders, so clickable objects need a 3D collider. A
		// release over empty space is ignored because the button check sits inside this test.
		if (Physics.Raycast(myRay, out hit )==true) {
			if (Input.GetMouseButtonUp(0)==true) {
				buttonFunctions(hit);
			}
		}

	}
	/// <summary>
	/// Compares the hit object's exact, case-sensitive name with fixed names. A match opens its URL
	/// and destroys this handler's own GameObject, not the clicked one, so no later clicks are
	/// handled. The checks are separate ifs, and Destroy only takes effect at the end of the frame,
	/// so the remaining checks still run. Since every name differs, at most one branch matches.
	/// </summary>
	void buttonFunctions(RaycastHit mhit){
		if (mhit.collider.gameObject.name=="4x4") {
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.TelreTro.HillClimb.Truck4x4Driver");
			Destroy(this.gameObject);
		}
		if (mhit.collider.gameObject.name=="4x4hill") {
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.TelreTro.HillClimb.Truck4x4");
			Destroy(this.gameObject);
		}
		if (mhit.collider.gameObject.name=="ambulance") {
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.TelreTro.Ambulance911.RescueSimulator");
			Destroy(this.gameObject);
		}
		if (mhit.collider.gameObject.name=="bike game") {
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.TelreTro.MotoGp.Super.Rivals.BikeRace");
			Destroy(this.gameObject);
		}
		if (mhit.collider.gameObject.name=="bus") {
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.TelreTro.RealCity.ModernBusDriver");
			Destroy(this.gameObject);
		}
		if (mhit.collider.gameObject.name=="bus roof jumping") {
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.TelreTro.ModernCityBus.RoofJumping");
			Destroy(this.gameObject);
		}
		if (mhit.collider.gameObject.name=="candy") {
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.TelreTro.DrawLineCandy");
			Destroy(this.gameObject);
		}
		if (mhit.collider.gameObject.name=="Construction vehicle") {
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.TelreTro.CityConstructionTruck2015");
			Destroy(this.gameObject);
		}
		if (mhit.collider.gameObject.name=="crane") {
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.TelreTro.ConstructionCrane.DumpTruck");
			Destroy(this.gameObject);
		}
		if (mhit.collider.gameObject.name=="Excavotor3") {
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.TelreTro.RealExcavator.CraneSim");
			Destroy(this.gameObject);
		}
		if (mhit.collider.gameObject.name=="forklift") {
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.TelreTro.ExtremeHeavyForklift");
			Destroy(this.gameObject);
		}
		if (mhit.collider.gameObject.name=="garbg truck") {
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.TelreTro.RealCity.GarbageCleaner");
			Destroy(this.gameObject);
		}
		if (mhit.collider.gameObject.name=="heavy excavator") {
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.TelreTro.LandslideExcavatorOperator");
			Destroy(this.gameObject);
		}
		if (mhit.collider.gameObject.name=="heli") {
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.TelreTro.MilitaryHelicopter.AirStrike");
			Destroy(this.gameObject);
		}
		if (mhit.collider.gameObject.name=="jeep") {
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.telretro.extreme4x4.militaryjeep");
			Destroy(this.gameObject);
		}
		if (mhit.collider.gameObject.name=="limo") {
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.TelreTro.CelebrityLimo.DrivingDuty");
			Destroy(this.gameObject);
		}
		if (mhit.collider.gameObject.name=="london bus") {
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.TelreTro.ExtremeBusSimulatorDriving");
			Destroy(this.gameObject);
		}
		if (mhit.collider.gameObject.name=="modern super taxi") {
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.TelreTro.ModernSuper.CityTaxiDriver");
			Destroy(this.gameObject);
		}
		if (mhit.collider.gameObject.name=="oil truck") {
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.TelreTro.RealOilTanker.TransportTruck");
			Destroy(this.gameObject);
		}
		if (mhit.collider.gameObject.name=="Police car") {
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.TelreTro.CrazyPolice.CopCarDriver");
			Destroy(this.gameObject);
		}
		if (mhit.collider.gameObject.name=="police vs thief") {
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.TelreTro.PoliceVsRobbers");
			Destroy(this.gameObject);
		}
		if (mhit.collider.gameObject.name=="taxi") {
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.TelreTro.RealTaxiDriverSimulator");
			Destroy(this.gameObject);
		}
		if (mhit.collider.gameObject.name=="train") {
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.TelreTro.GunshipBulletTrainBattle");
			Destroy(this.gameObject);
		}
		if (mhit.collider.gameObject.name=="truck") {
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.TelreTro.RealSpeed.TruckDriving");
			Destroy(this.gameObject);
		}
		// A name that matches none of the checks does nothing, and the handler keeps running.
		if (mhit.collider.gameObject.name=="zebra hunting") {
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.TelreTro.SniperZebraHunting");
			Destroy(this.gameObject);
		}
	}
}
