using UnityEngine;
using System;
using UnityEngine.UI;
using Lean;

public class GerenciadorMissaoMenu : MonoBehaviour {
	[Header("Elementos da UI")]
	public GameObject tituloMissao;
	public GameObject contextoMissao;
	public GameObject statusCapacidade;
	public GameObject statusDano;
	public GameObject statusZoom;
	public GameObject loadingScreen;
	public GameObject botaoVoltarMissao;
	public GameObject botaoAvancarMissao;
	public RectTransform mapaMundi;
	public GameObject[] botoesCapitulos;
	public GameObject feedBackSemEnergia;

	public GameObject cadeado2;
	public GameObject cadeado3;
	public GameObject cadeado4;

	[Header("Missões")]
	public MissaoInfo[] missaoInfo;

	[Header("Outros")]
	public int indiceMissaoAtual;
	public string nomeCenaMissaoAtual;
	public StoreManager storeManager;
	public AppodealRewardVideo appodeal;
	public AudioClip select;

	[Header("MapaMundi Config")]
	public Vector3 posicaoMapaMundiNormal;
	public Vector3[] posicaoMapaMundoParaCadaCapitulo;

	public Vector3 escalaMapaMundiNormal;
	public Vector3 escalaMapaMundiAoSelecionarCapitulo;

	[Header("Localization IDs")]
	public string idNecessarioMelhorarDano,
				  idNecessarioMelhorarCapacidade,
				  idNecessarioMelhorarZoom,
				  idNaoPrecisaMelhorar;
	
	private int capituloAtual;

	// obtem o indice da ultima missao disponivel, comparando a missao atual com a ultima completada
	public int GetIndiceUltimaMissaoLiberada()
	{
		int missaoAtual = PlayerPrefs.GetInt("missaoAtual");

		//Antes, no primeiro case de missaoAtual == 0, o indice devolvido seria 0 mas na verdade a 1º missao eh representada pelo 1
		//Logo, todo codigo releva ums missao a menos, para contornar este problema o case == 0, muda o missaoAtual para 1!
		if(missaoAtual == 0) 
		{
			missaoAtual = 1;
			PlayerPrefs.SetInt("missaoAtual", 1);
		}
		int ultimaMissaoLiberada = missaoAtual - 1; //a missao Atual sempre eh a 1 que vai iniciar.

		return ultimaMissaoLiberada;
	}

	void Start () {
		// Runs once right away so energy owed is granted before the menu shows, then every second
		// from the InvokeRepeating below.
		VerificarTempo ();
		ConfigurarRequisitosDeLevel(); //Custo de level, que é IGUAL PARA TODOS neste caso, mas voltado para set a missaoInfo!

		//Ao iniciar a tela de menu, pega qual é a ultima missao ja completada, e atualiza o painel da missao de acordo
		//Seta o capitulo atual como 1, pois é o unico que temos por enquanto, e destranca os capitulos de acordo com a 
		// ultima missao korrespondente...

		// tudo relativo a missoes segue a mesma logica:
		// 1. pega a ultima missao completa do jogador
		// 2. atualiza os painois de missao atraves do indice da ultima missao completa
		// 3. destranca os botoes de capitulo correspondente com base nesse mesmo valor


		indiceMissaoAtual = GetIndiceUltimaMissaoLiberada();
		
		UpdateMissionInfo();
		
		capituloAtual = 1;

		// Must follow setting capituloAtual and indiceMissaoAtual, since the padlocks and the "new
		// mission" marker use the same last-unlocked index.
		DestrancarCapitulos();
		InvokeRepeating("VerificarTempo", 1f, 1f);
	}

