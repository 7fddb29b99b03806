/*
 * Displays the rescued-hostage count, up to three, by showing one digit object per value. One
 * second after start it reads the "objetivo" preference and, for hostage objectives, reveals the
 * bar, the zero digit and the target marker. atualizar later redraws the digit from the "refem"
 * preference.
 */
using UnityEngine;
using System.Collections;

public class contadorRefens : MonoBehaviour 
{
	public GameObject max1;
	public GameObject max2;
	public GameObject max3;
	public GameObject _0;
	public GameObject _1;
	public GameObject _2;
	public GameObject _3;
	public GameObject barra;
	public int objetivo;
	
	void Start () {
		StartCoroutine(iniciar());
	}
	
	public virtual void atualizar() {//usado quando um refem é resgatado
		_0.gameObject.SetActive(false);
		_1.gameObject.SetActive(false);
		_2.gameObject.SetActive(false);
		_3.gameObject.SetActive(false);
		// Only stored values 0–3 light a digit; any other count leaves all four hidden.
		if(PlayerPrefs.GetInt("refem")==0)_0.gameObject.SetActive(true);
		if(PlayerPrefs.GetInt("refem")==1)_1.gameObject.SetActive(true);
		if(PlayerPrefs.GetInt("refem")==2)_2.gameObject.SetActive(true);
		if(PlayerPrefs.GetInt("refem")==3)_3.gameObject.SetActive(true);
	}
	
	public virtual IEnumerator iniciar() {
		yield return new WaitForSeconds(1);
		objetivo = PlayerPrefs.GetInt("objetivo");
		if(objetivo==1 || objetivo==7){
			barra.gameObject.SetActive(true);
			_0.gameObject.SetActive(true);
			max1.gameObject.SetActive(true);
		}
		
		if(objetivo==2 || objetivo==8){
			barra.gameObject.SetActive(true);
			_0.gameObject.SetActive(true);
			max2.gameObject.SetActive(true);
		}
		
		if(objetivo==3 || objetivo==9){
			barra.gameObject.SetActive(true);
			_0.gameObject.SetActive(true);
			max3.gameObject.SetActive(true);
		}
	}
}
