/*
 * Turns each named server response held by TheCommunicationManager into this class's arrays for
 * the three competitions whose ids are Competicoes.IdSub8, IdSub10 and IdSub12, or reacts to a
 * request that failed or came back empty. CallBacks compares the name against a chain of string
 * literals. Most fetch branches count rows per competition, allocate exact-size arrays, fill them
 * in a second pass, raise a Tem flag and call FezLoadingDeTudo. Fetch failures mostly go to
 * NoInternet before ObjectosGerais.FezAPrimeiraVez is set and to NoActualiza after it. Admin write
 * branches share Fitacola.FitaColaContador as a countdown of pending writes and reload when it
 * reaches zero.
 */
using UnityEngine;
using System.Xml.Serialization;
using System;
using UnityEngine.UI;
//Firebase
using Firebase;
using Firebase.Messaging;
using Firebase.Analytics;

public partial class AppManager : MonoBehaviour {

	/// <summary>
	/// Entry point for every response name. The parameter is matched by exact, case-sensitive
	/// string equality, so a name with a typo or different casing falls to the final else and is
	/// handled as a failure. The success, NothingFound_ and Error_ variants of each request are
	/// separate branches, and one call runs only one branch.
	/// </summary>
	public void CallBacks(string CallBack){
		
		if(CallBack == "Get_Teams_CallBack"){
			// Counting pass: each team row is tallied under the competition whose id string equals
			// its Competition_id, so the three arrays below can be allocated at their exact size.
			// Rows whose id matches none of the three are counted nowhere, and the filling pass
			// stores them nowhere either.
			int conta8 = 0, conta10 = 0, conta12 = 0;
			for(int i = 0; i < TheCommunicationManager.The_Get_Teams.Length; i++){
				if(TheCommunicationManager.The_Get_Teams[i].Competition_id == Competicoes.IdSub8){
					conta8++;
				}
				else if(TheCommunicationManager.The_Get_Teams[i].Competition_id == Competicoes.IdSub10){
					conta10++;
				}
				else if(TheCommunicationManager.The_Get_Teams[i].Competition_id == Competicoes.IdSub12){
					conta12++;
				}
			}

			// The previous arrays are replaced, not merged, so a reload drops teams the server no
			// longer returns. A competition with no rows gets a zero-length array rather than
			// null.
			ListaDeEquipasSub8 = new ListaDeEquipas[conta8];
			ListaDeEquipasSub10 = new ListaDeEquipas[conta10];
			ListaDeEquipasSub12 = new ListaDeEquipas[conta12];
			// The same counters are reused as write indexes for the second pass, so each team's
			// Num equals its slot in its competition's array.
			conta8 = 0;
			conta10 = 0;
			conta12 = 0;

			for(int i = 0; i < TheCommunicationManager.The_Get_Teams.Length; i ++){
				
				// Filling pass. Every row is parsed before its competition is checked, so id and
				// Competition_id must be numeric strings for all rows, including rows that end up
				// stored nowhere. int.Parse throws on anything else.
				ListaDeEquipas ListaDeEquipasItem = new ListaDeEquipas();
				ListaDeEquipasItem.Id = int.Parse(TheCommunicationManager.The_Get_Teams[i].id);
				ListaDeEquipasItem.Competition_id = int.Parse(TheCommunicationManager.The_Get_Teams[i].Competition_id);
				ListaDeEquipasItem.Nome = TheCommunicationManager.The_Get_Teams[i].nome;
				// The logo field may be a '|' separated value. When it has separators, the third
				// part with its double quotes removed is used as the URL, so x|y|"z" gives z. A
				// field with no '|' is taken whole.
				string[] ListaDeEquipasTempTextoLink = TheCommunicationManager.The_Get_Teams[i].logotipo.Split('|');
				
				if(ListaDeEquipasTempTextoLink.Length > 1){
					ListaDeEquipasItem.URLLogotipo = ListaDeEquipasTempTextoLink[2].Replace("\"",string.Empty);
				}
				else{
					ListaDeEquipasItem.URLLogotipo = TheCommunicationManager.The_Get_Teams[i].logotipo;
				}
				
				// Only the exact text No marks a team as active. Any other value, including an
				// empty string or a different casing, marks it excluded.
				if(TheCommunicationManager.The_Get_Teams[i].excluida == "No"){
					ListaDeEquipasItem.Excluida = false;
				}
				else{
					ListaDeEquipasItem.Excluida = true;
				}

				// The same string comparison as the counting pass picks the array, so the counts
				// and the writes line up and the write index stays inside the allocated size.
				if(TheCommunicationManager.The_Get_Teams[i].Competition_id == Competicoes.IdSub8){

					ListaDeEquipasItem.Num = conta8;
					string ReplaceTextoSub8 = " Sub-8";
					// Replace removes the suffix wherever it appears in the name, so Team Sub-8
					// becomes Team. A name without the suffix is unchanged.
					ListaDeEquipasItem.Nome = ListaDeEquipasItem.Nome.Replace(ReplaceTextoSub8,string.Empty);
					ListaDeEquipasSub8[conta8] = ListaDeEquipasItem;

					conta8++;
				}

				else if(TheCommunicationManager.The_Get_Teams[i].Competition_id == Competicoes.IdSub10){

					ListaDeEquipasItem.Num = conta10;
					string ReplaceTextoSub10 = " Sub-10";
					ListaDeEquipasItem.Nome = ListaDeEquipasItem.Nome.Replace(ReplaceTextoSub10,string.Empty);
					ListaDeEquipasSub10[conta10] = ListaDeEquipasItem;

					conta10++;
				}
				
				else if(TheCommunicationManager.The_Get_Teams[i].Competition_id == Competicoes.IdSub12){

					ListaDeEquipasItem.Num = conta12;
					string ReplaceTextoSub12 = " Sub-12";
					ListaDeEquipasItem.Nome = ListaDeEquipasItem.Nome.Replace(ReplaceTextoSub12,string.Empty);
					ListaDeEquipasSub12[conta12] = ListaDeEquipasItem;

					conta12++;
				}
				
			}
			// Logo loading starts only after all three arrays have been filled.
			GetImageLogotipoSub8();
			GetImageLogotipoSub10();
			GetImageLogotipoSub12();
		}
		
		else if(CallBack == "NothingFound_Get_Teams_CallBack"){
			// Unlike the other fetches, a missing or failed team list goes to NoInternet even
			// after the first full load, because FezAPrimeiraVez is not checked here.
			Debug.Log ("NothingFound_Get_Teams_CallBack");
			NoInternet();
		}

		else if(CallBack == "Error_Get_Teams_CallBack"){
			Debug.Log ("Error_Get_Teams_CallBack");
			NoInternet();
		}

		else if(CallBack == "Get_Grupos_Table_CallBack"){
			// NumeroDeEquipas counts only the Grupo A rows of each competition, so it holds the
			// number of teams in group A. It is zeroed first so that a repeated callback does not
			// add to the previous total. The local counters count every row of the competition
			// across all groups.
			int contaSub8 = 0, contaSub10 = 0, contaSub12 = 0;
			ContadorParaGeradorDeJogosSub8.NumeroDeEquipas = 0;
			ContadorParaGeradorDeJogosSub10.NumeroDeEquipas = 0;
			ContadorParaGeradorDeJogosSub12.NumeroDeEquipas = 0;
			
			for(int i = 0; i < TheCommunicationManager.The_Get_Grupos_Table.Length; i++){

				if(TheCommunicationManager.The_Get_Grupos_Table[i].Competition_id == Competicoes.IdSub8){
					if(TheCommunicationManager.The_Get_Grupos_Table[i].grupo == "Grupo A"){
						ContadorParaGeradorDeJogosSub8.NumeroDeEquipas ++;
					}
					contaSub8++;
				}

				else if(TheCommunicationManager.The_Get_Grupos_Table[i].Competition_id == Competicoes.IdSub10){
					if(TheCommunicationManager.The_Get_Grupos_Table[i].grupo == "Grupo A"){
						ContadorParaGeradorDeJogosSub10.NumeroDeEquipas ++;
					}
					contaSub10++;
				}

				else if(TheCommunicationManager.The_Get_Grupos_Table[i].Competition_id == Competicoes.IdSub12){
					if(TheCommunicationManager.The_Get_Grupos_Table[i].grupo == "Grupo A"){
						ContadorParaGeradorDeJogosSub12.NumeroDeEquipas ++;
					}
					contaSub12++;
				}
			}
			
			// Same two-pass layout as the team list: exact-size arrays first, then the counters
			// are reset to serve as write indexes.
			TabelaSub8 = new ListaDeTabelas[contaSub8];
			TabelaSub10 = new ListaDeTabelas[contaSub10];
			TabelaSub12 = new ListaDeTabelas[contaSub12];
			contaSub8 = 0;
			contaSub10 = 0;
			contaSub12 = 0;
			for(int i = 0; i < TheCommunicationManager.The_Get_Grupos_Table.Length; i ++){
				
				ListaDeTabelas TabelaItem = new ListaDeTabelas();// New TheCommunicationManager.The_Get_Grupos_Table
				// Id is the row's position in the whole response, not within its competition. Num,
				// set further down, holds the position within the competition's array.
				TabelaItem.Id = i;
				// Competition_id, Equipas_id and jogos go through int.Parse and must be numeric.
				// The statistics below are parsed leniently instead.
				TabelaItem.Competition_id = int.Parse(TheCommunicationManager.The_Get_Grupos_Table[i].Competition_id);
				TabelaItem.GroupName = TheCommunicationManager.The_Get_Grupos_Table[i].grupo;
				TabelaItem.EquipaId = int.Parse(TheCommunicationManager.The_Get_Grupos_Table[i].Equipas_id);
				TabelaItem.Jogos = int.Parse(TheCommunicationManager.The_Get_Grupos_Table[i].jogos);

				// NumeroDeGrupos is set to 2 when a Grupo B row is seen and to 4 when a Grupo D
				// row is seen. It is not reset beforehand in this branch, so a competition with
				// neither label keeps its earlier value. Whichever of these rows comes last in
				// response order decides the final value.
				if(TheCommunicationManager.The_Get_Grupos_Table[i].grupo == "Grupo B"){
					if(TheCommunicationManager.The_Get_Grupos_Table[i].Competition_id == Competicoes.IdSub8){
						ContadorParaGeradorDeJogosSub8.NumeroDeGrupos = 2;
					}
					else if(TheCommunicationManager.The_Get_Grupos_Table[i].Competition_id == Competicoes.IdSub10){
						ContadorParaGeradorDeJogosSub10.NumeroDeGrupos = 2;
					}
					else if(TheCommunicationManager.The_Get_Grupos_Table[i].Competition_id == Competicoes.IdSub12){
						ContadorParaGeradorDeJogosSub12.NumeroDeGrupos = 2;
					}
				}

				
				if(TheCommunicationManager.The_Get_Grupos_Table[i].grupo == "Grupo D"){
					if(TheCommunicationManager.The_Get_Grupos_Table[i].Competition_id == Competicoes.IdSub8){
						ContadorParaGeradorDeJogosSub8.NumeroDeGrupos = 4;
					}
					else if(TheCommunicationManager.The_Get_Grupos_Table[i].Competition_id == Competicoes.IdSub10){
						ContadorParaGeradorDeJogosSub10.NumeroDeGrupos = 4;
					}
					else if(TheCommunicationManager.The_Get_Grupos_Table[i].Competition_id == Competicoes.IdSub12){
						ContadorParaGeradorDeJogosSub12.NumeroDeGrupos = 4;
					}
				}
				// Each statistic is parsed with TryParse, so an empty or non-numeric field becomes
				// 0 instead of throwing. num is shared and overwritten by every TryParse, so each
				// field stores only the value from its own parse.
				int num = 0;
				if(int.TryParse(TheCommunicationManager.The_Get_Grupos_Table[i].pontos, out num)){
					TabelaItem.Pontos = num;
				}
				else{
					TabelaItem.Pontos = 0;
				}

				if(int.TryParse(TheCommunicationManager.The_Get_Grupos_Table[i].vitorias, out num)){
					TabelaItem.Vitorias = num;
				}
				else{
					TabelaItem.Vitorias = 0;
				}

				if(int.TryParse(TheCommunicationManager.The_Get_Grupos_Table[i].empates, out num)){
					TabelaItem.Empates = num;
				}
				else{
					TabelaItem.Empates = 0;
				}

				if(int.TryParse(TheCommunicationManager.The_Get_Grupos_Table[i].derrotas, out num)){
					TabelaItem.Derrotas = num;
				}
				else{
					TabelaItem.Derrotas = 0;
				}

				if(int.TryParse(TheCommunicationManager.The_Get_Grupos_Table[i].golos_marcados, out num)){
					TabelaItem.GolosMarcados = num;
				}
				else{
					TabelaItem.GolosMarcados = 0;
				}

				if(int.TryParse(TheCommunicationManager.The_Get_Grupos_Table[i].golos_sofridos, out num)){
					TabelaItem.GolosSofridos = num;
				}
				else{
					TabelaItem.GolosSofridos = 0;
				}

				if(int.TryParse(TheCommunicationManager.The_Get_Grupos_Table[i].diferenca_golos, out num)){
					TabelaItem.DiferencaGolos = num;
				}
				else{
					TabelaItem.DiferencaGolos = 0;
				}

				// Same rule as for teams: only the exact text No means the row is not excluded.
				if(TheCommunicationManager.The_Get_Grupos_Table[i].excluida == "No"){
					TabelaItem.Excluida = false;
				}
				else{
					TabelaItem.Excluida = true;
				}

				// The display name is not read from this table row. It is looked up by EquipaId
				// with the lowercase competition tag, and the suffix is then stripped as in the
				// team list.
				if(TabelaItem.Competition_id == int.Parse(Competicoes.IdSub8)){
					TabelaItem.Num = contaSub8;
					string ReplaceTextoSub8 = " Sub-8";
					TabelaItem.Nome = GetNomeFromEquipasStruck(TabelaItem.EquipaId, "sub-8");
					TabelaItem.Nome = TabelaItem.Nome.Replace(ReplaceTextoSub8,string.Empty);
					TabelaSub8[contaSub8] = TabelaItem;
					contaSub8++;
				}
				else if(TabelaItem.Competition_id == int.Parse(Competicoes.IdSub10)){
					TabelaItem.Num = contaSub10;
					string ReplaceTextoSub10 = " Sub-10";
					TabelaItem.Nome = GetNomeFromEquipasStruck(TabelaItem.EquipaId, "sub-10");
					TabelaItem.Nome = TabelaItem.Nome.Replace(ReplaceTextoSub10,string.Empty);
					TabelaSub10[contaSub10] = TabelaItem;
					contaSub10++;
				}
				else if(TabelaItem.Competition_id == int.Parse(Competicoes.IdSub12)){
					TabelaItem.Num = contaSub12;
					string ReplaceTextoSub12 = " Sub-12";
					TabelaItem.Nome = GetNomeFromEquipasStruck(TabelaItem.EquipaId, "sub-12");
					TabelaItem.Nome = TabelaItem.Nome.Replace(ReplaceTextoSub12,string.Empty);
					TabelaSub12[contaSub12] = TabelaItem;
					contaSub12++;
				}

			}
			// The flag is raised before FezLoadingDeTudo runs, the same order every loading branch
			// here uses. The classification request is started only after the group tables have
			// been rebuilt.
			TemTabelas = true;
			FezLoadingDeTudo ();
			GetAllClassificacao();
		}
		
		else if(CallBack == "NothingFound_Get_Grupos_Table_CallBack"){
			Debug.Log ("NothingFound_Get_Grupos_Table_CallBack");
			// FezAPrimeiraVez separates the first load from later refreshes. Before it is set, a
			// failure goes to NoInternet. After it is set, NoActualiza is called and this branch
			// leaves the existing arrays untouched.
			if(!ObjectosGerais.FezAPrimeiraVez){
				NoInternet();
			}
			else{
				NoActualiza();
			}
		}
		
		else if(CallBack == "Error_Get_Grupos_Table_CallBack"){
			Debug.Log ("Error_Get_Grupos_Table_CallBack");
			if(!ObjectosGerais.FezAPrimeiraVez){
				NoInternet();
			}
			else{
				NoActualiza();
			}
		}

		else if(CallBack == "Get_Elimination_Table_CallBack"){
			// Elimination rows follow the same count, allocate, fill layout. None of the
			// ContadorParaGeradorDeJogos counters are touched in this branch.
			int contaSub8 = 0, contaSub10 = 0, contaSub12 = 0;

			for(int i = 0; i < TheCommunicationManager.The_Get_Elimination_Table.Length; i++){
				if(TheCommunicationManager.The_Get_Elimination_Table [i].Competition_id ==  Competicoes.IdSub8){
					contaSub8 ++;
				}
				
				else if(TheCommunicationManager.The_Get_Elimination_Table [i].Competition_id == Competicoes.IdSub10){
					contaSub10 ++;
				}
				
				else if(TheCommunicationManager.The_Get_Elimination_Table [i].Competition_id == Competicoes.IdSub12){
					contaSub12 ++;
				}
			}
			
			// A competition without elimination rows gets a zero-length array, replacing whatever
			// it held before.
			EliminatoriaSub8 = new Eliminatoria[contaSub8];
			EliminatoriaSub10 = new Eliminatoria[contaSub10];
			EliminatoriaSub12 = new Eliminatoria[contaSub12];
			contaSub8 = 0;
			contaSub10 = 0;
			contaSub12 = 0;
			
			for(int i = 0; i < TheCommunicationManager.The_Get_Elimination_Table.Length; i ++){
				
				// The ids are parsed with int.Parse, while the goal fields are copied as raw
				// strings, so an empty or non-numeric score is kept as it came rather than
				// rejected.
				Eliminatoria EliminatoriaItem = new Eliminatoria();
				EliminatoriaItem.CompetitionId = int.Parse(TheCommunicationManager.The_Get_Elimination_Table[i].Competition_id);
				EliminatoriaItem.Liga = TheCommunicationManager.The_Get_Elimination_Table [i].liga;
				EliminatoriaItem.CampoName = TheCommunicationManager.The_Get_Elimination_Table[i].Campo_Name;
				EliminatoriaItem.IdEquipa1 = int.Parse(TheCommunicationManager.The_Get_Elimination_Table[i].Equipa1_id);
				EliminatoriaItem.IdEquipa2 = int.Parse(TheCommunicationManager.The_Get_Elimination_Table[i].Equipa2_id);
				EliminatoriaItem.GolosEquipa1 = TheCommunicationManager.The_Get_Elimination_Table[i].equipa1_golos;
				EliminatoriaItem.GolosEquipa2 = TheCommunicationManager.The_Get_Elimination_Table[i].equipa2_golos;
				EliminatoriaItem.Arbitro = TheCommunicationManager.The_Get_Elimination_Table[i].Arbitro_Name;
				EliminatoriaItem.Estado = TheCommunicationManager.The_Get_Elimination_Table [i].Estado;
				// The converted date-time is split on spaces: part 0 becomes Data and part 1
				// becomes Hora, so the text returned by ChangeDataToUnity must contain at least
				// one space. The date keeps the order that method returns, unlike the calendar
				// branch, which swaps its first two parts.
				EliminatoriaItem.Data_hora = ChangeDataToUnity (TheCommunicationManager.The_Get_Elimination_Table [i].data_hora.ToString ());
				string[] TempData_hora = EliminatoriaItem.Data_hora.ToString ().Split (' ');
				EliminatoriaItem.Data = TempData_hora [0];
				EliminatoriaItem.Hora = TempData_hora [1];

				if(EliminatoriaItem.CompetitionId == int.Parse(Competicoes.IdSub8)){
					EliminatoriaItem.Num = contaSub8;
					// Team names come straight from this row with the competition suffix removed.
					// Logos are looked up by team id and the lowercase competition tag.
					EliminatoriaItem.NameEquipa1 = TheCommunicationManager.The_Get_Elimination_Table[i].Equipa1_Name.Replace(" Sub-8",string.Empty);
					EliminatoriaItem.NameEquipa2 = TheCommunicationManager.The_Get_Elimination_Table[i].Equipa2_Name.Replace(" Sub-8",string.Empty);
					EliminatoriaItem.LogoEquipa1 = GetImageFromEquipasStruck(EliminatoriaItem.IdEquipa1, "sub-8");
					EliminatoriaItem.LogoEquipa2 = GetImageFromEquipasStruck(EliminatoriaItem.IdEquipa2, "sub-8");
					EliminatoriaSub8[contaSub8] = EliminatoriaItem;
					
					contaSub8++;
				}
				
				else if(EliminatoriaItem.CompetitionId == int.Parse(Competicoes.IdSub10)){
					EliminatoriaItem.Num = contaSub10;
					EliminatoriaItem.NameEquipa1 = TheCommunicationManager.The_Get_Elimination_Table[i].Equipa1_Name.Replace(" Sub-10",string.Empty);
					EliminatoriaItem.NameEquipa2 = TheCommunicationManager.The_Get_Elimination_Table[i].Equipa2_Name.Replace(" Sub-10",string.Empty);
					EliminatoriaItem.LogoEquipa1 = GetImageFromEquipasStruck(EliminatoriaItem.IdEquipa1, "sub-10");
					EliminatoriaItem.LogoEquipa2 = GetImageFromEquipasStruck(EliminatoriaItem.IdEquipa2, "sub-10");
					EliminatoriaSub10[contaSub10] = EliminatoriaItem;
					
					contaSub10++;
				}
				
				else if(EliminatoriaItem.CompetitionId == int.Parse(Competicoes.IdSub12)){
					EliminatoriaItem.Num = contaSub12;
					EliminatoriaItem.NameEquipa1 = TheCommunicationManager.The_Get_Elimination_Table[i].Equipa1_Name.Replace(" Sub-12",string.Empty);
					EliminatoriaItem.NameEquipa2 = TheCommunicationManager.The_Get_Elimination_Table[i].Equipa2_Name.Replace(" Sub-12",string.Empty);
					EliminatoriaItem.LogoEquipa1 = GetImageFromEquipasStruck(EliminatoriaItem.IdEquipa1, "sub-12");
					EliminatoriaItem.LogoEquipa2 = GetImageFromEquipasStruck(EliminatoriaItem.IdEquipa2, "sub-12");
					EliminatoriaSub12[contaSub12] = EliminatoriaItem;
					
					contaSub12++;
				}
				
			}
			// Only TemEliminatoria is raised; this branch starts no follow-up request.
			TemEliminatoria = true;
			FezLoadingDeTudo ();
		}
		
		else if(CallBack == "NothingFound_Get_Elimination_Table_CallBack"){
			Debug.Log ("NothingFound_Get_Elimination_Table_CallBack");
			if(!ObjectosGerais.FezAPrimeiraVez){
				NoInternet();
			}
			else{
				NoActualiza();
			}
		}
		
		else if(CallBack == "Error_Get_Elimination_Table_CallBack"){
			Debug.Log ("Error_Get_Elimination_Table_CallBack");
			if(!ObjectosGerais.FezAPrimeiraVez){
				NoInternet();
			}
			else{
				NoActualiza();
			}
		}

		else if(CallBack == "Get_Proximos_Jogos_CallBack"){
			// All game counters of the three competitions are zeroed before the scan, so the
			// totals below reflect only this response.
			int contaSub8 = 0, contaSub10 = 0, contaSub12 = 0;
			ContadorParaGeradorDeJogosSub8.NumeroDeJogosPorGrupo = 0;
			ContadorParaGeradorDeJogosSub10.NumeroDeJogosPorGrupo = 0;
			ContadorParaGeradorDeJogosSub12.NumeroDeJogosPorGrupo = 0;
			ContadorParaGeradorDeJogosSub8.NumeroDeJogosTerminados = 0;
			ContadorParaGeradorDeJogosSub10.NumeroDeJogosTerminados = 0;
			ContadorParaGeradorDeJogosSub12.NumeroDeJogosTerminados = 0;
			ContadorParaGeradorDeJogosSub8.JogosFeitosGrupoA = 0;
			ContadorParaGeradorDeJogosSub8.JogosFeitosGrupoB = 0;
			ContadorParaGeradorDeJogosSub8.JogosFeitosGrupoC = 0;
			ContadorParaGeradorDeJogosSub8.JogosFeitosGrupoD = 0;
			ContadorParaGeradorDeJogosSub10.JogosFeitosGrupoA = 0;
			ContadorParaGeradorDeJogosSub10.JogosFeitosGrupoB = 0;
			ContadorParaGeradorDeJogosSub10.JogosFeitosGrupoC = 0;
			ContadorParaGeradorDeJogosSub10.JogosFeitosGrupoD = 0;
			ContadorParaGeradorDeJogosSub12.JogosFeitosGrupoA = 0;
			ContadorParaGeradorDeJogosSub12.JogosFeitosGrupoB = 0;
			ContadorParaGeradorDeJogosSub12.JogosFeitosGrupoC = 0;
			ContadorParaGeradorDeJogosSub12.JogosFeitosGrupoD = 0;	

			for(int i = 0; i < TheCommunicationManager.The_Get_Proximos_Jogos.Length; i++){
				if(TheCommunicationManager.The_Get_Proximos_Jogos [i].Competition_id ==  Competicoes.IdSub8){
					// NumeroDeJogosPorGrupo counts every Grupo A game of the competition, whatever
					// its state. The check after the loop compares each group's finished count
					// against this number.
					if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "Grupo A"){
						ContadorParaGeradorDeJogosSub8.NumeroDeJogosPorGrupo ++;
					}
					contaSub8 ++;
				}
				
				else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].Competition_id == Competicoes.IdSub10){
					if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "Grupo A"){
						ContadorParaGeradorDeJogosSub10.NumeroDeJogosPorGrupo ++;
					}
					contaSub10 ++;
				}
				
				else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].Competition_id == Competicoes.IdSub12){
					if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "Grupo A"){
						ContadorParaGeradorDeJogosSub12.NumeroDeJogosPorGrupo ++;
					}
					contaSub12 ++;
				}
			}

			CalendarioSub8 = new Calendario[contaSub8];
			CalendarioSub10 = new Calendario[contaSub10];
			CalendarioSub12 = new Calendario[contaSub12];
			contaSub8 = 0;
			contaSub10 = 0;
			contaSub12 = 0;

			// Second pass: builds each calendar entry, tallies finished group games, records where
			// each knockout fixture sits, and reorders the date.
			for(int i = 0; i < TheCommunicationManager.The_Get_Proximos_Jogos.Length; i ++){
				
				Calendario CalendarioItem = new Calendario();// New TheCommunicationManager.The_Get_Proximos_Jogos
				CalendarioItem.CompetitionId = int.Parse(TheCommunicationManager.The_Get_Proximos_Jogos[i].Competition_id);
				CalendarioItem.Liga = TheCommunicationManager.The_Get_Proximos_Jogos [i].liga;
				CalendarioItem.CampoName = TheCommunicationManager.The_Get_Proximos_Jogos[i].Campo_Name;
				// JogoId, both team ids and Competition_id go through int.Parse and must be
				// numeric. Scores, referee, field name and state are copied as strings.
				CalendarioItem.JogoId = int.Parse(TheCommunicationManager.The_Get_Proximos_Jogos[i].id);
				CalendarioItem.IdEquipa1 = int.Parse(TheCommunicationManager.The_Get_Proximos_Jogos[i].Equipa1_id);
				CalendarioItem.IdEquipa2 = int.Parse(TheCommunicationManager.The_Get_Proximos_Jogos[i].Equipa2_id);
				CalendarioItem.GolosEquipa1 = TheCommunicationManager.The_Get_Proximos_Jogos[i].equipa1_golos;
				CalendarioItem.GolosEquipa2 = TheCommunicationManager.The_Get_Proximos_Jogos[i].equipa2_golos;
				CalendarioItem.Arbitro = TheCommunicationManager.The_Get_Proximos_Jogos[i].Arbitro_Name;
				CalendarioItem.Estado = TheCommunicationManager.The_Get_Proximos_Jogos [i].Estado;

				// Only games whose Estado is exactly Ja Aconteceu and whose liga contains Grupo
				// are tallied. NumeroDeJogosTerminados counts all such games of the competition. A
				// per-group counter is raised only for the four exact labels Grupo A to Grupo D,
				// so a label such as Grupo E adds to the total but to no group.
				if(CalendarioItem.Estado == "Ja Aconteceu"){
					if(TheCommunicationManager.The_Get_Proximos_Jogos [i].Competition_id == Competicoes.IdSub8 && TheCommunicationManager.The_Get_Proximos_Jogos [i].liga.Contains("Grupo")){
						ContadorParaGeradorDeJogosSub8.NumeroDeJogosTerminados ++;
						if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "Grupo A"){
							ContadorParaGeradorDeJogosSub8.JogosFeitosGrupoA ++;
						}
						else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "Grupo B"){
							ContadorParaGeradorDeJogosSub8.JogosFeitosGrupoB ++;
						}
						else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "Grupo C"){
							ContadorParaGeradorDeJogosSub8.JogosFeitosGrupoC ++;
						}
						else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "Grupo D"){
							ContadorParaGeradorDeJogosSub8.JogosFeitosGrupoD ++;
						}
					}					
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].Competition_id == Competicoes.IdSub10 && TheCommunicationManager.The_Get_Proximos_Jogos [i].liga.Contains("Grupo")){
						ContadorParaGeradorDeJogosSub10.NumeroDeJogosTerminados ++;
						if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "Grupo A"){
							ContadorParaGeradorDeJogosSub10.JogosFeitosGrupoA ++;
						}
						else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "Grupo B"){
							ContadorParaGeradorDeJogosSub10.JogosFeitosGrupoB ++;
						}
						else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "Grupo C"){
							ContadorParaGeradorDeJogosSub10.JogosFeitosGrupoC ++;
						}
						else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "Grupo D"){
							ContadorParaGeradorDeJogosSub10.JogosFeitosGrupoD ++;
						}
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].Competition_id == Competicoes.IdSub12 && TheCommunicationManager.The_Get_Proximos_Jogos [i].liga.Contains("Grupo")){
						ContadorParaGeradorDeJogosSub12.NumeroDeJogosTerminados ++;
						if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "Grupo A"){
							ContadorParaGeradorDeJogosSub12.JogosFeitosGrupoA ++;
						}
						else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "Grupo B"){
							ContadorParaGeradorDeJogosSub12.JogosFeitosGrupoB ++;
						}
						else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "Grupo C"){
							ContadorParaGeradorDeJogosSub12.JogosFeitosGrupoC ++;
						}
						else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "Grupo D"){
							ContadorParaGeradorDeJogosSub12.JogosFeitosGrupoD ++;
						}
					}
				}

				// Each knockout label records the index this row will take in its competition's
				// Calendario array. contaSub8 is raised only after the store further down, so if
				// the Final is the fifth Sub-8 row, Final becomes 4 and CalendarioSub8[4] is that
				// game. A field is written only when its label appears and is not reset here, so a
				// label missing from the response leaves the earlier index.
				if(TheCommunicationManager.The_Get_Proximos_Jogos [i].Competition_id == Competicoes.IdSub8){
					if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "20º vs 19º"){
						EliminatoriaIdsSub8.Jogo20vs19 = contaSub8;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "18º vs 17º"){
						EliminatoriaIdsSub8.Jogo18vs17 = contaSub8;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "16º vs 15º"){
						EliminatoriaIdsSub8.Jogo16vs15 = contaSub8;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "14º vs 13º"){
						EliminatoriaIdsSub8.Jogo14vs13 = contaSub8;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "12º vs 11º"){
						EliminatoriaIdsSub8.Jogo12vs11 = contaSub8;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "10º vs 9º"){
						EliminatoriaIdsSub8.Jogo10vs9 = contaSub8;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "8º vs 7º"){
						EliminatoriaIdsSub8.Jogo8vs7 = contaSub8;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "6º vs 5º"){
						EliminatoriaIdsSub8.Jogo6vs5 = contaSub8;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "4º vs 3º"){
						EliminatoriaIdsSub8.Jogo4vs3 = contaSub8;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "16º a 9º - Jogo 1"){
						EliminatoriaIdsSub8.Jogo16a9Jogo1 = contaSub8;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "16º a 9º - Jogo 2"){
						EliminatoriaIdsSub8.Jogo16a9Jogo2 = contaSub8;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "16º a 9º - Jogo 3"){
						EliminatoriaIdsSub8.Jogo16a9Jogo3 = contaSub8;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "16º a 9º - Jogo 4"){
						EliminatoriaIdsSub8.Jogo16a9Jogo4 = contaSub8;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "16º a 13º - Jogo 1"){
						EliminatoriaIdsSub8.Jogo16a13Jogo1 = contaSub8;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "16º a 13º - Jogo 2"){
						EliminatoriaIdsSub8.Jogo16a13Jogo2 = contaSub8;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "12º a 9º - Jogo 1"){
						EliminatoriaIdsSub8.Jogo12a9Jogo1 = contaSub8;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "12º a 9º - Jogo 2"){
						EliminatoriaIdsSub8.Jogo12a9Jogo2 = contaSub8;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "8º a 5º - Jogo 1"){
						EliminatoriaIdsSub8.Jogo8a5Jogo1 = contaSub8;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "8º a 5º - Jogo 2"){
						EliminatoriaIdsSub8.Jogo8a5Jogo2 = contaSub8;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "Quartos_Final_1"){
						EliminatoriaIdsSub8.QuartoFinal1 = contaSub8;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "Quartos_Final_2"){
						EliminatoriaIdsSub8.QuartoFinal2 = contaSub8;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "Quartos_Final_3"){
						EliminatoriaIdsSub8.QuartoFinal3 = contaSub8;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "Quartos_Final_4"){
						EliminatoriaIdsSub8.QuartoFinal4 = contaSub8;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "Semi_Final_1"){
						EliminatoriaIdsSub8.MeiaFinal1 = contaSub8;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "Semi_Final_2"){
						EliminatoriaIdsSub8.MeiaFinal2 = contaSub8;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "Final"){
						EliminatoriaIdsSub8.Final = contaSub8;
					}
				}

				else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].Competition_id == Competicoes.IdSub10){
					// Same label table as for Sub-8, recording indexes into CalendarioSub10 from
					// contaSub10 before it is raised.
					if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "20º vs 19º"){
						EliminatoriaIdsSub10.Jogo20vs19 = contaSub10;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "18º vs 17º"){
						EliminatoriaIdsSub10.Jogo18vs17 = contaSub10;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "16º vs 15º"){
						EliminatoriaIdsSub10.Jogo16vs15 = contaSub10;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "14º vs 13º"){
						EliminatoriaIdsSub10.Jogo14vs13 = contaSub10;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "12º vs 11º"){
						EliminatoriaIdsSub10.Jogo12vs11 = contaSub10;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "10º vs 9º"){
						EliminatoriaIdsSub10.Jogo10vs9 = contaSub10;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "8º vs 7º"){
						EliminatoriaIdsSub10.Jogo8vs7 = contaSub10;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "6º vs 5º"){
						EliminatoriaIdsSub10.Jogo6vs5 = contaSub10;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "4º vs 3º"){
						EliminatoriaIdsSub10.Jogo4vs3 = contaSub10;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "16º a 9º - Jogo 1"){
						EliminatoriaIdsSub10.Jogo16a9Jogo1 = contaSub10;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "16º a 9º - Jogo 2"){
						EliminatoriaIdsSub10.Jogo16a9Jogo2 = contaSub10;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "16º a 9º - Jogo 3"){
						EliminatoriaIdsSub10.Jogo16a9Jogo3 = contaSub10;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "16º a 9º - Jogo 4"){
						EliminatoriaIdsSub10.Jogo16a9Jogo4 = contaSub10;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "16º a 13º - Jogo 1"){
						EliminatoriaIdsSub10.Jogo16a13Jogo1 = contaSub10;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "16º a 13º - Jogo 2"){
						EliminatoriaIdsSub10.Jogo16a13Jogo2 = contaSub10;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "12º a 9º - Jogo 1"){
						EliminatoriaIdsSub10.Jogo12a9Jogo1 = contaSub10;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "12º a 9º - Jogo 2"){
						EliminatoriaIdsSub10.Jogo12a9Jogo2 = contaSub10;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "8º a 5º - Jogo 1"){
						EliminatoriaIdsSub10.Jogo8a5Jogo1 = contaSub10;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "8º a 5º - Jogo 2"){
						EliminatoriaIdsSub10.Jogo8a5Jogo2 = contaSub10;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "Quartos_Final_1"){
						EliminatoriaIdsSub10.QuartoFinal1 = contaSub10;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "Quartos_Final_2"){
						EliminatoriaIdsSub10.QuartoFinal2 = contaSub10;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "Quartos_Final_3"){
						EliminatoriaIdsSub10.QuartoFinal3 = contaSub10;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "Quartos_Final_4"){
						EliminatoriaIdsSub10.QuartoFinal4 = contaSub10;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "Semi_Final_1"){
						EliminatoriaIdsSub10.MeiaFinal1 = contaSub10;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "Semi_Final_2"){
						EliminatoriaIdsSub10.MeiaFinal2 = contaSub10;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "Final"){
						EliminatoriaIdsSub10.Final = contaSub10;
					}
				}

				else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].Competition_id == Competicoes.IdSub12){
					// Same label table again, recording indexes into CalendarioSub12 from
					// contaSub12 before it is raised.
					if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "20º vs 19º"){
						EliminatoriaIdsSub12.Jogo20vs19 = contaSub12;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "18º vs 17º"){
						EliminatoriaIdsSub12.Jogo18vs17 = contaSub12;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "16º vs 15º"){
						EliminatoriaIdsSub12.Jogo16vs15 = contaSub12;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "14º vs 13º"){
						EliminatoriaIdsSub12.Jogo14vs13 = contaSub12;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "12º vs 11º"){
						EliminatoriaIdsSub12.Jogo12vs11 = contaSub12;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "10º vs 9º"){
						EliminatoriaIdsSub12.Jogo10vs9 = contaSub12;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "8º vs 7º"){
						EliminatoriaIdsSub12.Jogo8vs7 = contaSub12;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "6º vs 5º"){
						EliminatoriaIdsSub12.Jogo6vs5 = contaSub12;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "4º vs 3º"){
						EliminatoriaIdsSub12.Jogo4vs3 = contaSub12;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "16º a 9º - Jogo 1"){
						EliminatoriaIdsSub12.Jogo16a9Jogo1 = contaSub12;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "16º a 9º - Jogo 2"){
						EliminatoriaIdsSub12.Jogo16a9Jogo2 = contaSub12;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "16º a 9º - Jogo 3"){
						EliminatoriaIdsSub12.Jogo16a9Jogo3 = contaSub12;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "16º a 9º - Jogo 4"){
						EliminatoriaIdsSub12.Jogo16a9Jogo4 = contaSub12;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "16º a 13º - Jogo 1"){
						EliminatoriaIdsSub12.Jogo16a13Jogo1 = contaSub12;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "16º a 13º - Jogo 2"){
						EliminatoriaIdsSub12.Jogo16a13Jogo2 = contaSub12;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "12º a 9º - Jogo 1"){
						EliminatoriaIdsSub12.Jogo12a9Jogo1 = contaSub12;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "12º a 9º - Jogo 2"){
						EliminatoriaIdsSub12.Jogo12a9Jogo2 = contaSub12;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "8º a 5º - Jogo 1"){
						EliminatoriaIdsSub12.Jogo8a5Jogo1 = contaSub12;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "8º a 5º - Jogo 2"){
						EliminatoriaIdsSub12.Jogo8a5Jogo2 = contaSub12;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "Quartos_Final_1"){
						EliminatoriaIdsSub12.QuartoFinal1 = contaSub12;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "Quartos_Final_2"){
						EliminatoriaIdsSub12.QuartoFinal2 = contaSub12;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "Quartos_Final_3"){
						EliminatoriaIdsSub12.QuartoFinal3 = contaSub12;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "Quartos_Final_4"){
						EliminatoriaIdsSub12.QuartoFinal4 = contaSub12;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "Semi_Final_1"){
						EliminatoriaIdsSub12.MeiaFinal1 = contaSub12;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "Semi_Final_2"){
						EliminatoriaIdsSub12.MeiaFinal2 = contaSub12;
					}
					else if(TheCommunicationManager.The_Get_Proximos_Jogos [i].liga == "Final"){
						EliminatoriaIdsSub12.Final = contaSub12;
					}
				}

				// The date part is split on slashes and its first two parts are swapped, so parts
				// a/b/c become b/a/c, turning month/day/year into day/month/year. Hora is the text
				// after the first space. The text therefore needs a space and at least three slash
				// parts.
				CalendarioItem.Data_hora = ChangeDataToUnity(TheCommunicationManager.The_Get_Proximos_Jogos[i].data_hora.ToString());
				string[] dataAmericana = CalendarioItem.Data_hora.ToString ().Split (' ');
				string[] dataAmericanaSeparada = dataAmericana[0].Split ('/');
				CalendarioItem.Data = dataAmericanaSeparada[1] + "/" + dataAmericanaSeparada[0] + "/" + dataAmericanaSeparada[2];
				CalendarioItem.Hora = dataAmericana[1];

				// The parsed numeric id picks the array. Num is the slot index, the same value
				// recorded in the EliminatoriaIds fields above for knockout rows.
				if(CalendarioItem.CompetitionId == int.Parse(Competicoes.IdSub8)){
					CalendarioItem.Num = contaSub8;
					CalendarioItem.NameEquipa1 = TheCommunicationManager.The_Get_Proximos_Jogos[i].Equipa1_Name.Replace(" Sub-8",string.Empty);
					CalendarioItem.NameEquipa2 = TheCommunicationManager.The_Get_Proximos_Jogos[i].Equipa2_Name.Replace(" Sub-8",string.Empty);
					CalendarioItem.LogoEquipa1 = GetImageFromEquipasStruck(CalendarioItem.IdEquipa1, "sub-8");
					CalendarioItem.LogoEquipa2 = GetImageFromEquipasStruck(CalendarioItem.IdEquipa2, "sub-8");
					CalendarioSub8[contaSub8] = CalendarioItem;
					contaSub8++;
				}

				else if(CalendarioItem.CompetitionId == int.Parse(Competicoes.IdSub10)){
					CalendarioItem.Num = contaSub10;
					CalendarioItem.NameEquipa1 = TheCommunicationManager.The_Get_Proximos_Jogos[i].Equipa1_Name.Replace(" Sub-10",string.Empty);
					CalendarioItem.NameEquipa2 = TheCommunicationManager.The_Get_Proximos_Jogos[i].Equipa2_Name.Replace(" Sub-10",string.Empty);
					CalendarioItem.LogoEquipa1 = GetImageFromEquipasStruck(CalendarioItem.IdEquipa1, "sub-10");
					CalendarioItem.LogoEquipa2 = GetImageFromEquipasStruck(CalendarioItem.IdEquipa2, "sub-10");
					CalendarioSub10[contaSub10] = CalendarioItem;
					contaSub10++;
				}

				else if(CalendarioItem.CompetitionId == int.Parse(Competicoes.IdSub12)){
					CalendarioItem.Num = contaSub12;
					CalendarioItem.NameEquipa1 = TheCommunicationManager.The_Get_Proximos_Jogos[i].Equipa1_Name.Replace(" Sub-12",string.Empty);
					CalendarioItem.NameEquipa2 = TheCommunicationManager.The_Get_Proximos_Jogos[i].Equipa2_Name.Replace(" Sub-12",string.Empty);
					CalendarioItem.LogoEquipa1 = GetImageFromEquipasStruck(CalendarioItem.IdEquipa1, "sub-12");
					CalendarioItem.LogoEquipa2 = GetImageFromEquipasStruck(CalendarioItem.IdEquipa2, "sub-12");
					CalendarioSub12[contaSub12] = CalendarioItem;
					contaSub12++;
				}
			}

			// The flag and FezLoadingDeTudo come before the regeneration check, so the calendar
			// counts as loaded even when AlteraJogos runs afterwards.
			TemCalendario = true;
			FezLoadingDeTudo ();

			// AlteraJogos runs for the first of Sub-8, Sub-10 and Sub-12, in that order, that
			// meets three conditions: some group's finished count equals NumeroDeJogosPorGrupo and
			// is not 0, the user is admin, and Fitacola marks a just-finished game of that
			// competition. With 6 Grupo A games and JogosFeitosGrupoB at 6, the condition holds.
			// The != 0 test stops a competition with no finished games and no Grupo A games from
			// matching on 0 == 0. The else-if chain regenerates at most one competition per
			// callback.
			if(((ContadorParaGeradorDeJogosSub8.NumeroDeJogosPorGrupo == ContadorParaGeradorDeJogosSub8.JogosFeitosGrupoA && ContadorParaGeradorDeJogosSub8.JogosFeitosGrupoA != 0) ||
			   (ContadorParaGeradorDeJogosSub8.NumeroDeJogosPorGrupo == ContadorParaGeradorDeJogosSub8.JogosFeitosGrupoB && ContadorParaGeradorDeJogosSub8.JogosFeitosGrupoB != 0) ||
			   (ContadorParaGeradorDeJogosSub8.NumeroDeJogosPorGrupo == ContadorParaGeradorDeJogosSub8.JogosFeitosGrupoC && ContadorParaGeradorDeJogosSub8.JogosFeitosGrupoC != 0) ||
			   (ContadorParaGeradorDeJogosSub8.NumeroDeJogosPorGrupo == ContadorParaGeradorDeJogosSub8.JogosFeitosGrupoD && ContadorParaGeradorDeJogosSub8.JogosFeitosGrupoD != 0)) &&
			   Competicoes.Admin && Fitacola.VemDeTerminarJogoSub8){
				// FitaColaContador is set to 0 before AlteraJogos. The NothingFound write branches
				// further down lower this counter and reload once it is 0 or less.
				Fitacola.FitaColaContador = 0;
				AlteraJogos(CalendarioSub8, EliminatoriaIdsSub8, ListaDeEquipasSub8, TabelaSub8, ContadorParaGeradorDeJogosSub8, int.Parse(Competicoes.IdSub8));
			}

			else if(((ContadorParaGeradorDeJogosSub10.NumeroDeJogosPorGrupo == ContadorParaGeradorDeJogosSub10.JogosFeitosGrupoA && ContadorParaGeradorDeJogosSub10.JogosFeitosGrupoA != 0) ||
			   (ContadorParaGeradorDeJogosSub10.NumeroDeJogosPorGrupo == ContadorParaGeradorDeJogosSub10.JogosFeitosGrupoB && ContadorParaGeradorDeJogosSub10.JogosFeitosGrupoB != 0) ||
			   (ContadorParaGeradorDeJogosSub10.NumeroDeJogosPorGrupo == ContadorParaGeradorDeJogosSub10.JogosFeitosGrupoC && ContadorParaGeradorDeJogosSub10.JogosFeitosGrupoC != 0) ||
			   (ContadorParaGeradorDeJogosSub10.NumeroDeJogosPorGrupo == ContadorParaGeradorDeJogosSub10.JogosFeitosGrupoD && ContadorParaGeradorDeJogosSub10.JogosFeitosGrupoD != 0)) &&
			   Competicoes.Admin && Fitacola.VemDeTerminarJogoSub10){
				Fitacola.FitaColaContador = 0;
				AlteraJogos(CalendarioSub10, EliminatoriaIdsSub10, ListaDeEquipasSub10, TabelaSub10, ContadorParaGeradorDeJogosSub10, int.Parse(Competicoes.IdSub10));
			}

			else if(((ContadorParaGeradorDeJogosSub12.NumeroDeJogosPorGrupo == ContadorParaGeradorDeJogosSub12.JogosFeitosGrupoA && ContadorParaGeradorDeJogosSub12.JogosFeitosGrupoA != 0) ||
			   (ContadorParaGeradorDeJogosSub12.NumeroDeJogosPorGrupo == ContadorParaGeradorDeJogosSub12.JogosFeitosGrupoB && ContadorParaGeradorDeJogosSub12.JogosFeitosGrupoB != 0) ||
			   (ContadorParaGeradorDeJogosSub12.NumeroDeJogosPorGrupo == ContadorParaGeradorDeJogosSub12.JogosFeitosGrupoC && ContadorParaGeradorDeJogosSub12.JogosFeitosGrupoC != 0) ||
			   (ContadorParaGeradorDeJogosSub12.NumeroDeJogosPorGrupo == ContadorParaGeradorDeJogosSub12.JogosFeitosGrupoD && ContadorParaGeradorDeJogosSub12.JogosFeitosGrupoD != 0)) &&
			   Competicoes.Admin && Fitacola.VemDeTerminarJogoSub12){
				Fitacola.FitaColaContador = 0;
				AlteraJogos(CalendarioSub12, EliminatoriaIdsSub12, ListaDeEquipasSub12, TabelaSub12, ContadorParaGeradorDeJogosSub12, int.Parse(Competicoes.IdSub12));
			}
		}
		
		else if(CallBack == "NothingFound_Get_Proximos_Jogos_CallBack"){
			Debug.Log ("NothingFound_Get_Proximos_Jogos_CallBack");
			if(!ObjectosGerais.FezAPrimeiraVez){
				NoInternet();
			}
			else{
				NoActualiza();
			}
		}
		
		else if(CallBack == "Error_Get_Proximos_Jogos_CallBack"){
			Debug.Log ("Error_Get_Proximos_Jogos_CallBack");
			if(!ObjectosGerais.FezAPrimeiraVez){
				NoInternet();
			}
			else{
				NoActualiza();
			}
		}

		else if(CallBack == "Get_Final_Classification_CallBack"){
			bool ChamaClassificacao = false;

			ChamaClassificacao = true;
			if(ChamaClassificacao){
				int contaSub8 = 0, contaSub10 = 0, contaSub12 = 0;

				// Standard two-pass fill into the three classification arrays. Competition_id,
				// Equipa_id and classification must be numeric for int.Parse.
				for(int i = 0; i < TheCommunicationManager.The_Get_Final_Classification.Length; i ++){
					if(TheCommunicationManager.The_Get_Final_Classification[i].Competition_id == Competicoes.IdSub8){
						contaSub8 ++;
					}
					
					else if(TheCommunicationManager.The_Get_Final_Classification[i].Competition_id == Competicoes.IdSub10){
						contaSub10 ++;
					}

					else if(TheCommunicationManager.The_Get_Final_Classification[i].Competition_id == Competicoes.IdSub12){
						contaSub12 ++;
					}
				}
				
				ClassificacaoSub8 = new ListaDeClassificacaoGeral[contaSub8];
				ClassificacaoSub10 = new ListaDeClassificacaoGeral[contaSub10];
				ClassificacaoSub12 = new ListaDeClassificacaoGeral[contaSub12];
				contaSub8 = 0;
				contaSub10 = 0;
				contaSub12 = 0;

				for(int i = 0; i < TheCommunicationManager.The_Get_Final_Classification.Length; i ++){
					
					ListaDeClassificacaoGeral ClassificacaoItem = new ListaDeClassificacaoGeral();// New TheCommunicationManager.The_Get_Final_Classification
					// Num is first set to the response index and is then overwritten with the
					// per-competition slot in whichever branch matches. A row matching none of the
					// three keeps i.
					ClassificacaoItem.Num = i;
					ClassificacaoItem.Competition_id = int.Parse(TheCommunicationManager.The_Get_Final_Classification[i].Competition_id);
					ClassificacaoItem.Id = int.Parse(TheCommunicationManager.The_Get_Final_Classification[i].Equipa_id);
					ClassificacaoItem.Classification = int.Parse(TheCommunicationManager.The_Get_Final_Classification[i].classification);
					
					if(TheCommunicationManager.The_Get_Final_Classification[i].excluida == "No"){
						ClassificacaoItem.Excluida = false;
					}
					else{
						ClassificacaoItem.Excluida = true;
					}
					
					if(ClassificacaoItem.Competition_id == int.Parse(Competicoes.IdSub8)){
						ClassificacaoItem.Num = contaSub8;
						string ReplaceTextoSub8 = " Sub-8";
						// Name and logo are both looked up by team id and the lowercase
						// competition tag rather than read from the classification row.
						ClassificacaoItem.Nome = GetNomeFromEquipasStruck(ClassificacaoItem.Id, "sub-8");
						ClassificacaoItem.Nome = ClassificacaoItem.Nome.Replace(ReplaceTextoSub8,string.Empty);
						ClassificacaoItem.Logotipo = GetImageFromEquipasStruck(ClassificacaoItem.Id, "sub-8");
						ClassificacaoSub8[contaSub8] = ClassificacaoItem;
						contaSub8++;
					}
					else if(ClassificacaoItem.Competition_id == int.Parse(Competicoes.IdSub10)){
						ClassificacaoItem.Num = contaSub10;
						string ReplaceTextoSub10 = " Sub-10";
						ClassificacaoItem.Nome = GetNomeFromEquipasStruck(ClassificacaoItem.Id, "sub-10");
						ClassificacaoItem.Nome = ClassificacaoItem.Nome.Replace(ReplaceTextoSub10,string.Empty);
						ClassificacaoItem.Logotipo = GetImageFromEquipasStruck(ClassificacaoItem.Id, "sub-10");
						ClassificacaoSub10[contaSub10] = ClassificacaoItem;
						contaSub10++;
					}
					else if(ClassificacaoItem.Competition_id == int.Parse(Competicoes.IdSub12)){
						ClassificacaoItem.Num = contaSub12;
						string ReplaceTextoSub12 = " Sub-12";
						ClassificacaoItem.Nome = GetNomeFromEquipasStruck(ClassificacaoItem.Id, "sub-12");
						ClassificacaoItem.Nome = ClassificacaoItem.Nome.Replace(ReplaceTextoSub12,string.Empty);
						ClassificacaoItem.Logotipo = GetImageFromEquipasStruck(ClassificacaoItem.Id, "sub-12");
						ClassificacaoSub12[contaSub12] = ClassificacaoItem;
						contaSub12++;
					}
				}

				// The list is built only after all three arrays are filled.
				CreateListClassificacao();
			}
		}
		
		else if(CallBack == "NothingFound_Get_Final_Classification_CallBack"){			
			// An empty classification still builds the list. This branch does not reassign
			// ClassificacaoSub8, ClassificacaoSub10 or ClassificacaoSub12, so the list uses
			// whatever they currently hold.
			CreateListClassificacao();
		}
		
		else if(CallBack == "Error_Get_Final_Classification_CallBack"){
			Debug.Log ("Error_Get_Final_Classification_CallBack");
			if(!ObjectosGerais.FezAPrimeiraVez){
				NoInternet();
			}
			else{
				NoActualiza();
			}
		}

		else if(CallBack == "Get_All_Equipas_Elementos_Callback"){
			// Players of all competitions go into one array in response order. Num equals that
			// index, and Competition_id and Team_id tell the players apart.
			Jogador = new TheJogador[TheCommunicationManager.Get_All_Equipas_Elementos.Length];
				
			for(int i = 0; i < TheCommunicationManager.Get_All_Equipas_Elementos.Length; i ++){
				
				TheJogador JogadorItem = new TheJogador();
				JogadorItem.Num = i;
				JogadorItem.Competition_id = int.Parse(TheCommunicationManager.Get_All_Equipas_Elementos [i].Competition_id);
				JogadorItem.Id = int.Parse(TheCommunicationManager.Get_All_Equipas_Elementos [i].id);
				JogadorItem.Team_id = int.Parse(TheCommunicationManager.Get_All_Equipas_Elementos [i].Equipas_id);
				JogadorItem.Nome = RemoveEspacosNoFim(TheCommunicationManager.Get_All_Equipas_Elementos [i].nome);

				// A missing or non-numeric shirt number becomes 0 instead of throwing.
				int num = 0;
				if(int.TryParse(TheCommunicationManager.Get_All_Equipas_Elementos [i].numerocamisola, out num)){
					JogadorItem.NumeroCamisa = num;
				}
				else{
					JogadorItem.NumeroCamisa = 0;
				}

				
				// Ban is false only for the exact text No; any other value bans the player.
				if(TheCommunicationManager.Get_All_Equipas_Elementos[i].excluido == "No"){
					JogadorItem.Ban = false;
				}
				else{
					JogadorItem.Ban = true;
				}
				
				
				Jogador[i] = JogadorItem;
				
			}

			TemJogadores = true;
			FezLoadingDeTudo();
		}
		
		else if(CallBack == "NothingFound_Get_All_Equipas_Elementos_Callback"){
			Debug.Log ("NothingGet_All_Equipas_Elementos_Callback");
			// An empty player list still counts as loaded, but Jogador is not reassigned, so an
			// array from an earlier load remains.
			TemJogadores = true;
			FezLoadingDeTudo();
		}
		
		else if(CallBack == "Error_Get_All_Equipas_Elementos_Callback"){
			Debug.Log ("ErrorGet_All_Equipas_Elementos_Callback");
			if(!ObjectosGerais.FezAPrimeiraVez){
				NoInternet();
			}
			else{
				NoActualiza();
			}
		}

		else if(CallBack == "Get_Pub_by_competition_CallBack"){
			
			// Ads are stored in response order with no split by competition. Cor comes from
			// HexToColor applied to the rgb field.
			ListaPub = new ListaDePub[TheCommunicationManager.The_Get_Pub_by_competition.Length];

			for(int i = 0; i < TheCommunicationManager.The_Get_Pub_by_competition.Length; i ++){
				
				ListaDePub ListaDePubItem = new ListaDePub();
				ListaDePubItem.Num = i;
				ListaDePubItem.Id = int.Parse(TheCommunicationManager.The_Get_Pub_by_competition [i].id);
				ListaDePubItem.Nome = TheCommunicationManager.The_Get_Pub_by_competition[i].name;
				ListaDePubItem.WebSite = TheCommunicationManager.The_Get_Pub_by_competition[i].website;
				ListaDePubItem.Cor = HexToColor(TheCommunicationManager.The_Get_Pub_by_competition[i].rgb);
				ListaDePubItem.Text = TheCommunicationManager.The_Get_Pub_by_competition[i].texto;
				// The image URL is the third '|' part, or the last part of a shorter field.
				string[] ListaDePubTempTextoLink = (TheCommunicationManager.The_Get_Pub_by_competition [i].logotipo).Split('|');
				// With x|y|z the part at index Math.Min(2, 2) = 2 is used. With x|y the index is
				// Math.Min(2, 1) = 1. With no '|' the single part at index 0, the whole field, is
				// used. Quotes are removed in every case.
				ListaDePubItem.URLLogotipo = ListaDePubTempTextoLink[Math.Min(2, ListaDePubTempTextoLink.Length - 1)].Replace("\"",string.Empty);
				
				ListaPub[i] = ListaDePubItem;
				
			}
			// The success branch does not raise TemPublicidade itself; it hands off to
			// GetImagePub. Both failure branches below mark ads as done directly.
			GetImagePub();
		}
		
		else if(CallBack == "NothingFound_Get_Pub_by_competition_CallBack"){
			Debug.Log ("NothingFound_Get_Pub_by_competition_CallBack");
			TemPublicidade = true;
			FezLoadingDeTudo();
		}
		
		else if(CallBack == "Error_Get_Pub_by_competition_CallBack"){
			TemPublicidade = true;
			FezLoadingDeTudo();
		}

		else if(CallBack == "Update_Pub_cliques_CallBack"){
			// The click counter update only logs; none of its three outcomes changes any state.
			Debug.Log("No Click");
		}
		
		else if(CallBack == "NothingFound_Update_Pub_cliques_CallBack"){
			Debug.Log("NothingFound_Update_Pub_cliques_CallBack");
		}
		
		else if(CallBack == "Error_Update_Pub_cliques_CallBack"){
			Debug.Log("Error_Update_Pub_cliques_CallBack");
		}

		else if(CallBack == "Select_Relatorio_Jogo_CallBack"){
			
			// Match report rows: every numeric field goes through int.Parse and must be numeric.
			// cartoes is kept as its raw string in Disciplina.
			RelatorioDeJogo = new TheRelatorioDeJogo[TheCommunicationManager.Select_Relatorio_Jogo.Length];
			
			for(int i = 0; i < TheCommunicationManager.Select_Relatorio_Jogo.Length; i ++){
				
				TheRelatorioDeJogo RelatorioDeJogoItem = new TheRelatorioDeJogo();
				RelatorioDeJogoItem.IdJogo = int.Parse(TheCommunicationManager.Select_Relatorio_Jogo [i].CUP_Horario_id);
				RelatorioDeJogoItem.IdJogador = int.Parse(TheCommunicationManager.Select_Relatorio_Jogo [i].CUP_Elemento_id);
				RelatorioDeJogoItem.Golos = int.Parse(TheCommunicationManager.Select_Relatorio_Jogo [i].golos);
				RelatorioDeJogoItem.IdEquipa = int.Parse(TheCommunicationManager.Select_Relatorio_Jogo [i].Equipas_id);
				RelatorioDeJogoItem.Disciplina = TheCommunicationManager.Select_Relatorio_Jogo [i].cartoes;
				
				RelatorioDeJogo[i] = RelatorioDeJogoItem;
				
			}
			
			TemRelatorio = true;
			FezLoadingDeTudo();
		}
		
		else if(CallBack == "NothingFound_Select_Relatorio_Jogo_CallBack"){
			
			// An empty report still counts as loaded. RelatorioDeJogo is not reassigned, so it
			// keeps its previous contents.
			TemRelatorio = true;
			FezLoadingDeTudo();
			
		}
		
		else if(CallBack == "Error_Select_Relatorio_Jogo_CallBack"){	
			
			Debug.Log("Error_Select_Relatorio_Jogo_CallBack");
			// A failed report fetch goes to NoActualiza whether or not the first load has
			// happened.
			NoActualiza();
			
		}

		else if(CallBack == "Update_Relatorio_Jogo_Resultado_CallBack"){
		}
		
		else if(CallBack == "NothingFound_Update_Relatorio_Jogo_Resultado_CallBack"){
			// This branch runs when a game result update comes back empty. If the new state is Ja
			// Aconteceu and the user is admin, the lowercased text of the Campo label under
			// FolhaDeJogo.Jogo is tested against the labels below in order. The first label it
			// contains raises its Fitacola flag. Jogo needs a child named Campo that carries a
			// Text component.
			if(FolhaDeJogo.NovoEstado == "Ja Aconteceu"){
				if(Competicoes.Admin){
					// The checks use Contains on lowercased text, so these labels are lowercase
					// and must appear in the Campo text exactly as written here, spaces included,
					// for example quartos final 1.
					if(FolhaDeJogo.Jogo.transform.Find("Campo").GetComponent<Text>().text.ToLower().Contains("20º vs 19º")){
						Fitacola.VemDeTerminarJogo20vs19 = true;
					}
					else if(FolhaDeJogo.Jogo.transform.Find("Campo").GetComponent<Text>().text.ToLower().Contains("18º vs 17º")){
						Fitacola.VemDeTerminarJogo18vs17 = true;
					}
					else if(FolhaDeJogo.Jogo.transform.Find("Campo").GetComponent<Text>().text.ToLower().Contains("16º vs 15º")){
						Fitacola.VemDeTerminarJogo16vs15 = true;
					}
					else if(FolhaDeJogo.Jogo.transform.Find("Campo").GetComponent<Text>().text.ToLower().Contains("14º vs 13º")){
						Fitacola.VemDeTerminarJogo14vs13 = true;
					}
					else if(FolhaDeJogo.Jogo.transform.Find("Campo").GetComponent<Text>().text.ToLower().Contains("12º vs 11º")){
						Fitacola.VemDeTerminarJogo12vs11 = true;
					}
					else if(FolhaDeJogo.Jogo.transform.Find("Campo").GetComponent<Text>().text.ToLower().Contains("10º vs 9º")){
						Fitacola.VemDeTerminarJogo10vs9 = true;
					}
					else if(FolhaDeJogo.Jogo.transform.Find("Campo").GetComponent<Text>().text.ToLower().Contains("8º vs 7º")){
						Fitacola.VemDeTerminarJogo8vs7 = true;
					}
					else if(FolhaDeJogo.Jogo.transform.Find("Campo").GetComponent<Text>().text.ToLower().Contains("6º vs 5º")){
						Fitacola.VemDeTerminarJogo6vs5 = true;
					}
					else if(FolhaDeJogo.Jogo.transform.Find("Campo").GetComponent<Text>().text.ToLower().Contains("4º vs 3º")){
						Fitacola.VemDeTerminarJogo4vs3 = true;
					}
					else if(FolhaDeJogo.Jogo.transform.Find("Campo").GetComponent<Text>().text.ToLower().Contains("16º a 9º - jogo 1")){
						Fitacola.VemDeTerminar16a9Jogo1 = true;
					}
					else if(FolhaDeJogo.Jogo.transform.Find("Campo").GetComponent<Text>().text.ToLower().Contains("16º a 9º - jogo 2")){
						Fitacola.VemDeTerminar16a9Jogo2 = true;
					}
					else if(FolhaDeJogo.Jogo.transform.Find("Campo").GetComponent<Text>().text.ToLower().Contains("16º a 9º - jogo 3")){
						Fitacola.VemDeTerminar16a9Jogo3 = true;
					}
					else if(FolhaDeJogo.Jogo.transform.Find("Campo").GetComponent<Text>().text.ToLower().Contains("16º a 9º - jogo 4")){
						Fitacola.VemDeTerminar16a9Jogo4 = true;
					}
					else if(FolhaDeJogo.Jogo.transform.Find("Campo").GetComponent<Text>().text.ToLower().Contains("16º a 13º - jogo 1")){
						Fitacola.VemDeTerminar16a13Jogo1 = true;
					}
					else if(FolhaDeJogo.Jogo.transform.Find("Campo").GetComponent<Text>().text.ToLower().Contains("16º a 13º - jogo 2")){
						Fitacola.VemDeTerminar16a13Jogo2 = true;
					}
					else if(FolhaDeJogo.Jogo.transform.Find("Campo").GetComponent<Text>().text.ToLower().Contains("12º a 9º - jogo 1")){
						Fitacola.VemDeTerminar12a9Jogo1 = true;
					}
					else if(FolhaDeJogo.Jogo.transform.Find("Campo").GetComponent<Text>().text.ToLower().Contains("12º a 9º - jogo 2")){
						Fitacola.VemDeTerminar12a9Jogo2 = true;
					}
					else if(FolhaDeJogo.Jogo.transform.Find("Campo").GetComponent<Text>().text.ToLower().Contains("8º a 5º - jogo 1")){
						Fitacola.VemDeTerminar8a5Jogo1 = true;
					}
					else if(FolhaDeJogo.Jogo.transform.Find("Campo").GetComponent<Text>().text.ToLower().Contains("8º a 5º - jogo 2")){
						Fitacola.VemDeTerminar8a5Jogo2 = true;
					}
					else if(FolhaDeJogo.Jogo.transform.Find("Campo").GetComponent<Text>().text.ToLower().Contains("quartos final 1")){
						Fitacola.VemDeTerminarJogo1Quarto = true;
					}
					else if(FolhaDeJogo.Jogo.transform.Find("Campo").GetComponent<Text>().text.ToLower().Contains("quartos final 2")){
						Fitacola.VemDeTerminarJogo2Quarto = true;
					}
					else if(FolhaDeJogo.Jogo.transform.Find("Campo").GetComponent<Text>().text.ToLower().Contains("quartos final 3")){
						Fitacola.VemDeTerminarJogo3Quarto = true;
					}
					else if(FolhaDeJogo.Jogo.transform.Find("Campo").GetComponent<Text>().text.ToLower().Contains("quartos final 4")){
						Fitacola.VemDeTerminarJogo4Quarto = true;
					}
					else if(FolhaDeJogo.Jogo.transform.Find("Campo").GetComponent<Text>().text.ToLower().Contains("semi final 1")){
						Fitacola.VemDeTerminarJogo1Meia = true;
					}
					else if(FolhaDeJogo.Jogo.transform.Find("Campo").GetComponent<Text>().text.ToLower().Contains("semi final 2")){
						Fitacola.VemDeTerminarJogo2Meia = true;
					}
					else if(FolhaDeJogo.Jogo.transform.Find("Campo").GetComponent<Text>().text.ToLower().Contains("grupo a")){
						Fitacola.VemDeTerminarJogoGrupoA = true;
					}
					else if(FolhaDeJogo.Jogo.transform.Find("Campo").GetComponent<Text>().text.ToLower().Contains("grupo b")){
						Fitacola.VemDeTerminarJogoGrupoB = true;
					}
					else if(FolhaDeJogo.Jogo.transform.Find("Campo").GetComponent<Text>().text.ToLower().Contains("grupo c")){
						Fitacola.VemDeTerminarJogoGrupoC = true;
					}
					else if(FolhaDeJogo.Jogo.transform.Find("Campo").GetComponent<Text>().text.ToLower().Contains("grupo d")){
						Fitacola.VemDeTerminarJogoGrupoD = true;
					}

					// The competition flag is chosen by turning the numeric CompetitionId back
					// into text and comparing it with the id strings. These flags gate the
					// AlteraJogos check in the calendar branch.
					if(FolhaDeJogo.CompetitionId.ToString() == Competicoes.IdSub8){
						Fitacola.VemDeTerminarJogoSub8 = true;
					}
					else if(FolhaDeJogo.CompetitionId.ToString() == Competicoes.IdSub10){
						Fitacola.VemDeTerminarJogoSub10 = true;
					}
					else if(FolhaDeJogo.CompetitionId.ToString() == Competicoes.IdSub12){
						Fitacola.VemDeTerminarJogoSub12 = true;
					}
				}
				
			}

			// Whatever the new state, admins continue through CheckPass and other users through
			// Reload.
			if(Competicoes.Admin){
				CheckPass();
			}
			else{
				Reload();
			}
		}
		
		else if(CallBack == "Error_Update_Relatorio_Jogo_Resultado_CallBack"){			
			Debug.Log("Error_Update_Relatorio_Jogo_Resultado_CallBack");
			// A failed result update hides the loading indicator and shows the update error
			// object; no reload follows.
			ObjectosGerais.Loading.SetActive(false);
			ObjectosGerais.ErroActualizarJogo.SetActive(true);
		}

		else if(CallBack == "Create_or_Update_Relatorio_Jogo_Elemento_CallBack"){
		}
		
		else if(CallBack == "NothingFound_Create_or_Update_Relatorio_Jogo_Elemento_CallBack"){
			// An empty answer to the player report write moves on to
			// Get_Update_Relatorio_Jogo_Resultado_Jogador, chaining the save steps.
			Get_Update_Relatorio_Jogo_Resultado_Jogador();
		}
		
		else if(CallBack == "Error_Create_or_Update_Relatorio_Jogo_Elemento_CallBack"){			
			Debug.Log("Error_Create_or_Update_Relatorio_Jogo_Elemento_CallBack");
			ObjectosGerais.Loading.SetActive(false);
			// A failed player write hides the loading indicator and shows the player error object
			// instead of continuing the chain.
			ObjectosGerais.ErroActualizarJogador.SetActive(true);
		}

		else if(CallBack == "Select_Melhor_Marcador_CallBack"){
			
			// Top scorer rows keep response order. Imagem is found from the team id and
			// competition id through GetLogotipoClubeMelhorMarcador, and Golos must be numeric.
			MelhorMarcador = new TheMelhorMarcador[TheCommunicationManager.Select_Melhor_Marcador.Length];
			
			for(int i = 0; i < TheCommunicationManager.Select_Melhor_Marcador.Length; i ++){
				
				TheMelhorMarcador MelhorMarcadorItem = new TheMelhorMarcador();
				MelhorMarcadorItem.Competition_id = int.Parse(TheCommunicationManager.Select_Melhor_Marcador [i].Competition_id);
				MelhorMarcadorItem.Nome = RemoveEspacosNoFim(TheCommunicationManager.Select_Melhor_Marcador [i].Nome);
				MelhorMarcadorItem.Golos = int.Parse(TheCommunicationManager.Select_Melhor_Marcador [i].Golos);
				MelhorMarcadorItem.Team_id = int.Parse(TheCommunicationManager.Select_Melhor_Marcador [i].Equipas_id);
				MelhorMarcadorItem.Imagem = GetLogotipoClubeMelhorMarcador(MelhorMarcadorItem.Team_id, MelhorMarcadorItem.Competition_id);
				MelhorMarcadorItem.Num = i;

				MelhorMarcador[i] = MelhorMarcadorItem;				
			}

			TemMelhorMarcadores = true;
			FezLoadingDeTudo();
		}
		
		else if(CallBack == "NothingFound_Select_Melhor_Marcador_CallBack"){
			
			// Unlike the player and report branches, an empty result resets MelhorMarcador to a
			// zero-length array, so old entries do not remain.
			MelhorMarcador = new TheMelhorMarcador[0];
			
			TemMelhorMarcadores = true;
			FezLoadingDeTudo();
			
		}
		
		else if(CallBack == "Error_Select_Melhor_Marcador_CallBack"){			
			Debug.Log("Error_Select_Melhor_Marcador_CallBack");
			NoActualiza();
		}

		else if(CallBack == "Update_Equipas_em_Horarios_CallBack"){
			Debug.Log("No Click");
		}
		
		else if(CallBack == "NothingFound_Update_Equipas_em_Horarios_CallBack"){
			// Each pending team write that returns empty lowers FitaColaContador by one. When the
			// counter reaches 0 or less, the Fitacola state is reset and the app reloads, through
			// CheckPass for admins. With the counter at 3, the third such callback brings it to 0
			// and triggers the reload.
			Fitacola.FitaColaContador -= 1;
			
			if(Fitacola.FitaColaContador <= 0){
				ResetDaFitaCola();
				if(Competicoes.Admin){
					CheckPass();
				}
				else{
					Reload();
				}
			}
		}
		
		else if(CallBack == "Error_Update_Equipas_em_Horarios_CallBack"){			
			Debug.Log("Error_Update_Equipas_em_Horarios_CallBack");
			// A failed write calls NoActualiza without lowering the counter, so this path does not
			// lead to the counter-driven reload.
			NoActualiza();
		}

		else if(CallBack == "Update_Equipa_Casa_em_Horarios_CallBack"){
			Debug.Log("No Click");
		}
		
		else if(CallBack == "NothingFound_Update_Equipa_Casa_em_Horarios_CallBack"){
			// Same countdown as the other Horarios writes; every write type here shares
			// FitaColaContador.
			Fitacola.FitaColaContador -= 1;
			
			if(Fitacola.FitaColaContador <= 0){
				ResetDaFitaCola();
				if(Competicoes.Admin){
					CheckPass();
				}
				else{
					Reload();
				}
			}
		}
		
		else if(CallBack == "Error_Update_Equipa_Casa_em_Horarios_CallBack"){	
			NoActualiza();
		}

		else if(CallBack == "Update_Equipa_Fora_em_Horarios_CallBack"){
			Debug.Log("No Click");
		}
		
		else if(CallBack == "NothingFound_Update_Equipa_Fora_em_Horarios_CallBack"){
			// Away team writes join the same shared countdown and the same reload at zero.
			Fitacola.FitaColaContador -= 1;

			if(Fitacola.FitaColaContador <= 0){
				ResetDaFitaCola();
				if(Competicoes.Admin){
					CheckPass();
				}
				else{
					Reload();
				}
			}
		}
		
		else if(CallBack == "Error_Update_Equipa_Fora_em_Horarios_CallBack"){			
			Debug.Log("Error_Update_Equipa_Fora_em_Horarios_CallBack");
			NoActualiza();
		}

		else if(CallBack == "Create_Final_Classification_CallBack"){
			Debug.Log("No Click");
		}
		
		else if(CallBack == "NothingFound_Create_Final_Classification_CallBack"){
			// Final classification writes also take part in the shared countdown, so the reload
			// waits for them as well.
			Fitacola.FitaColaContador -= 1;
			
			if(Fitacola.FitaColaContador <= 0){
				ResetDaFitaCola();
				if(Competicoes.Admin){
					CheckPass();
				}
				else{
					Reload();
				}
			}
		}
		
		else if(CallBack == "Error_Create_Final_Classification_CallBack"){			
			Debug.Log("Error_Create_Final_Classification_CallBack");
			NoActualiza();
		}

		else if(CallBack == "Get_Password_CallBack"){
			// Only the exact text true in the first returned row grants admin, so the array must
			// hold at least one element.
			if(TheCommunicationManager.Get_Password[0].pass == "true"){
				if(ObjectosGerais.PaginaLogin.activeSelf){
					// When the login page is open, it shows acceptance, recolours the button and
					// disables its collider so the check cannot be pressed again.
					ObjectosGerais.PaginaLogin.transform.Find("Texto/Texto").GetComponent<Text>().text = "Senha aceite";
					ObjectosGerais.PaginaLogin.transform.Find("Texto/Texto").GetComponent<Text>().color = Cores.Adecorrer;
					ObjectosGerais.PaginaLogin.transform.Find("Verificar/anim/Fundo").GetComponent<Image>().color = Cores.LetrasNaoSelecionadas;
					ObjectosGerais.PaginaLogin.transform.Find("Verificar").GetComponent<BoxCollider2D>().enabled = false;
				}
				Competicoes.Admin = true;
				Reload();
			}
			else{
				// A rejected password shows an error if the login page is open. Otherwise the page
				// is put back into its prompt state with the button re-enabled.
				if(ObjectosGerais.PaginaLogin.activeSelf){
					ObjectosGerais.PaginaLogin.transform.Find("Texto/Texto").GetComponent<Text>().text = "Insira a senha correta";
					ObjectosGerais.PaginaLogin.transform.Find("Texto/Texto").GetComponent<Text>().color = Cores.Vermelho;
				}
				else{
					ObjectosGerais.PaginaLogin.transform.Find("Texto/Texto").GetComponent<Text>().text = "Insira a senha";
					ObjectosGerais.PaginaLogin.transform.Find("Texto/Texto").GetComponent<Text>().color = Cores.LetrasSelecionadas;
					ObjectosGerais.PaginaLogin.transform.Find("Verificar/anim/Fundo").GetComponent<Image>().color = Cores.Adecorrer;
					ObjectosGerais.PaginaLogin.transform.Find("Verificar").GetComponent<BoxCollider2D>().enabled = true;
				}
				// Admin is cleared and the app reloads in both cases.
				Competicoes.Admin = false;
				Reload();
			}
		}
		
		else if(CallBack == "NothingFound_Get_Password_CallBack"){
			if(ObjectosGerais.PaginaLogin.activeSelf){
				ObjectosGerais.PaginaLogin.transform.Find("Texto/Texto").GetComponent<Text>().text = "Não consegue verificar";
				ObjectosGerais.PaginaLogin.transform.Find("Texto/Texto").GetComponent<Text>().color = Cores.Vermelho;
			}
			// With no answer the user is not admin. Reload runs and then NoActualiza.
			Competicoes.Admin = false;
			Reload();
			NoActualiza();
		}
		
		else if(CallBack == "Error_Get_Password_CallBack"){			
			// A failed check clears admin but calls no Reload, unlike the other password branches.
			Competicoes.Admin = false;
			Debug.Log("Error_Get_Password_CallBack");
			NoActualiza();
		}

		else{
			// Any unrecognised name is logged and then handled like a failed fetch, using the same
			// first-load rule.
			Debug.Log("CallBack = " + CallBack);

			if(!ObjectosGerais.FezAPrimeiraVez){
				NoInternet();
			}
			else{
				NoActualiza();
			}
		}
	}
}
