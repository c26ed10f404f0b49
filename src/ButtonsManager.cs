/*
 * Routes UI button events to press and release feedback and then to actions on the scene's shared
 * AppManager. Start caches an optional child "anim" Animation, a ButtonAux, a ButtonAuxComplex and
 * the AppManager found by name; the feedback methods use the first of these three visuals that
 * exists, in that order. Nearly every public handler first calls OnClick (release animation plus
 * click sound) or OnClick_Instant (scale snap plus sound), and many log a Firebase Analytics
 * event. The handler then calls an AppManager method, sets fields on AppManager's sub-objects
 * first, or opens an external URL. Several handlers parse the button's own GameObject name as an
 * integer index, so those buttons must be named with a number. The player-report handlers share
 * state in AppManager.RelatorioDeJogoJogador: SelecionarJogadorRelatorio fills the popup and
 * baseline, the plus and minus handlers edit it, and GuardarRelatorioDeJogoJogador submits it.
 */
using UnityEngine;
using UnityEngine.UI;
using Firebase.Analytics;



public class ButtonsManager : MonoBehaviour
{
	// Name Functions to Override
	public string TheOnPressFunction;
	public string TheOnExitFunction;
	public string TheOnClickFunction;
	public string OptionalFunctionVar1;
	public string OptionalFunctionVar2;
	public string OptionalFunctionVar3;

	/// <summary>
	/// Animation on a child named "anim"; when present it takes priority over both aux components,
	/// and it stays null when no such child exists.
	/// </summary>
	private Animation anim;
	/// <summary>
	/// Consulted only when anim is null.
	/// </summary>
	private ButtonAux Aux;
	/// <summary>
	/// Consulted only when both anim and Aux are null, so a button with several of these gets
	/// feedback from just one.
	/// </summary>
	private ButtonAuxComplex AuxComplex;

	/// <summary>
	/// Optional; when left unassigned, clicks play no sound at all.
	/// </summary>
	public AudioSource sounder;
	public AudioClip ClickSound;
	/// <summary>
	/// Set in Start by a name lookup; every handler that uses it depends on Start having run and on
	/// a GameObject named "AppManager" carrying that component, or GetComponent on a null result
	/// throws.
	/// </summary>
	private AppManager TheAppManager;

	void Start()
	{
		// The guard keeps anim null instead of throwing when there is no "anim" child; the lookup
		// is done a second time to fetch the component.
		if (gameObject.transform.Find ("anim")!=null) {
			anim = gameObject.transform.Find ("anim").GetComponent<Animation> ();
		}

		// GetComponent yields null for a missing component, which the null checks in the feedback
		// methods rely on.
		Aux = GetComponent<ButtonAux>();
		AuxComplex = GetComponent<ButtonAuxComplex>();

		TheAppManager = GameObject.Find ("AppManager").GetComponent<AppManager> ();

	}
	
	/// <summary>
	/// Plays the "Press" clip on anim, or forwards to the first aux component present; the else-if
	/// chain means at most one visual reacts.
	/// </summary>
	public void OnPress()
	{

		if(anim != null)
		{
			anim.Play("Press");
		}
		else if(Aux != null)
		{
			Aux.OnPress();
		}
		else if(AuxComplex != null)
		{
			AuxComplex.OnPress();
		}
		


	}

	/// <summary>
	/// Mirror of OnPress, using the "UnPress" clip or the aux OnExit.
	/// </summary>
	public void OnExit()
	{
		if(anim != null)
		{
			anim.Play("UnPress");
		}
		else if(Aux != null)
		{
			Aux.OnExit();
		}else if(AuxComplex != null)
		{
			AuxComplex.OnExit();
		}


	}

	/// <summary>
	/// Applies the same release visual as OnExit and then the click sound, so a click leaves the
	/// button looking released even when no exit event follows.
	/// </summary>
	public void OnClick()
	{
		if(anim != null)
		{
			anim.Play("UnPress");
		}
		else if(Aux != null)
		{
			Aux.OnExit();
		}else if(AuxComplex != null)
		{
			AuxComplex.OnExit();
		}


		// PlayOneShot lets rapid clicks overlap instead of cutting the previous sound off.
		if(sounder != null) sounder.PlayOneShot (ClickSound);

	}
	/// <summary>
	/// Instead of playing a clip, snaps anim's transform scale straight to 1,1,1, so the released
	/// look is immediate; handlers that open popups, loading screens or external URLs use this
	/// variant.
	/// </summary>
	public void OnClick_Instant()
	{
		if(anim != null)
		{
			anim.transform.localScale = new Vector3(1f,1f,1f);
		}
		else if(Aux != null)
		{
			Aux.OnExit();

		}else if(AuxComplex != null)
		{
			AuxComplex.OnExit();
		}
		
		
		if(sounder != null) sounder.PlayOneShot (ClickSound);
		
	}

	/// <summary>
	/// Empty handler that can be bound where an event needs some target.
	/// </summary>
	public void DoNothing(){}

	/// <summary>
	/// Gives click feedback only and triggers nothing else.
	/// </summary>
	public void Cenas()
	{OnClick();
	}
	/// <summary>
	/// The SetHome* handlers below all follow the same order: click feedback first, then an
	/// AppManager page switch.
	/// </summary>
	public void SetHomePageHistoria()
	{
		OnClick();
		TheAppManager.SetHomePageHistoria();
	}
	public void SetHomeMunicipio()
	{
		OnClick();
		TheAppManager.SetHomePageMunicipios();
	}

	public void SetHomePagePadrinho()
	{
		OnClick();
		TheAppManager.SetHomePagePadrinho();

	}
	public void SetHomePageRegulamento()
	{
		OnClick();
		TheAppManager.SetHomePageRegulamento();
	}

	public void SetHomePageMapa()
	{
		OnClick();
		TheAppManager.SetHomePageMapa();
	}

	public void SetHomePageTourismo()
	{
		OnClick();
		TheAppManager.SetHomePageTourismo();
	}

	/// <summary>
	/// Unlike the other SetHome* handlers, also re-activates the shared title object.
	/// </summary>
	public void SetHomepage()
	{
		OnClick();
		TheAppManager.SetHomePage();
		TheAppManager.ObjectosGerais.Titulo.SetActive(true);
	}

	/// <summary>
	/// Same pattern as SetHomepage, for the teams page.
	/// </summary>
	public void SetEquipa()
	{
		OnClick();
		TheAppManager.SetEquipas();
		TheAppManager.ObjectosGerais.Titulo.SetActive(true);
	}

	public void SetJogo()
	{
		OnClick();
		// Filtro is reset to "Geral" before SetJogo, so a team or group filter left by
		// SelecionaEquipaParaJogos or SelecionaTabelaParaJogos does not carry over.
		TheAppManager.JogosMenus.Filtro = "Geral";
		TheAppManager.SetJogo();
		TheAppManager.ObjectosGerais.Titulo.SetActive(true);
	}