	void VerificarTempo () {
		//pega todos os dados relativo a última ver que ele jogou
		var _ano = PlayerPrefs.GetInt("TimeMenu.Ano", 1900);
		var _mes = PlayerPrefs.GetInt("TimeMenu.Mes", 1);
		var _dia = PlayerPrefs.GetInt("TimeMenu.Dia", 1);
		var _hora = PlayerPrefs.GetInt("TimeMenu.Hora", 1);
		var _minuto = PlayerPrefs.GetInt("TimeMenu.Minuto", 1);
		DateTime dataUltimaVezQueVeioNoMenu = new DateTime(_ano, _mes, _dia, _hora, _minuto, 0);
		
		DateTime atual = DateTime.Now;
		
		TimeSpan _ts = atual - dataUltimaVezQueVeioNoMenu;
		// One grant of 10 per check, however long the gap: 5 hours away still gives 10. The stamp
		// then resets to now, truncated to the minute.
		if (_ts.TotalHours >= 1){
			storeManager.GiveEnergy(10);
			storeManager.CallUpdateEnergy();

			PlayerPrefs.SetInt("TimeMenu.Ano", System.DateTime.Now.Year);
			PlayerPrefs.SetInt("TimeMenu.Mes", System.DateTime.Now.Month);
			PlayerPrefs.SetInt("TimeMenu.Dia", System.DateTime.Now.Day);
			PlayerPrefs.SetInt("TimeMenu.Hora", System.DateTime.Now.Hour);
			PlayerPrefs.SetInt("TimeMenu.Minuto", System.DateTime.Now.Minute);

		}
	}

	//Destranca o capitulo baseado na última missao do jogador
	public void DestrancarCapitulos () {
		int indiceUltimaMissaoLiberada = GetIndiceUltimaMissaoLiberada ();
		// Each flag is true while the chapter is still locked, and a padlock is shown while its
		// flag is true. Example: index 14 hides padlock 2 and shows 3 and 4.
		bool estaNoSegundoCapitulo = indiceUltimaMissaoLiberada < 10;
		bool estaNoTerceiroCapitulo = indiceUltimaMissaoLiberada < 20;
		bool estaNoQuartoCapitulo = indiceUltimaMissaoLiberada < 30;

		
		cadeado2.SetActive (estaNoSegundoCapitulo);
		cadeado3.SetActive (estaNoTerceiroCapitulo);
		cadeado4.SetActive (estaNoQuartoCapitulo);
		
		// Only the highest unlocked chapter gets the "textNovaMissao" marker. botoesCapitulos
		// needs at least 4 entries, each with a child of that exact name.
		if (!estaNoQuartoCapitulo) {
			botoesCapitulos[3].transform.FindChild ("textNovaMissao").gameObject.SetActive (true);
		} else if (!estaNoTerceiroCapitulo) {
			botoesCapitulos[2].transform.FindChild ("textNovaMissao").gameObject.SetActive (true);
		} else if (!estaNoSegundoCapitulo) {
			botoesCapitulos[1].transform.FindChild ("textNovaMissao").gameObject.SetActive (true);
		} else {
			botoesCapitulos[0].transform.FindChild ("textNovaMissao").gameObject.SetActive (true);
		}

	}

	public void UpdateMissionInfo () {
		// indiceMissaoAtual must be a valid index into missaoInfo, and this method does not clamp
		// it.
		MissaoInfo infoMissaoAtual = missaoInfo [indiceMissaoAtual];
		LeanLocalizedText tituloMissaoLTW = tituloMissao.GetComponent<LeanLocalizedText> ();
		LeanLocalizedText contextoMissaoLTW = contextoMissao.GetComponent<LeanLocalizedText> ();

		tituloMissaoLTW.SetPhraseName(infoMissaoAtual.idTituloMissao);
		contextoMissaoLTW.SetPhraseName(infoMissaoAtual.idContextoMissao);
		nomeCenaMissaoAtual = infoMissaoAtual.nomeCenaMissao;

		//Coloca os requisitos atuais..	
		UpdateRequisitosInfo (infoMissaoAtual);
	}


