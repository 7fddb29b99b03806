/*
 * Shows the enemy-kill counter as two digits by switching separate digit objects on and off. One
 * second after start, iniciar reads the "objetivo" preference and, for kill objectives, reveals
 * the bar, the zero digits and the target marker. atualizar redraws from the "qtdInimigos"
 * preference: dezenas picks the tens digit and hands the remainder to unidades.
 */
using UnityEngine;
using System.Collections;

public class contadorInimigos : MonoBehaviour 
{
	public GameObject max10;
	public GameObject max20;
	public GameObject max30;
	public GameObject u0;
	public GameObject u1;
	public GameObject u2;
	public GameObject u3;
	public GameObject u4;
	public GameObject u5;
	public GameObject u6;
	public GameObject u7;
	public GameObject u8;
	public GameObject u9;
	public GameObject d0;
	public GameObject d1;
	public GameObject d2;
	public GameObject d3;
	public GameObject d4;
	/// <summary>
	/// Holds the ones value last derived in dezenas, overwritten on each refresh.
	/// </summary>
	public int unidade;
	public GameObject barra;
	public int objetivo;
	
	void Start () {
		StartCoroutine(iniciar());
	}
	
	public virtual IEnumerator iniciar() {
		yield return new WaitForSeconds(1);
		objetivo = PlayerPrefs.GetInt("objetivo");
		// Objective ids are paired: 4 and 10 select the ten-kill marker, 5 and 11 twenty, 6 and 12
		// thirty; any other id leaves the counter hidden.
		if(objetivo==4 || objetivo==10){
			barra.gameObject.SetActive(true);
			u0.gameObject.SetActive(true);
			d0.gameObject.SetActive(true);
			max10.gameObject.SetActive(true);
		}
		
		if(objetivo==5 || objetivo==11){
			barra.gameObject.SetActive(true);
			u0.gameObject.SetActive(true);
			d0.gameObject.SetActive(true);
			max20.gameObject.SetActive(true);
		}
		
		if(objetivo==6 || objetivo==12){
			barra.gameObject.SetActive(true);
			u0.gameObject.SetActive(true);
			d0.gameObject.SetActive(true);
			max30.gameObject.SetActive(true);
		}
	}
	
	public virtual void atualizar() {
		// Both digit groups are cleared first, so a count outside 0–39 leaves no digit lit,
		// because dezenas then matches no range.
		zerarDezena();
		zerarUnidade();
		dezenas(PlayerPrefs.GetInt("qtdInimigos"));
	}
	
	/// <summary>
	/// Example: 27 falls in 20–29, so d2 is shown and 27 - 20 = 7 goes to unidades, which lights
	/// u7. Negative counts and counts of 40 or more match no branch.
	/// </summary>
	public virtual void dezenas(int qtdInimigos) {
		if(qtdInimigos>=0 && qtdInimigos<=9){
			zerarDezena();
			d0.gameObject.SetActive(true);
			unidade = qtdInimigos;
			unidades(unidade);
		}
		
		if(qtdInimigos>=10 && qtdInimigos<=19){
			zerarDezena();
			d1.gameObject.SetActive(true);
			unidade = qtdInimigos-10;
			unidades(unidade);
		}
		
		if(qtdInimigos>=20 && qtdInimigos<=29){
			zerarDezena();
			d2.gameObject.SetActive(true);
			unidade = qtdInimigos-20;
			unidades(unidade);
		}
		
		if(qtdInimigos>=30 && qtdInimigos<=39){
			zerarDezena();
			d3.gameObject.SetActive(true);
			unidade = qtdInimigos-30;
			unidades(unidade);
		}
	}
	
	public virtual void unidades(int unidad) {
		// Each branch clears all ones digits before lighting one, so for 0–9 exactly one of u0–u9
		// stays on; other values leave none lit.
		if(unidad==0){
			zerarUnidade();
			u0.gameObject.SetActive(true);
		}
		if(unidad==1){
			zerarUnidade();
			u1.gameObject.SetActive(true);
		}
		if(unidad==2){
			zerarUnidade();
			u2.gameObject.SetActive(true);
		}
		if(unidad==3){
			zerarUnidade();
			u3.gameObject.SetActive(true);
		}
		if(unidad==4){
			zerarUnidade();
			u4.gameObject.SetActive(true);
		}
		if(unidad==5){
			zerarUnidade();
			u5.gameObject.SetActive(true);
		}
		if(unidad==6){
			zerarUnidade();
			u6.gameObject.SetActive(true);
		}
		if(unidad==7){
			zerarUnidade();
			u7.gameObject.SetActive(true);
		}
		if(unidad==8){
			zerarUnidade();
			u8.gameObject.SetActive(true);
		}
		if(unidad==9){
			zerarUnidade();
			u9.gameObject.SetActive(true);
		}
	}
	
	public virtual void zerarDezena() {
		d0.gameObject.SetActive(false);
		d1.gameObject.SetActive(false);
		d2.gameObject.SetActive(false);
		d3.gameObject.SetActive(false);
	}
	
	public virtual void zerarUnidade() {
		u0.gameObject.SetActive(false);
		u1.gameObject.SetActive(false);
		u2.gameObject.SetActive(false);
		u3.gameObject.SetActive(false);
		u4.gameObject.SetActive(false);
		u5.gameObject.SetActive(false);
		u6.gameObject.SetActive(false);
		u7.gameObject.SetActive(false);
		u8.gameObject.SetActive(false);
		u9.gameObject.SetActive(false);
	}

}