	/// <summary>
	/// The button's name is the game number; int.Parse throws FormatException if it is not an
	/// integer. The calendar list is chosen by EscalaoEscolhido: "sub-8" uses CalendarioSub8,
	/// "sub-10" uses CalendarioSub10, and any other value, empty included, falls to
	/// CalendarioSub12. Example: button "3", escalão "sub-10", home label without "seleção" gives
	/// EquipaIdCasa = CalendarioSub10[3].IdEquipa1.
	/// </summary>
	public void SetRelatorioDeJogo()
	{
		OnClick_Instant();

		// Passed to SetRelatorio at the end to tell it which of the two id paths was taken.
		bool IsSelecao=false;
		TheAppManager.FolhaDeJogo.NumJogo = int.Parse(gameObject.name);
		// Clears any pending state change left by a MudarEstado* handler for an earlier game.
		TheAppManager.FolhaDeJogo.NovoEstado = string.Empty;

		if(TheAppManager.Competicoes.EscalaoEscolhido == "sub-8"){

			// The label is lowercased before Contains, so "Seleção" and "SELEÇÃO" match as well; a
			// match sets both ids to the fixed 45 and skips the calendar lookup.
			if(gameObject.transform.Find("LugarCasa/Text").GetComponent<Text>().text.ToLower().Contains("seleção")){
				TheAppManager.FolhaDeJogo.EquipaIdCasa = 45;
				TheAppManager.FolhaDeJogo.EquipaIdFora = 45;
				IsSelecao = true;
			}else{
				// NumJogo must be a valid index into this list, otherwise the indexer throws.
				TheAppManager.FolhaDeJogo.EquipaIdCasa = TheAppManager.CalendarioSub8[TheAppManager.FolhaDeJogo.NumJogo].IdEquipa1;
				TheAppManager.FolhaDeJogo.EquipaIdFora = TheAppManager.CalendarioSub8[TheAppManager.FolhaDeJogo.NumJogo].IdEquipa2;
			}
			
		}else if(TheAppManager.Competicoes.EscalaoEscolhido == "sub-10"){
			
			// Same rule as the sub-8 branch, applied to the sub-10 calendar.
			if(gameObject.transform.Find("LugarCasa/Text").GetComponent<Text>().text.ToLower().Contains("seleção")){
				TheAppManager.FolhaDeJogo.EquipaIdCasa = 45;
				TheAppManager.FolhaDeJogo.EquipaIdFora = 45;
				IsSelecao = true;
			}else{
				TheAppManager.FolhaDeJogo.EquipaIdCasa = TheAppManager.CalendarioSub10[TheAppManager.FolhaDeJogo.NumJogo].IdEquipa1;
				TheAppManager.FolhaDeJogo.EquipaIdFora = TheAppManager.CalendarioSub10[TheAppManager.FolhaDeJogo.NumJogo].IdEquipa2;
			}
			
		}else{
			
			// Same rule again; this branch is taken for every escalão other than "sub-8" and
			// "sub-10".
			if(gameObject.transform.Find("LugarCasa/Text").GetComponent<Text>().text.ToLower().Contains("seleção")){
				TheAppManager.FolhaDeJogo.EquipaIdCasa = 45;
				TheAppManager.FolhaDeJogo.EquipaIdFora = 45;
				IsSelecao = true;
			}else{
				TheAppManager.FolhaDeJogo.EquipaIdCasa = TheAppManager.CalendarioSub12[TheAppManager.FolhaDeJogo.NumJogo].IdEquipa1;
				TheAppManager.FolhaDeJogo.EquipaIdFora = TheAppManager.CalendarioSub12[TheAppManager.FolhaDeJogo.NumJogo].IdEquipa2;
			}
			
			
		}



		// Runs only after NumJogo, both team ids and NovoEstado are set on FolhaDeJogo, so
		// AppManager sees this game's values.
		TheAppManager.SetRelatorioDeJogo();
		TheAppManager.SetRelatorio (IsSelecao);
		TheAppManager.ObjectosGerais.Titulo.SetActive(true);; 

	}

	public void SetGrupo()
	{
		OnClick();
		TheAppManager.SetGrupos();
		TheAppManager.ObjectosGerais.Titulo.SetActive(true);
	}
	public void SetEliminatoria()
	{
		OnClick();
		TheAppManager.SetEliminatoria();
		TheAppManager.ObjectosGerais.Titulo.SetActive(true);
	}
	/// <summary>
	/// LogEvent takes an event name, a parameter name and a parameter value; here the value is
	/// "Sub-8" with a hyphen, whereas the calendar and knockout handlers log "Sub8" and the group
	/// handlers "GruposSub8", so reports see them as distinct values.
	/// </summary>
	public void SetEquipasSub8()
	{		
		FirebaseAnalytics.LogEvent("SubMenu","Equipas","Sub-8");
		OnClick();
		TheAppManager.SetEquipasSub8();
	}
	public void SetEquipasSub10()
	{
		FirebaseAnalytics.LogEvent("SubMenu","Equipas","Sub-10");
		OnClick();
		TheAppManager.SetEquipasSub10();
	}
	public void SetEquipasSub12()
	{
		FirebaseAnalytics.LogEvent("SubMenu","Equipas","Sub-12");
		OnClick();
		TheAppManager.SetEquipasSub12();
	}
	/// <summary>
	/// Like SetJogo, resets the calendar filter to "Geral" before showing the list for this
	/// escalão.
	/// </summary>
	public void SetJogosSub8(){
		FirebaseAnalytics.LogEvent("SubMenu","Calendario","Sub8");
		OnClick();
		TheAppManager.JogosMenus.Filtro = "Geral";
		TheAppManager.SetJogosSub8();
	}
	public void SetJogosSub10(){
		FirebaseAnalytics.LogEvent("SubMenu","Calendario","Sub10");
		OnClick();
		TheAppManager.JogosMenus.Filtro = "Geral";
		TheAppManager.SetJogosSub10();
	}
	public void SetJogosSub12(){
		FirebaseAnalytics.LogEvent("SubMenu","Calendario","Sub12");
		OnClick();
		TheAppManager.JogosMenus.Filtro = "Geral";
		TheAppManager.SetJogosSub12();
	}
	/// <summary>
	/// Group-table handlers log under the "Grupos" parameter and do not touch the calendar filter.
	/// </summary>
	public void SetTabelaSub8(){
		FirebaseAnalytics.LogEvent("SubMenu","Grupos","GruposSub8");
		OnClick();
		TheAppManager.SetTabelaSub8();
	}
	public void SetTabelaSub10(){
		FirebaseAnalytics.LogEvent("SubMenu","Grupos","GruposSub10");
		OnClick();
		TheAppManager.SetTabelaSub10();
	}
	public void SetTabelaSub12(){
		FirebaseAnalytics.LogEvent("SubMenu","Grupos","GruposSub12");
		OnClick();
		TheAppManager.SetTabelaSub12();
	}
	/// <summary>
	/// Knockout handlers for each escalão; analytics first, then feedback, then the page switch.
	/// </summary>
	public void SetEliminatoriaSub8(){
		FirebaseAnalytics.LogEvent("SubMenu","Eliminatoria","Sub8");
		OnClick();
		TheAppManager.SetEliminatoriaSub8();
	}
	public void SetEliminatoriaSub10(){
		FirebaseAnalytics.LogEvent("SubMenu","Eliminatoria","Sub10");
		OnClick();
		TheAppManager.SetEliminatoriaSub10();
	}
	public void SetEliminatoriaSub12(){
		FirebaseAnalytics.LogEvent("SubMenu","Eliminatoria","Sub12");
		OnClick();
		TheAppManager.SetEliminatoriaSub12();
	}



