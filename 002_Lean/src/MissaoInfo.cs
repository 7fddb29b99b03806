/*
 * Serializable mission data: scene name, text ids and required upgrade levels.
 */
using UnityEngine;

[System.Serializable]
public class MissaoInfo  {
	public string nomeCenaMissao;
	public string idTituloMissao;
	public string idContextoMissao;
	public int levelCapacidade, levelDano, levelZoom;

}
