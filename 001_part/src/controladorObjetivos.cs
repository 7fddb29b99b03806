/*
 * Sets up the mission objective at scene start. It resets the shared "qtdInimigos" and "refem"
 * preferences to zero, then reads "objetivo" and either spawns hostages or shows the matching kill
 * banner. The counter scripts read these same keys.
 */
using UnityEngine;

public class controladorObjetivos : MonoBehaviour {

	public GameObject posRefem1;
	public GameObject posRefem2;
	public GameObject posRefem3;
	public GameObject refem;
	public GameObject rescue1;
	public GameObject rescue2;
	public GameObject rescue3;
	public GameObject kill10;
	public GameObject kill20;
	public GameObject kill30;

	void Start () {
		PlayerPrefs.SetInt("qtdInimigos", 0);
		PlayerPrefs.SetInt("refem", 0);
		int objetivo = PlayerPrefs.GetInt("objetivo");
		// Ids 1/7, 2/8 and 3/9 spawn one, two and three hostage copies at the fixed spawn points,
		// starting with posRefem1. Ids 4–6 and 10–12 only show a kill banner.
		if(objetivo==1 || objetivo==7){
			Instantiate(refem, posRefem1.transform.position, posRefem1.transform.rotation);
			rescue1.gameObject.SetActive(true);
		}
		if(objetivo==2 || objetivo==8){
			Instantiate(refem, posRefem1.transform.position, posRefem1.transform.rotation);
			Instantiate(refem, posRefem2.transform.position, posRefem2.transform.rotation);
			rescue2.gameObject.SetActive(true);
		}
		if(objetivo==3 || objetivo==9){
			Instantiate(refem, posRefem1.transform.position, posRefem1.transform.rotation);
			Instantiate(refem, posRefem2.transform.position, posRefem2.transform.rotation);
			Instantiate(refem, posRefem3.transform.position, posRefem3.transform.rotation);
			rescue3.gameObject.SetActive(true);
		}
		if(objetivo==4 || objetivo==10)kill10.gameObject.SetActive(true);
		if(objetivo==5 || objetivo==11)kill20.gameObject.SetActive(true);
		if(objetivo==6 || objetivo==12)kill30.gameObject.SetActive(true);
	}
	
	void Update () {
	}
}