	/// <summary>
	/// Uses the animated OnClick, unlike the call and map handlers that follow, which use the
	/// instant variant.
	/// </summary>
	public void Contactos()
	{
		OnClick();
		TheAppManager.SetContactos();
	}
	public void CallEmergencia()
	{
		OnClick_Instant();
		Application.OpenURL("tel://112");
	}
	public void CallBombeiros()
	{
		OnClick_Instant();
		Application.OpenURL("tel://+351291840110");
	}
	/// <summary>
	/// Opens a fixed maps place link after the instant feedback.
	/// </summary>
	public void GeoBombeiros()
	{
		OnClick_Instant();
		Application.OpenURL("https://www.google.pt/maps/place/Bombeiros+Volunt%C3%A1rios+de+S%C3%A3o+Vicente+e+Porto+Moniz/@32.8028819,-17.044711,302m/data=!3m1!1e3!4m5!3m4!1s0x0:0x4fd1dce84b5df866!8m2!3d32.8017194!4d-17.0430095");
	}
	public void CallCentroDeSaude()
	{
		OnClick_Instant();
		Application.OpenURL("tel://+351291840060");
	}
	public void GeoCentroDeSaude()
	{
		OnClick_Instant();
		// The coordinate string is inserted twice: once as the route destination and once as the
		// view centre, followed by a 1500m extent, so editing the location means changing only
		// this one string.
		string coord = "32.789214,-17.0352058";
		Application.OpenURL("https://www.google.com/maps/dir//" + coord + "/@" + coord+ ",1500m/am=t/data=!3m1!1e3!4m2!4m1!3e0");
	}
	public void CallHospital()
	{
		OnClick_Instant();
		Application.OpenURL("tel://+351291705600");
	}
	public void GeoHospital()
	{
		OnClick_Instant();
		Application.OpenURL("https://www.google.pt/maps/place/Hospital+Dr.+N%C3%A9lio+Mendon%C3%A7a/@32.6483506,-16.9262318,665m/data=!3m2!1e3!4b1!4m5!3m4!1s0xd19c29bcbf834dd:0x92fb7e5acc0ee85d!8m2!3d32.6483506!4d-16.9240431");
	}
	public void CallPSP()
	{
		OnClick_Instant();
		Application.OpenURL("tel://+351291840170");
	}
	public void GeoPSP()
	{
		OnClick_Instant();
		// Same two-place coordinate route as the other coord-based handlers.
		string coord = "32.8037667,-17.046603";
		Application.OpenURL("https://www.google.com/maps/dir//" + coord + "/@" + coord+ ",1500m/am=t/data=!3m1!1e3!4m2!4m1!3e0");
	}

	public void CallGNR()
	{
		OnClick_Instant();
		Application.OpenURL("tel://+351291840000");
	}
	public void GeoGNR()
	{
		OnClick_Instant();
		Application.OpenURL("https://www.google.pt/maps/place/GNR+-+Unidade+de+Controlo+Costeiro+de+S%C3%A3o+Vicente/@32.8109473,-17.0430549,20.75z/data=!4m5!3m4!1s0x0:0x978b589deddb8c4!8m2!3d32.8110008!4d-17.0430947");
	}
	public void CallTaxis()
	{
		OnClick_Instant();
		Application.OpenURL("tel://+351291842238");
	}
	public void GeoTaxis()
	{
		OnClick_Instant();
		string coord = "32.803945,-17.0463631";
		Application.OpenURL("https://www.google.com/maps/dir//" + coord + "/@" + coord+ ",1500m/am=t/data=!3m1!1e3!4m2!4m1!3e0");
	}
	public void CallRALMENEX()
	{
		OnClick_Instant();
		Application.OpenURL("tel://+351200000000");
	}
	public void GeoRALMENEX()
	{
		OnClick_Instant();
		Application.OpenURL("https://www.google.pt/maps/place/C%C3%A2mara+Municipal+de+S%C3%A3o+Vicente/@32.803945,-17.0463631,220m/data=!3m1!1e3!4m5!3m4!1s0x0:0x2d4fab7542bbda0d!8m2!3d32.8034598!4d-17.046247");
	}

	/// <summary>
	/// Opens a fixed external website with no analytics event.
	/// </summary>
	public void SetSiteWelvobexContacos(){
		OnClick_Instant();
		Application.OpenURL("http://cyvatra.com/");
	}

	/// <summary>
	/// AppManager.Reload is called first, then the shared Loading overlay is switched on.
	/// </summary>
	public void Reload()
	{
		OnClick_Instant();
		TheAppManager.Reload();
		TheAppManager.ObjectosGerais.Loading.SetActive(true);
	}