	public void UpdateRequisitosInfo(MissaoInfo infoMissaoAtual){
		

		LeanLocalizedText statusZoomText = statusZoom.GetComponent <LeanLocalizedText> ();
		LeanLocalizedText statusCapacidadeText = statusCapacidade.GetComponent <LeanLocalizedText> ();
		LeanLocalizedText statusDanoText = statusDano.GetComponent <LeanLocalizedText> ();

		Text statusCapacidadeWidget = statusCapacidade.GetComponent<Text>();
		Text statusDanoWidget = statusDano.GetComponent<Text>();
		Text statusZoomWidget = statusZoom.GetComponent<Text>();

		// Red means the mission needs a higher level than the player owns. An equal level counts
		// as met.
		if (infoMissaoAtual.levelCapacidade > storeManager.GetCurrentLevelMagazineSize ()) {
			statusCapacidadeText.PhraseName = idNecessarioMelhorarCapacidade;
			// UpdateLocalization rewrites the text, so the level is appended after it. Swapping
			// the two would lose the number.
			statusCapacidadeText.UpdateLocalization ();
			statusCapacidadeWidget.text = statusCapacidadeWidget.text + " "+ infoMissaoAtual.levelCapacidade.ToString ();
			statusCapacidadeWidget.color = Color.red;
		} else {
			statusCapacidadeText.PhraseName = idNaoPrecisaMelhorar;
			statusCapacidadeText.UpdateLocalization ();
			statusCapacidadeWidget.color = Color.green;
		}
		
		if (infoMissaoAtual.levelDano > storeManager.GetCurrentLevelDamage ()) {
			statusDanoText.PhraseName = idNecessarioMelhorarDano;
			statusDanoText.UpdateLocalization ();
			statusDanoWidget.text = statusDanoWidget.text + " "+infoMissaoAtual.levelDano.ToString ();
			statusDanoWidget.color = Color.red;
		} else {
			statusDanoText.PhraseName = idNaoPrecisaMelhorar;
			statusDanoText.UpdateLocalization ();
			statusDanoWidget.color = Color.green;
		}

		if (infoMissaoAtual.levelZoom > storeManager.GetCurrentLevelZoom ()) {
			statusZoomText.PhraseName = idNecessarioMelhorarZoom;
			statusZoomText.UpdateLocalization ();
			statusZoomWidget.text = statusZoomWidget.text + " "+ infoMissaoAtual.levelZoom.ToString ();
			statusZoomWidget.color = Color.red;
		} else {
			statusZoomText.PhraseName = idNaoPrecisaMelhorar;
			statusZoomText.UpdateLocalization ();
			statusZoomWidget.color = Color.green;
		}
	}

	//Pula um numero de missoes dependendo do parametro missoes para pular como numero
	//Caso o numero seja positivo vai frente, caso negativo, volta uma missao
	private void NavegarEntreMissoes (int missoesParaPular) {

		int missaoMinimaPermitida = 0;
		int missaoMaximaPermitidaNoCapitulo = 0;

		// Each chapter covers 10 mission indices. Any capituloAtual outside 1 to 4 leaves both
		// bounds at 0, which pins navigation to mission 0.
		switch (capituloAtual) {
			case 1:
				missaoMinimaPermitida = 0;
				missaoMaximaPermitidaNoCapitulo = 9;
				break;
			case 2:
				missaoMinimaPermitida = 10;
				missaoMaximaPermitidaNoCapitulo = 19;
				break;
			case 3:
				missaoMinimaPermitida = 20;
				missaoMaximaPermitidaNoCapitulo = 29;
				break;

			case 4:
				missaoMinimaPermitida = 30;
				missaoMaximaPermitidaNoCapitulo = 39;
				break;
		}
		
		// The forward limit is the last unlocked mission, held inside the chapter. Example: last
		// unlocked 14 gives 9 in chapter 1, 14 in chapter 2 and 20 in chapter 3, so an unreached
		// chapter still shows its first mission.
		int missaoMaximaPermitida = Mathf.Clamp (GetIndiceUltimaMissaoLiberada (),missaoMinimaPermitida, missaoMaximaPermitidaNoCapitulo);
		
		indiceMissaoAtual = Mathf.Clamp (indiceMissaoAtual + missoesParaPular, missaoMinimaPermitida, missaoMaximaPermitida);
		
		
		UpdateMissionInfo ();
		

		// The values are shifted to 1-based. The buttons only compare them for equality, so the
		// shift does not change which buttons show.
		AtualizarBotoesDeNavegacaoEntreMissoes (indiceMissaoAtual+1, missaoMinimaPermitida+1, missaoMaximaPermitida+1);
	}

