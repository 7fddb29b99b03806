/*
 * Only the first call to Atirou switches every listed enemy behavior to Seek; the flag makes later
 * calls do nothing.
 */
using UnityEngine;

public class VerificaTiroTrigger : MonoBehaviour {

	public AIBehaviors[] behaviorInimigos;

	private bool primeiroTiroDisparado = false;
	public void Atirou () {
		if (!primeiroTiroDisparado) {
			primeiroTiroDisparado = true;
			foreach (AIBehaviors behaviorInimigo in behaviorInimigos) {
				behaviorInimigo.ChangeActiveStateByName ("Seek");
			}
		}
	}
}