	/// <summary>
	/// Tourism handlers log event "Turismo" with parameter "Ponto" set to the point's name, then
	/// open a route to a fixed coordinate.
	/// </summary>
	public void GeoIgrejaBoaVentura()
	{
		FirebaseAnalytics.LogEvent("Turismo","Ponto", "Igreja_Boa_Ventura");
		OnClick_Instant();
		string coord = "32.8189777,-16.9758632";
		Application.OpenURL("https://www.google.com/maps/dir//" + coord + "/@" + coord+ ",1500m/am=t/data=!3m1!1e3!4m2!4m1!3e0");
	}
	public void GeoJardimDoCentroDeBoaventura()
	{
		FirebaseAnalytics.LogEvent("Turismo","Ponto", "Jardim_Do_Centro_De_Boaventura");
		OnClick_Instant();
		string coord = "32.8191447,-16.9762947";
		Application.OpenURL("https://www.google.com/maps/dir//" + coord + "/@" + coord+ ",1500m/am=t/data=!3m1!1e3!4m2!4m1!3e0");
	}
	public void GeoIgrejaDaFajaDoPenedo()
	{
		FirebaseAnalytics.LogEvent("Turismo","Ponto", "Igreja_Da_Faja_Do_Penedo");
		OnClick_Instant();
		string coord = "32.8039834,-16.9672818";
		Application.OpenURL("https://www.google.com/maps/dir//" + coord + "/@" + coord+ ",1500m/am=t/data=!3m1!1e3!4m2!4m1!3e0");
	}
	public void GeoComplexoBalnearDePontaDelgada()
	{
		FirebaseAnalytics.LogEvent("Turismo","Ponto", "Complexo_Balnear_De_Ponta_Delgada");
		OnClick_Instant();
		string coord = "32.8267982,-16.9888603";
		Application.OpenURL("https://www.google.com/maps/dir//" + coord + "/@" + coord+ ",1500m/am=t/data=!3m1!1e3!4m2!4m1!3e0");
	}
	public void GeoIgrejaDoBomJesus()
	{
		// This point uses a fixed place link rather than the coordinate route built from a string.
		FirebaseAnalytics.LogEvent("Turismo","Ponto", "Igreja_Do_Bom_Jesus");
		OnClick_Instant();
		Application.OpenURL("https://www.google.pt/maps/place/Igreja+do+Senhor+Bom+Jesus/@32.8280457,-16.986708,17.5z/data=!4m12!1m6!3m5!1s0xd186c366529c979:0xbc327923df1aa5fc!2sGrutas+S%C3%A3o+Vicente+Sa!8m2!3d32.7977167!4d-17.0425476!3m4!1s0x0:0xb751e90beed09d48!8m2!3d32.8287285!4d-16.9854748");
	}
	public void GeoParqueDeMerendasDaLombada()
	{
		FirebaseAnalytics.LogEvent("Turismo","Ponto", "Parque_De_Merendas_Da_Lombada");
		OnClick_Instant();
		string coord = "32.8112999,-17.0057778";
		Application.OpenURL("https://www.google.com/maps/dir//" + coord + "/@" + coord+ ",1500m/am=t/data=!3m1!1e3!4m2!4m1!3e0");
	}
	public void GeoPracaDoRomeiro()
	{
		FirebaseAnalytics.LogEvent("Turismo","Ponto", "Praca_Do_Romeiro");
		OnClick_Instant();
		string coord = "32.8250487,-16.9906915";
		Application.OpenURL("https://www.google.com/maps/dir//" + coord + "/@" + coord+ ",1500m/am=t/data=!3m1!1e3!4m2!4m1!3e0");
	}
	public void GeoEstradaRegionalPontaDelgadaBoaventura()
	{
		FirebaseAnalytics.LogEvent("Turismo","Ponto", "Estrada_Regional_Ponta_Delgada_Boaventura");
		OnClick_Instant();
		Application.OpenURL("https://www.google.pt/maps/place/ER101,+Ponta+Delgada/@32.8250261,-16.9878103,664m/data=!3m2!1e3!4b1!4m5!3m4!1s0xc60436af98c61bb:0x36d1bab664facdbd!8m2!3d32.8250261!4d-16.9856216");
	}
	public void GeoGrutasCentroDeVulcanismo()
	{
		FirebaseAnalytics.LogEvent("Turismo","Ponto", "Grutas_Centro_De_Vulcanismo");
		OnClick_Instant();
		Application.OpenURL("https://www.google.pt/maps/place/Grutas+S%C3%A3o+Vicente+Sa/@32.7949084,-17.0591504,14.37z/data=!4m5!3m4!1s0xd186c366529c979:0xbc327923df1aa5fc!8m2!3d32.7977167!4d-17.0425476");
	}
	public void GeoRotaDaCal()
	{
		FirebaseAnalytics.LogEvent("Turismo","Ponto", "Rota_Da_Cal");
		OnClick_Instant();
		Application.OpenURL("https://www.google.pt/maps/place/Rota+da+Cal/@32.796347,-17.0277127,664m/data=!3m2!1e3!4b1!4m5!3m4!1s0xc6044b4b956010b:0x8f726d47dc24ec91!8m2!3d32.796347!4d-17.025524");
	}
	public void GeoMatrizDeSaoVicente()
	{
		FirebaseAnalytics.LogEvent("Turismo","Ponto", "Matriz_De_Sao_Vicente");
		OnClick_Instant();
		Application.OpenURL("https://www.google.pt/maps/place/Igreja+Matriz+de+S%C3%A3o+Vicente/@32.8034984,-17.0472113,257m/data=!3m1!1e3!4m8!1m2!2m1!1sigreja+s%C3%A3o+vicente!3m4!1s0x0:0xf7a99bbde665ff29!8m2!3d32.8037067!4d-17.0471227");
	}
	public void GeoIgrejaDoRosario()
	{
		FirebaseAnalytics.LogEvent("Turismo","Ponto", "Igreja_Do_Rosario");
		OnClick_Instant();
		string coord = "32.7771049,-17.0322105";
		Application.OpenURL("https://www.google.com/maps/dir//" + coord + "/@" + coord+ ",1500m/am=t/data=!3m1!1e3!4m2!4m1!3e0");
	}
	public void GeoCapeladeSaoVicenteouCapeladoCalhau()
	{
		FirebaseAnalytics.LogEvent("Turismo","Ponto", "Capela_de_Sao_Vicente_ou_Capela_do_Calhau");
		OnClick_Instant();
		Application.OpenURL("https://www.google.pt/maps/place/Capelinha+de+S%C3%A3o+Vicente/@32.8086257,-17.0482079,197m/data=!3m1!1e3!4m12!1m6!3m5!1s0xc6044dc0081c12d:0x874d0a5d93a30e35!2sCapelinha+de+S%C3%A3o+Vicente!8m2!3d32.808661!4d-17.0478374!3m4!1s0xc6044dc0081c12d:0x874d0a5d93a30e35!8m2!3d32.808661!4d-17.0478374");
	}
	public void GeoCapeladeNossaSenhoradeFatimaouCapeladoPicodaCova()
	{
		FirebaseAnalytics.LogEvent("Turismo","Ponto", "Capela_de_Nossa_Senhora_de_Fatima_ou_Capela_do_Pico_da_Cova");
		OnClick_Instant();
		string coord =  "32.7966246,-17.0378064";
		Application.OpenURL("https://www.google.com/maps/dir//" + coord + "/@" + coord+ ",1500m/am=t/data=!3m1!1e3!4m2!4m1!3e0");
	}
	public void GeoPromenadeSurfZone()
	{
		FirebaseAnalytics.LogEvent("Turismo","Ponto", "Promenade_Surf_Zone");
		OnClick_Instant();
		string coord = "32.8113366,-17.0385064";
		Application.OpenURL("https://www.google.com/maps/dir//" + coord + "/@" + coord+ ",1500m/am=t/data=!3m1!1e3!4m2!4m1!3e0");
	}
	public void GeoParqueUrbano()
	{
		FirebaseAnalytics.LogEvent("Turismo","Ponto", "Parque_Urbano");
		OnClick_Instant();
		string coord = "32.8056565,-17.0462261";
		Application.OpenURL("https://www.google.com/maps/dir//" + coord + "/@" + coord+ ",1500m/am=t/data=!3m1!1e3!4m2!4m1!3e0");
	}
	public void GeoParqueDoChaoDosLouros()
	{
		FirebaseAnalytics.LogEvent("Turismo","Ponto", "Parque_Do_Chao_Dos_Louros");
		OnClick_Instant();
		string coord =  "32.7607146,-17.0186351";
		Application.OpenURL("https://www.google.com/maps/dir//" + coord + "/@" + coord+ ",1500m/am=t/data=!3m1!1e3!4m2!4m1!3e0");
	}
	/// <summary>
	/// Same as the other tourism handlers; its logged value contains an accented character, unlike
	/// the others.
	/// </summary>
	public void JardimDePlantasIndígenas()
	{
		FirebaseAnalytics.LogEvent("Turismo","Ponto", "Jardim_De_Plantas_Indígenas");
		OnClick_Instant();
		string coord = "32.8037737,-17.0474685";
		Application.OpenURL("https://www.google.com/maps/dir//" + coord + "/@" + coord+ ",1500m/am=t/data=!3m1!1e3!4m2!4m1!3e0");
	}