	//Atualiza o indice que é a missao atual de forma que seja a última missao disponivel
	public void IrParaUltimaMissaoDisponivelParaCapituloAtual () {
		// A step as large as the whole list always clamps to the chapter's upper bound.
		NavegarEntreMissoes (missaoInfo.Length);
	}

	public void AbrirCapitulo(int capituloEscolhido){
		//pega a ultima missao de acordo com o capitulo que clicou
		capituloAtual = capituloEscolhido;
		IrParaUltimaMissaoDisponivelParaCapituloAtual (); //pega a última missao do capitulo corrente...
		AtualizarMapaMundi (capituloEscolhido);
	}

	//Muda a posicao do MapaMundi no canvas, para ficar mais preciso para onde que tem que ir
	public void AtualizarMapaMundi (int capituloEscolhido) {
		
		bool escolheuOCapitulo = capituloEscolhido > 0;

		// 0 or less restores the overview map. Chapter n uses entry n-1, so the array needs one
		// entry per chapter.
		if (escolheuOCapitulo) {
			mapaMundi.localPosition = posicaoMapaMundoParaCadaCapitulo [capituloEscolhido - 1]; 
			mapaMundi.localScale = escalaMapaMundiAoSelecionarCapitulo;
		} else {
			mapaMundi.localPosition = posicaoMapaMundiNormal;
			mapaMundi.localScale = escalaMapaMundiNormal;

		}
	}

	//Atualiza os botoes de navegacao so mostra os boto~es caso tenha setas pra ir e voltar, deve ser ajeitado quando entrar
	//no proximo capitulo, por isso atributos de diferentes capitulos devem ser diferentes, para cada capitulo, ja que a navegacao 
	//se baseia com base no capitulo.
	public void AtualizarBotoesDeNavegacaoEntreMissoes(int missaoAtual, int missaoMinimaPermitida, int missaoMaximaPermitida){
		if (missaoAtual == missaoMinimaPermitida) {
			botaoVoltarMissao.SetActive (false);
		}else {
			botaoVoltarMissao.SetActive (true);
		}
		if (missaoAtual == missaoMaximaPermitida) {
			botaoAvancarMissao.SetActive (false);
		}else {
			botaoAvancarMissao.SetActive (true);
		}
	}

	//botoes de interacao com a ui
	public void AvancarMissao () {
		NavegarEntreMissoes (1);
	}

	public void VoltarMissao () {
		NavegarEntreMissoes (-1);
	}

	//Fim botoes de interacao

	public void ConfigurarRequisitosDeLevel() {

		//para cada missao, salva o levelCapacidade, levelDano, levelZoom no seu respectivo lugar
		
		foreach (MissaoInfo infoDaMissao in missaoInfo) {
			// Keys are "<scene>.levelCapacidade" and so on. They are rewritten on every menu
			// Start, so the Inspector values always take over.
			PlayerPrefs.SetInt(infoDaMissao.nomeCenaMissao+".levelCapacidade",infoDaMissao.levelCapacidade);
			PlayerPrefs.SetInt(infoDaMissao.nomeCenaMissao+".levelDano",infoDaMissao.levelDano);
			PlayerPrefs.SetInt(infoDaMissao.nomeCenaMissao+".levelZoom",infoDaMissao.levelZoom);
		}
	}

	
	public void JogarMissao()
	{
		if (storeManager.GetCurrentEnergy () > 0) {
			loadingScreen.SetActive (true);

			audio.PlayOneShot(select);			

			MissaoInfo infoMissaoAtual = missaoInfo[indiceMissaoAtual];
			
			// Energy is taken and shown before the scene loads. With zero or less, nothing loads
			// and the no-energy panel opens instead.
			storeManager.RemoveEnergy (1);
			storeManager.CallUpdateEnergy ();

			Application.LoadLevel (infoMissaoAtual.nomeCenaMissao);
		} else {
			storeManager.UpdateInfiniteEnergyPrice ();
			feedBackSemEnergia.SetActive(true);
		}
	}

	public void FecharFeedBackSemEnergia(){
		feedBackSemEnergia.SetActive (false);
	}

	public void JogarFaseBonus(){
		loadingScreen.SetActive (true);	
		Application.LoadLevel ("faseBonus");
	}
}
