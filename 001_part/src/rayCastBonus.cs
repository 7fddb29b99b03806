/*
 * Holds shooting and reward references and, on start, writes "false" to missaoCumprida, the flag
 * that tempoBonus and tempoSoldadosRio check before failing the level.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]

public class rayCastBonus : MonoBehaviour 
{
	public Transform sangue;
	public Transform tiroExplosion;
	public GameObject buracoBala;
	public GameObject bala;
	public Text coinHUD;
	public Text coinRecompensa;
	public int numeroInimigos;
	public int inimigosTotais;
	
	public GameObject posicaoRetorno;

	public GameObject inimigoMorto;

	public gerenciadorObjetivos gerenciadorObjetivos;

	private Vector3 lineTransform;
	private Vector3 startTransform;
	
	void Start()
	{
		PlayerPrefs.SetString ("missaoCumprida", "false");
		lineTransform = this.transform.position;
		startTransform = transform.position;
	}

	/// <summary>
	/// Records the current position again after a two-second wait.
	/// </summary>
	IEnumerator iniciarRay ()
	{
		yield return new WaitForSeconds (2);
		lineTransform = this.transform.position;
		startTransform = transform.position;
	}


}