	/// <summary>
	/// No click feedback. The button name is parsed as an index into ListaPub, the entry's Id is
	/// reported to ClickaPublicidade as a string, and then its WebSite is opened; both lines parse
	/// the same name, so they refer to the same entry.
	/// </summary>
	public void ClickPublicidade()
	{
		TheAppManager.ClickaPublicidade(TheAppManager.ListaPub[int.Parse(gameObject.name)].Id.ToString());
		Application.OpenURL(TheAppManager.ListaPub[int.Parse(gameObject.name)].WebSite);
	}

	/// <summary>
	/// Sets the calendar filter to "Equipa" and takes the team id from the escalão's team list,
	/// indexed by the button name, using the same three-way escalão rule as SetRelatorioDeJogo.
	/// Example: escalão "sub-12" and button "5" give IdEquipa = ListaDeEquipasSub12[5].Id. The
	/// calendar list is rebuilt before SetJogo shows it.
	/// </summary>
	public void SelecionaEquipaParaJogos()
	{FirebaseAnalytics.LogEvent("Calendario","Filtros","Equipa");
		OnClick_Instant();
		TheAppManager.JogosMenus.Filtro = "Equipa";
		if(TheAppManager.Competicoes.EscalaoEscolhido == "sub-8"){
			TheAppManager.JogosMenus.IdEquipa = TheAppManager.ListaDeEquipasSub8[int.Parse(gameObject.name)].Id;
		}
		else if(TheAppManager.Competicoes.EscalaoEscolhido == "sub-10"){
			TheAppManager.JogosMenus.IdEquipa= TheAppManager.ListaDeEquipasSub10[int.Parse(gameObject.name)].Id;
		}
		else{
			TheAppManager.JogosMenus.IdEquipa = TheAppManager.ListaDeEquipasSub12[int.Parse(gameObject.name)].Id;
		}

		TheAppManager.CreateListeOfCalendario();
		TheAppManager.SetJogo ();
	}

	/// <summary>
	/// Sets the calendar filter to "Grupo"; the group key is the button's name taken as a string,
	/// not parsed, and every escalão branch stores it the same way. The rebuild-then-show order
	/// matches SelecionaEquipaParaJogos.
	/// </summary>
	public void SelecionaTabelaParaJogos()
	{FirebaseAnalytics.LogEvent("Calendario","Filtros","Grupos");
		OnClick_Instant();
		Debug.Log("falta cenas");
		TheAppManager.JogosMenus.Filtro = "Grupo";
		Debug.Log("gameObject.name = "+gameObject.name);
		if(TheAppManager.Competicoes.EscalaoEscolhido == "sub-8"){
			TheAppManager.JogosMenus.Grupo = gameObject.name;
		}
		else if(TheAppManager.Competicoes.EscalaoEscolhido == "sub-10"){
			TheAppManager.JogosMenus.Grupo= gameObject.name;
		}
		else{
			TheAppManager.JogosMenus.Grupo = gameObject.name;
		}

		TheAppManager.CreateListeOfCalendario();
		TheAppManager.SetJogo ();
	}

	/// <summary>
	/// Confirm button of the state popup: hides the popup, shows Loading, then sends the update;
	/// NovoEstado was set by the MudarEstado* handler that opened the popup.
	/// </summary>
	public void FazerOUpdadeEstado(){
		OnClick_Instant();
		TheAppManager.FolhaDeJogo.PopUpMudaEstadoDeJogo.SetActive(false);
		TheAppManager.ObjectosGerais.Loading.SetActive(true);

		TheAppManager.Get_Update_Relatorio_Jogo_Resultado();
	}

	/// <summary>
	/// Clearing NovoEstado means a later confirm cannot send the state that was just cancelled.
	/// </summary>
	public void CancelaUpdateEstado(){
		OnClick_Instant();
		TheAppManager.FolhaDeJogo.NovoEstado = string.Empty;
		TheAppManager.FolhaDeJogo.PopUpMudaEstadoDeJogo.SetActive(false);
	}

	/// <summary>
	/// The three MudarEstado* handlers differ only in the question text and the stored state ("Por
	/// Acontecer", "Acontecendo", "Ja Aconteceu"). Each highlights this button's "Fundo" image,
	/// stores the pending state and opens the popup; nothing is sent until FazerOUpdadeEstado.
	/// </summary>
	public void MudarEstadoAgendado(){
		OnClick_Instant();
		TheAppManager.FolhaDeJogo.PopUpMudaEstadoDeJogo.transform.Find("PopUp/Texto").GetComponent<Text>().text = "Alterar o estado do jogo para agendado?";
		transform.Find("Fundo").GetComponent<Image>().color = TheAppManager.Cores.LetrasSelecionadas;
		TheAppManager.FolhaDeJogo.NovoEstado = "Por Acontecer";
		TheAppManager.FolhaDeJogo.PopUpMudaEstadoDeJogo.SetActive(true);
	}
	/// <summary>
	/// Same steps as MudarEstadoAgendado, storing "Acontecendo".
	/// </summary>
	public void MudarEstadoComecar(){
		OnClick_Instant();
		TheAppManager.FolhaDeJogo.PopUpMudaEstadoDeJogo.transform.Find("PopUp/Texto").GetComponent<Text>().text = "Alterar o estado do jogo para decorrendo?";
		transform.Find("Fundo").GetComponent<Image>().color = TheAppManager.Cores.LetrasSelecionadas;
		TheAppManager.FolhaDeJogo.NovoEstado = "Acontecendo";
		TheAppManager.FolhaDeJogo.PopUpMudaEstadoDeJogo.SetActive(true);
	}
	/// <summary>
	/// Same steps as MudarEstadoAgendado, storing "Ja Aconteceu".
	/// </summary>
	public void MudarEstadoTerminado(){
		OnClick_Instant();
		TheAppManager.FolhaDeJogo.PopUpMudaEstadoDeJogo.transform.Find("PopUp/Texto").GetComponent<Text>().text = "Alterar o estado do jogo para terminado?";
		transform.Find("Fundo").GetComponent<Image>().color = TheAppManager.Cores.LetrasSelecionadas;
		TheAppManager.FolhaDeJogo.NovoEstado = "Ja Aconteceu";
		TheAppManager.FolhaDeJogo.PopUpMudaEstadoDeJogo.SetActive(true);
	}

	/// <summary>
	/// Copies the clicked player row into the shared InfoDoJogador popup by reading the row's
	/// children "Golos", "Golos/Text", "Golos/Autogolo", "Disciplina", "Nome" and "Numero", so each
	/// row must have all of them. It also sets the side, ids, goal baseline and button enablement
	/// that the plus, minus and save handlers rely on.
	/// </summary>
	public void SelecionarJogadorRelatorio(){
		OnClick_Instant();

		// The popup is shown before it is filled; all of the filling happens in this same call.
		TheAppManager.RelatorioDeJogoJogador.PopUpGeral.SetActive(true);

		// A hidden "Golos" on the row means no goals: the popup shows a hidden "0", the baseline
		// is 0, and the goal minus button is disabled and greyed so the count cannot go below
		// zero.
		if(!gameObject.transform.Find("Golos").gameObject.activeSelf){
			TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Golos/Text").GetComponent<Text>().text = "0";
			TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Golos").gameObject.SetActive(false);
			TheAppManager.RelatorioDeJogoJogador.GolosIniciais = 0;
			TheAppManager.RelatorioDeJogoJogador.Golos.transform.Find("Menos").GetComponent<BoxCollider2D>().enabled = false;
			TheAppManager.RelatorioDeJogoJogador.Golos.transform.Find("Menos/anim/Icon").GetComponent<Image>().color = TheAppManager.Cores.LetrasNaoSelecionadas;

		}else{
			// The row has goals, so the popup shows them and goals can be decreased.
			TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Golos").gameObject.SetActive(true);
			TheAppManager.RelatorioDeJogoJogador.Golos.transform.Find("Menos").GetComponent<BoxCollider2D>().enabled = true;
			TheAppManager.RelatorioDeJogoJogador.Golos.transform.Find("Menos/anim/Icon").GetComponent<Image>().color = TheAppManager.Cores.LetrasSelecionadas;
			// GolosIniciais is this row's goal count, the baseline the goal difference starts from.
			TheAppManager.RelatorioDeJogoJogador.GolosIniciais = int.Parse(transform.Find("Golos/Text").GetComponent<Text>().text);
			TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Golos/Text").GetComponent<Text>().text = transform.Find("Golos/Text").GetComponent<Text>().text;

			// Moves the popup's Disciplina to x 50.1, the same position MaisGolosJogadorRelatorio
			// uses whenever goals are visible.
			TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition = new Vector2(50.1f,TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition.y);

		}

		// Rows with hidden Disciplina, and own-goal rows, open with no cards.
		if(!gameObject.transform.Find("Disciplina").gameObject.activeSelf || gameObject.transform.Find("Golos/Autogolo").gameObject.activeSelf){
			TheAppManager.SetRelatorioDoJogadorDisciplinaNada();
		}else
		{
			TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").gameObject.SetActive(true);
			// Card state is read from the names of the first two children of the row's Disciplina.
			// Example: names "-" and "A" fail the first two tests and match the third, giving
			// SetRelatorioDoJogadorDisciplinaAmarelo. If no test matches, no setter runs here.
			if(gameObject.transform.Find("Disciplina").GetChild(0).name == "A" && gameObject.transform.Find("Disciplina").GetChild(1).name == "V")
			{
				TheAppManager.SetRelatorioDoJogadorDisciplinaAmareloVermelho();
			}else if(gameObject.transform.Find("Disciplina").GetChild(0).name == "A" && gameObject.transform.Find("Disciplina").GetChild(1).name == "A")
			{	
				TheAppManager.SetRelatorioDoJogadorDisciplinaDuploAmarelo();
			}else if(gameObject.transform.Find("Disciplina").GetChild(1).name == "A")
			{	
				TheAppManager.SetRelatorioDoJogadorDisciplinaAmarelo();
			}else if(gameObject.transform.Find("Disciplina").GetChild(1).name == "V")
			{	
				TheAppManager.SetRelatorioDoJogadorDisciplinaVermelho();
			}
		}


		// Save starts disabled and greyed; only the plus and minus handlers turn it back on, so at
		// least one edit is needed before saving.
		TheAppManager.RelatorioDeJogoJogador.Gravar.GetComponent<BoxCollider2D>().enabled = false;
		TheAppManager.RelatorioDeJogoJogador.Gravar.transform.Find("anim/Fundo").GetComponent<Image>().color = TheAppManager.Cores.LetrasNaoSelecionadas;

		TheAppManager.RelatorioDeJogoJogador.IdJogo = TheAppManager.DadosDoJogo.JogoId;

		TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Nome").GetComponent<Text>().text = transform.Find("Nome").GetComponent<Text>().text;
		// The side is taken from the row's grandparent name: exactly "FichaDeJogoCasa" counts as
		// home, and any other name counts as away. The icon is copied from the matching side of
		// the game header.
		if(transform.parent.parent.name == "FichaDeJogoCasa")
		{			
			TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Icon").GetComponent<Image>().sprite = TheAppManager.FolhaDeJogo.Jogo.transform.Find("LugarCasa/Icon").GetComponent<Image>().sprite;
			TheAppManager.RelatorioDeJogoJogador.IsCasa = true;
		}
		else
		{			
			TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Icon").GetComponent<Image>().sprite = TheAppManager.FolhaDeJogo.Jogo.transform.Find("LugarFora/Icon").GetComponent<Image>().sprite;
			TheAppManager.RelatorioDeJogoJogador.IsCasa = false;
		}


		// Own-goal row: the shirt number is cleared, the Autogolo marker is shown, and all four
		// card buttons are disabled. IdJogador is not assigned in this branch, so it keeps its
		// previous value.
		if(gameObject.transform.Find("Golos/Autogolo").gameObject.activeSelf){
			TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Numero").GetComponent<Text>().text = string.Empty;
			TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Golos/Autogolo").gameObject.SetActive(true);
			// Applied after the goal branch above, so it covers an own-goal row whose count is
			// "0".
			if(TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Golos/Text").GetComponent<Text>().text == "0"){
				TheAppManager.RelatorioDeJogoJogador.Golos.transform.Find("Menos").GetComponent<BoxCollider2D>().enabled = false;
				TheAppManager.RelatorioDeJogoJogador.Golos.transform.Find("Menos/anim/Icon").GetComponent<Image>().color = TheAppManager.Cores.LetrasNaoSelecionadas;
			}
			TheAppManager.RelatorioDeJogoJogador.Amarelos.transform.Find("Mais").GetComponent<BoxCollider2D>().enabled = false;
			TheAppManager.RelatorioDeJogoJogador.Amarelos.transform.Find("Mais/anim/Icon").GetComponent<Image>().color = TheAppManager.Cores.LetrasNaoSelecionadas;
			TheAppManager.RelatorioDeJogoJogador.Amarelos.transform.Find("Menos").GetComponent<BoxCollider2D>().enabled = false;
			TheAppManager.RelatorioDeJogoJogador.Amarelos.transform.Find("Menos/anim/Icon").GetComponent<Image>().color = TheAppManager.Cores.LetrasNaoSelecionadas;

			TheAppManager.RelatorioDeJogoJogador.Vermelhos.transform.Find("Mais").GetComponent<BoxCollider2D>().enabled = false;
			TheAppManager.RelatorioDeJogoJogador.Vermelhos.transform.Find("Mais/anim/Icon").GetComponent<Image>().color = TheAppManager.Cores.LetrasNaoSelecionadas;
			TheAppManager.RelatorioDeJogoJogador.Vermelhos.transform.Find("Menos").GetComponent<BoxCollider2D>().enabled = false;
			TheAppManager.RelatorioDeJogoJogador.Vermelhos.transform.Find("Menos/anim/Icon").GetComponent<Image>().color = TheAppManager.Cores.LetrasNaoSelecionadas;
		}else
		{
			TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Golos/Autogolo").gameObject.SetActive(false);
			TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Numero").GetComponent<Text>().text = transform.Find("Numero").GetComponent<Text>().text;
			// The row's GameObject name is the player id; a non-numeric name throws here.
			TheAppManager.RelatorioDeJogoJogador.IdJogador = int.Parse(gameObject.name);
		}
		// DiferencaDeGolos is the popup count minus the baseline; both come from the same row, so
		// it starts at 0 (e.g. row "2" gives 2 − 2 = 0).
		TheAppManager.RelatorioDeJogoJogador.DiferencaDeGolos = (int.Parse(TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Golos/Text").GetComponent<Text>().text))-TheAppManager.RelatorioDeJogoJogador.GolosIniciais;

	}

	/// <summary>
	/// Adds a yellow based on the second Disciplina child: "A" becomes double yellow, "V" becomes
	/// yellow plus red, and "-" becomes a single yellow. Any other name leaves the cards unchanged
	/// but still enables Save.
	/// </summary>
	public void MaisAmareloJogadorRelatorio(){
		OnClick();
		TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").gameObject.SetActive(true);
		if(TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(1).name == "A")
		{
			TheAppManager.SetRelatorioDoJogadorDisciplinaDuploAmarelo();
		}else if(TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(1).name == "V"){
			TheAppManager.SetRelatorioDoJogadorDisciplinaAmareloVermelho();
		}else if(TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(1).name == "-"){
			TheAppManager.SetRelatorioDoJogadorDisciplinaAmarelo();
		}



		TheAppManager.RelatorioDeJogoJogador.Gravar.GetComponent<BoxCollider2D>().enabled = true;
		// Save is re-enabled and coloured with Cores.Adecorrer once any edit is made; the other
		// edit handlers do the same.
		TheAppManager.RelatorioDeJogoJogador.Gravar.transform.Find("anim/Fundo").GetComponent<Image>().color = TheAppManager.Cores.Adecorrer;
	}
	
	/// <summary>
	/// Removes a yellow: "A","A" becomes a single yellow, "A","V" becomes red only, and a lone
	/// second "A" becomes no cards. Other states are left as they are.
	/// </summary>
	public void MenosAmareloJogadorRelatorio(){
		OnClick();

		if(TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(0).name == "A" && TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(1).name == "A")
		{
			TheAppManager.SetRelatorioDoJogadorDisciplinaAmarelo();
		}else if(TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(0).name == "A" && TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(1).name == "V"){
			TheAppManager.SetRelatorioDoJogadorDisciplinaVermelho();
		}else if(TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(1).name == "A"){
			TheAppManager.SetRelatorioDoJogadorDisciplinaNada();
		}
		
		

		TheAppManager.RelatorioDeJogoJogador.Gravar.GetComponent<BoxCollider2D>().enabled = true;
		TheAppManager.RelatorioDeJogoJogador.Gravar.transform.Find("anim/Fundo").GetComponent<Image>().color = TheAppManager.Cores.Adecorrer;
	}

	/// <summary>
	/// Adds a red: a second child "A" becomes yellow plus red, and "-" becomes red; an existing red
	/// is left unchanged.
	/// </summary>
	public void MaisVermelhoJogadorRelatorio(){
		OnClick();
		if(TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(1).name == "A")
		{
			TheAppManager.SetRelatorioDoJogadorDisciplinaAmareloVermelho();
		}else if(TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(1).name == "-"){
			TheAppManager.SetRelatorioDoJogadorDisciplinaVermelho();
		}
		
		TheAppManager.RelatorioDeJogoJogador.Gravar.GetComponent<BoxCollider2D>().enabled = true;
		TheAppManager.RelatorioDeJogoJogador.Gravar.transform.Find("anim/Fundo").GetComponent<Image>().color = TheAppManager.Cores.Adecorrer;
	}
	
	/// <summary>
	/// Removes a red: "A","V" becomes a single yellow, and a lone second "V" becomes no cards.
	/// </summary>
	public void MenosVermelhoJogadorRelatorio(){
		OnClick();
		if(TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(0).name == "A" && TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(1).name == "V")
		{
			TheAppManager.SetRelatorioDoJogadorDisciplinaAmarelo();
		}else if(TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(1).name == "V"){
			TheAppManager.SetRelatorioDoJogadorDisciplinaNada();
		}
		
		TheAppManager.RelatorioDeJogoJogador.Gravar.GetComponent<BoxCollider2D>().enabled = true;
		TheAppManager.RelatorioDeJogoJogador.Gravar.transform.Find("anim/Fundo").GetComponent<Image>().color = TheAppManager.Cores.Adecorrer;
	}

	/// <summary>
	/// No click feedback here. The goal text is parsed, incremented and written back, so it must
	/// always hold an integer. Example: baseline 1 and count 1 becomes count 2, so DiferencaDeGolos
	/// = 1. The minus button is re-enabled because the count is now at least 1.
	/// </summary>
	public void MaisGolosJogadorRelatorio(){
		
		TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Golos").gameObject.SetActive(true);
		TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Golos/Text").GetComponent<Text>().text =(int.Parse(TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Golos/Text").GetComponent<Text>().text)+1).ToString();

		TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition = new Vector2(50.1f,TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition.y);

		TheAppManager.RelatorioDeJogoJogador.Golos.transform.Find("Menos").GetComponent<BoxCollider2D>().enabled = true;
		TheAppManager.RelatorioDeJogoJogador.Golos.transform.Find("Menos/anim/Icon").GetComponent<Image>().color = TheAppManager.Cores.LetrasSelecionadas;


		TheAppManager.RelatorioDeJogoJogador.DiferencaDeGolos = (int.Parse(TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Golos/Text").GetComponent<Text>().text))-TheAppManager.RelatorioDeJogoJogador.GolosIniciais;
		TheAppManager.RelatorioDeJogoJogador.Gravar.GetComponent<BoxCollider2D>().enabled = true;
		TheAppManager.RelatorioDeJogoJogador.Gravar.transform.Find("anim/Fundo").GetComponent<Image>().color = TheAppManager.Cores.Adecorrer;
	}
	
	public void MenosGolosJogadorRelatorio(){
		// Decrements the shown count; the minus button is disabled at 0, so this runs only from a
		// count of 1 or more.
		TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Golos/Text").GetComponent<Text>().text =(int.Parse(TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Golos/Text").GetComponent<Text>().text)-1).ToString();
		// At zero the minus button is locked again, and Golos is hidden unless it carries the
		// own-goal marker.
		if(TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Golos/Text").GetComponent<Text>().text == "0"){
			TheAppManager.RelatorioDeJogoJogador.Golos.transform.Find("Menos").GetComponent<BoxCollider2D>().enabled = false;
			TheAppManager.RelatorioDeJogoJogador.Golos.transform.Find("Menos/anim/Icon").GetComponent<Image>().color = TheAppManager.Cores.LetrasNaoSelecionadas;
			if(!TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Golos/Autogolo").gameObject.activeSelf){
			TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Golos").gameObject.SetActive(false);
			}

			// Disciplina is repositioned for the now hidden goal column: a first child other than
			// "-" gives x −75.1, otherwise a second child other than "-" gives x −90.5, and no
			// cards gives 50.1.
			if(TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(0).name != "-"){
				TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition = new Vector2(-75.1f,TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition.y);
			}else if(TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetChild(1).name != "-")
			{
				TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition = new Vector2(-90.5f,TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition.y);
			}else
			{
				TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition = new Vector2(50.1f,TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Disciplina").GetComponent<RectTransform>().anchoredPosition.y);

			}

		}

		
		// Example: baseline 2 and count 2 down to 1 gives DiferencaDeGolos = −1.
		TheAppManager.RelatorioDeJogoJogador.DiferencaDeGolos = (int.Parse(TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Golos/Text").GetComponent<Text>().text))-TheAppManager.RelatorioDeJogoJogador.GolosIniciais;
		TheAppManager.RelatorioDeJogoJogador.Gravar.GetComponent<BoxCollider2D>().enabled = true;
		TheAppManager.RelatorioDeJogoJogador.Gravar.transform.Find("anim/Fundo").GetComponent<Image>().color = TheAppManager.Cores.Adecorrer;
	}


	/// <summary>
	/// Hides the popup, shows Loading, then chooses the request by the popup's Autogolo marker: the
	/// own-goal result update, or the per-player create-or-update.
	/// </summary>
	public void GuardarRelatorioDeJogoJogador(){
		OnClick_Instant();


		TheAppManager.RelatorioDeJogoJogador.PopUpGeral.SetActive(false);
		TheAppManager.ObjectosGerais.Loading.SetActive(true);
		if(TheAppManager.RelatorioDeJogoJogador.InfoDoJogador.transform.Find("Golos/Autogolo").gameObject.activeSelf){
			TheAppManager.Get_Update_Relatorio_Jogo_Resultado_Autogolos();
		}else{
			TheAppManager.Create_or_Update_Relatorio_Jogo_Elemento ();
		}
	}

	/// <summary>
	/// Only hides the popup; the shared report fields stay as they are until the next
	/// SelecionarJogadorRelatorio overwrites them.
	/// </summary>
	public void CancelarRelatorioDeJogador(){
		OnClick_Instant();
		TheAppManager.RelatorioDeJogoJogador.PopUpGeral.SetActive(false);

	}
	/// <summary>
	/// The typed password is copied into Competicoes.Senha before CheckPass runs, so that call sees
	/// the current input.
	/// </summary>
	public void VerificaLogin(){
		OnClick_Instant();
		TheAppManager.ObjectosGerais.Loading.SetActive(true);
		TheAppManager.Competicoes.Senha = TheAppManager.ObjectosGerais.PaginaLogin.transform.Find("Texto/InputField").GetComponent<InputField>().text;
		TheAppManager.CheckPass();
	}
	/// <summary>
	/// Reverses OpenLogin: sets the title text, hides the login page and shows the home page.
	/// </summary>
	public void FechaLogin(){
		OnClick_Instant();
		TheAppManager.ObjectosGerais.Titulo.GetComponent<Text>().text = "Município";
		TheAppManager.ObjectosGerais.PaginaLogin.SetActive(false);
		TheAppManager.Menus.HomePage.SetActive(true);
	}
	/// <summary>
	/// Sets the title text, shows the login page and hides the home page.
	/// </summary>
	public void OpenLogin(){
		OnClick_Instant();
		TheAppManager.ObjectosGerais.Titulo.GetComponent<Text>().text = "Admin";
		TheAppManager.ObjectosGerais.PaginaLogin.SetActive(true);
		TheAppManager.Menus.HomePage.SetActive(false);
	}
	/// <summary>
	/// Logs the event, asks AppManager to retry, and then deactivates the GameObject this component
	/// is on; no click feedback is given.
	/// </summary>
	public void TryAgain(){
		FirebaseAnalytics.LogEvent("Erros","Loading","Try_Again");
		TheAppManager.ReTry ();
		
		gameObject.SetActive(false);
	}
	/// <summary>
	/// Logs the event and deactivates this GameObject without any AppManager call.
	/// </summary>
	public void CloseWindow(){
		FirebaseAnalytics.LogEvent("Erros","Loading","Close_Janela");
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Reopens the player popup with its fields untouched, so the same edit can be saved again.
	/// </summary>
	public void CloseWindowErroActualizarJogador(){
		FirebaseAnalytics.LogEvent("Erros","Loading","Actualizar_Jogador");

		TheAppManager.RelatorioDeJogoJogador.PopUpGeral.SetActive(true);
		gameObject.SetActive(false);
	}
	/// <summary>
	/// Reopens the state popup; NovoEstado is still set, so confirming resends the same state.
	/// </summary>
	public void CloseWindowErroActualizarJogo(){
		FirebaseAnalytics.LogEvent("Erros","Loading","Actualizar_Jogo");
		
		TheAppManager.FolhaDeJogo.PopUpMudaEstadoDeJogo.SetActive(true);
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Gives click feedback, shows the calendar, then resets the child "anim" RectTransform scale
	/// to 1; this requires a child named "anim", or Find returns null and the call throws.
	/// </summary>
	public void Desenrrasque()
	{
		print("Desenrasque");
		
		OnClick();
		TheAppManager.SetJogo();
		gameObject.transform.Find("anim").gameObject.GetComponent<RectTransform>().localScale = new Vector3(1f,1f,1f);
	}

	/// <summary>
	/// Click feedback first, then AppManager.Back.
	/// </summary>
	public void Back()
	{OnClick();
		TheAppManager.Back();
	}
}
