/*
 * Sends HTTP requests to a single server base URL and turns each JSON reply into arrays of typed
 * records that other components read afterwards. A caller passes an array of values, an endpoint
 * name and a callback name. The callback name picks which nested struct's field names become the
 * POST keys and which public array receives the parsed "result" items. When the request ends, the
 * same name, sometimes prefixed with "NothingFound_" or "Error_", is passed to TheLoadScenes if it
 * is assigned, otherwise to TheAppManager. Those receivers then read the arrays filled here.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Reflection;
using SimpleJSON;
using System;

/// <summary>
/// The result arrays are public so that the receiver of a callback can read them once the callback
/// name arrives. Each array stays unchanged between requests until a reply with that callback name
/// has at least one item.
/// </summary>
public class CommunicationManager : MonoBehaviour {

	/// <summary>
	/// Gets callbacks only when TheLoadScenes is null, so at least one of the two must be assigned
	/// before a request finishes.
	/// </summary>
	public AppManager TheAppManager;

	/// <summary>
	/// When assigned, it takes every callback and TheAppManager gets none.
	/// </summary>
	public LoadScenes TheLoadScenes;

	//List
	[Space(20)]
	[Header("List Fields")]
	//Variable to Hold the Form Variables CLASSIFICACAO
	public Get_Grupos_Table_form_fields Get_Grupos_Table_fields;
	/// <summary>
	/// Filled by Get_Grupos_Table_CallBack, with one element per item of the reply's "result"
	/// array.
	/// </summary>
	public Get_Grupos_Table[] The_Get_Grupos_Table;

	//Cria por default o Horário
	public Create_Horario_DEFAULT Create_Horario_DEFAULT_fields;

	//Selecciona as equipas de um Campeonato para preencher o formulário para Jogo DEFAULT
	public Get_Teams_For_Horarios_Default_Fields[] The_Get_Teams_For_Horarios_Default_Fields;
	/// <summary>
	/// None of these form-type fields is read in this class; only their struct types matter,
	/// because GetThings takes their field names by reflection.
	/// </summary>
	public Get_Teams_For_Horarios_Default_Form The_Get_Teams_For_Horarios_Default_Form;

	//Variable to Hold the Form Variables Proximos Jogos
	public Get_Proximos_Jogos[] The_Get_Proximos_Jogos;
	public Get_Proximos_Jogos_form_fields Get_Proximos_Jogos_fields;

	//Variable to Hold the Form Variables Eliminatorias
	public Get_Elimination_Table[] The_Get_Elimination_Table;
	public Get_Elimination_Table_form_fields Get_Elimination_Table_fields;

	//Variable to Hold the Form Variables Classing Final
	public Get_Final_Classification[] The_Get_Final_Classification;
	public Get_Final_Classification_form_fields Get_Final_Classification_fields;

	//Variable to Hold the Form Variables Equipas
	public Get_Teams[] The_Get_Teams;
	public Get_Teams_form_fields Get_Teams_fields;

	public The_Get_All_Equipas_Elementos[] Get_All_Equipas_Elementos;
	public The_Get_All_Equipas_Elementos_Forms Get_All_Equipas_Elementos_Forms;

	/// <summary>
	/// Count_Horario_ids has no entry in the form-type chain, so it is requested with null
	/// Form_Fields, which sends a GET.
	/// </summary>
	public The_Get_Count_Horario_ids[] Get_Count_Horario_ids;

	public The_Select_Relatorio_Jogo[] Select_Relatorio_Jogo;
	public The_Select_Relatorio_Jogo_Forms Select_Relatorio_Jogo_Forms;

	//Melhores Marcadores
	public The_Select_Melhor_Marcador[] Select_Melhor_Marcador;
	public The_Select_Melhor_Marcador_Forms Select_Melhor_Marcador_Forms;

	//Publicidade
	public Get_Pub_by_competition[] The_Get_Pub_by_competition;
	public Get_Pub_by_competition_form_fields Get_Pub_by_competition_fields;
	/// <summary>
	/// Update_Pub_cliques has a form type but no result array, so its reply only decides which
	/// callback name is dispatched.
	/// </summary>
	public Update_Pub_cliques_form_fields Update_Pub_cliques_fields; 


	//Create, Update or Del
	[Space(20)]
	[Header("Create Update Of Fields")]

	//Para Os Relatorios
	public Update_Relatorio_Jogo_Resultado_Form Update_Relatorio_Jogo_Resultado_Field;
	/// <summary>
	/// These create/update requests fill no array either; the receiver learns only from the
	/// callback name whether "result" had items or the request failed.
	/// </summary>
	public Create_or_Update_Relatorio_Jogo_Elemento_Form Create_or_Update_Relatorio_Jogo_Elemento_Field;
	//Serve para Editar as equipas casa fora em Horarios Jogos Proximos
	public The_Update_Equipas_em_Horarios_Form Update_Equipas_em_Horarios;
	public The_Update_Equipa_Casa_em_Horarios_Form Update_Equipa_Casa_em_Horarios;
	public The_Update_Equipa_Fora_em_Horarios_Form Update_Equipa_Fora_em_Horarios;

	//Password para Arbitro
	public The_Get_Password[] Get_Password;

	//Serve para gerar uma Classificação Final
	public Create_Final_Classification_Form Create_Final_Classification;

	/// <summary>
	/// The method argument is appended directly to this string, so it must not begin with a slash.
	/// </summary>
	public string Main_url = "https://cup-server.example/api/communication/";


	/// <summary>
	/// Returns at once; the result comes later as a CallBacks call on TheLoadScenes or
	/// TheAppManager.
	/// </summary>
	public void IEnumerator_CALL( string[] Form_Fields, string method, string CallBack) {

			//Start the Coroutine
			StartCoroutine (GetThings(Form_Fields, method, CallBack));
	}

	/// <summary>
	/// Runs in four steps: build the form, send the request, wait for it, then parse and dispatch.
	/// Form_Fields decides POST versus GET, and CallBack decides both the key names and the target
	/// array.
	/// </summary>
	private IEnumerator GetThings( string[] Form_Fields, string method, string CallBack) {

		WWWForm form = new WWWForm ();

		if(Form_Fields != null){ //List and Pushes

			// Only a placeholder. Callback names are distinct, so at most one of the following
			// checks replaces it with the public fields of a form struct.
			FieldInfo[] Temp_List = new FieldInfo[1];

			//#####################################################  GET_ALL     #####################################################
			if (CallBack == "Get_Grupos_Table_CallBack") {
				Temp_List = typeof (Get_Grupos_Table_form_fields).GetFields ();
			}
			if (CallBack == "Get_Proximos_Jogos_CallBack") {
				Temp_List = typeof (Get_Proximos_Jogos_form_fields).GetFields ();
			}
			if (CallBack == "Get_Elimination_Table_CallBack") {
				Temp_List = typeof (Get_Elimination_Table_form_fields).GetFields ();
			}
			if (CallBack == "Get_Final_Classification_CallBack") {
				Temp_List = typeof (Get_Final_Classification_form_fields).GetFields ();
			}
			if (CallBack == "Get_Teams_CallBack") {
				Temp_List = typeof (Get_Teams_form_fields).GetFields ();
			}


			// These comparisons are case sensitive, and this name ends in "Callback", not
			// "CallBack"; callers must match the spelling exactly.
			if (CallBack == "Get_Teams_For_Horarios_Default_Callback") {
				Temp_List = typeof (Get_Teams_For_Horarios_Default_Form).GetFields ();
			}
			if (CallBack == "Create_Horario_DEFAULT_Callback") {
				Temp_List = typeof (Create_Horario_DEFAULT).GetFields ();
			}

			if (CallBack == "Get_All_Equipas_Elementos_Callback") {
				Temp_List = typeof (The_Get_All_Equipas_Elementos_Forms).GetFields ();
			}

			if (CallBack == "Get_Pub_by_competition_CallBack") {
				Temp_List = typeof (Get_Pub_by_competition_form_fields).GetFields ();
			}
			if (CallBack == "Update_Pub_cliques_CallBack") {
				Temp_List = typeof (Update_Pub_cliques_form_fields).GetFields ();
			}
			if (CallBack == "Select_Relatorio_Jogo_CallBack") {
				Temp_List = typeof (The_Select_Relatorio_Jogo_Forms).GetFields ();
			}


			if (CallBack == "Update_Relatorio_Jogo_Resultado_CallBack") {
				Temp_List = typeof (Update_Relatorio_Jogo_Resultado_Form).GetFields ();
			}
			if (CallBack == "Create_or_Update_Relatorio_Jogo_Elemento_CallBack") {
				Temp_List = typeof (Create_or_Update_Relatorio_Jogo_Elemento_Form).GetFields ();
			}

			if (CallBack == "Select_Melhor_Marcador_CallBack") {
				Temp_List = typeof (The_Select_Melhor_Marcador_Forms).GetFields ();			
			}

			if (CallBack == "Update_Equipas_em_Horarios_CallBack") {
				Temp_List = typeof (The_Update_Equipas_em_Horarios_Form).GetFields ();
			}


			if (CallBack == "Update_Equipa_Casa_em_Horarios_CallBack") {
				Temp_List = typeof (The_Update_Equipa_Casa_em_Horarios_Form).GetFields ();
			}

			if (CallBack == "Update_Equipa_Fora_em_Horarios_CallBack") {
				Temp_List = typeof (The_Update_Equipa_Fora_em_Horarios_Form).GetFields ();
			}

			if (CallBack == "Create_Final_Classification_CallBack") {
				Temp_List = typeof (Create_Final_Classification_Form).GetFields ();
			}

			if (CallBack == "Get_Password_CallBack") {
				Temp_List = typeof (The_Get_Password).GetFields ();
			}


			// Values are matched to field names by position, so Form_Fields needs at least as many
			// entries as the struct has fields. For example, Get_Grupos_Table_CallBack with
			// {"3","4","5"} posts competition_id1=3, competition_id2=4, competition_id3=5.
			for (int i = 0; i < Temp_List.Length; i++) {

				//Aqui puxa a Primeira Field e passa ao Form para mandar por Post
				//Adds the form fields to add to the http request
				form.AddField (Temp_List [i].Name, Form_Fields [i]);
			}
		}

		WWW WebRequest;
		if (Form_Fields != null) {//List and Pushes

			// Passing a WWWForm makes this a POST.
			WebRequest = new WWW (Main_url + method, form);

		}
		else { // Get Request Dont have Forms
			
			// With no form the request is a GET, and only the method name reaches the server.
			WebRequest = new WWW (Main_url + method);

		}

			// Suspends the coroutine until the request completes or fails, so the fields below are
			// read only after the reply is in.
			yield return WebRequest;

			//if no errors were returned during the request :)
			if (WebRequest.error == null) {

					//parse the Json string returned
					JSONNode N = JSONNode.Parse (WebRequest.text);

					// A reply with a missing or empty "result" array gives a count of 0, which
					// leads to the NothingFound_ branch.
					if (N ["result"].Count > 0) {

						//initialise the array with the number of returned states
						//Aqui Inicia o Array de Elementos
						//#####################################################  GET_ALL     #####################################################
						if (CallBack == "Get_Grupos_Table_CallBack") {
							// Arrays are reallocated only here, on a non-empty reply, so an empty
							// reply leaves the previous contents in place.
							The_Get_Grupos_Table = new Get_Grupos_Table[N ["result"].Count];
						}
						if (CallBack == "Get_Proximos_Jogos_CallBack") {
							The_Get_Proximos_Jogos = new Get_Proximos_Jogos[N ["result"].Count];
						}
						if (CallBack == "Get_Elimination_Table_CallBack") {
							The_Get_Elimination_Table = new Get_Elimination_Table[N ["result"].Count];
						}



						if (CallBack == "Get_Final_Classification_CallBack") {
							The_Get_Final_Classification = new Get_Final_Classification[N ["result"].Count];
						}
						if (CallBack == "Get_Teams_CallBack") {
							The_Get_Teams = new Get_Teams[N ["result"].Count];
						}
						if (CallBack == "Get_Pub_by_competition_CallBack") {
							The_Get_Pub_by_competition = new Get_Pub_by_competition[N ["result"].Count];
						}

						if (CallBack == "Get_Teams_For_Horarios_Default_Callback") {
							The_Get_Teams_For_Horarios_Default_Fields = new Get_Teams_For_Horarios_Default_Fields[N ["result"].Count];
						}

						if (CallBack == "Get_Count_Horario_ids_Callback") {
							Get_Count_Horario_ids = new The_Get_Count_Horario_ids[N ["result"].Count];
						}

						if (CallBack == "Get_All_Equipas_Elementos_Callback") {
							Get_All_Equipas_Elementos = new The_Get_All_Equipas_Elementos[N ["result"].Count];
						}

						if (CallBack == "Select_Relatorio_Jogo_CallBack") {
							Select_Relatorio_Jogo = new The_Select_Relatorio_Jogo[N ["result"].Count];
						}

						if (CallBack == "Select_Melhor_Marcador_CallBack") {
							Select_Melhor_Marcador = new The_Select_Melhor_Marcador[N ["result"].Count];
						}

						if (CallBack == "Get_Password_CallBack") {
							Get_Password = new The_Get_Password[N ["result"].Count];
						}



						//loop to build the array results
						for (int i = 0; i < N ["result"].Count; i++) {
						
						//returns the json string as an object
							if (CallBack == "Get_Grupos_Table_CallBack") {
								// Each item is turned back into text and mapped by JsonUtility
								// onto same-named public fields. A JSON key with no matching field
								// is ignored, and a missing key leaves that field at its default.
								The_Get_Grupos_Table [i] = JsonUtility.FromJson<Get_Grupos_Table> (N ["result"] [i].ToString ());
							}
							if (CallBack == "Get_Proximos_Jogos_CallBack") {
								The_Get_Proximos_Jogos [i] = JsonUtility.FromJson<Get_Proximos_Jogos> (N ["result"] [i].ToString ());
							}
							if (CallBack == "Get_Elimination_Table_CallBack") {
								The_Get_Elimination_Table [i] = JsonUtility.FromJson<Get_Elimination_Table> (N ["result"] [i].ToString ());
							}
							if (CallBack == "Get_Final_Classification_CallBack") {
								The_Get_Final_Classification [i] = JsonUtility.FromJson<Get_Final_Classification> (N ["result"] [i].ToString ());
							}
							if (CallBack == "Get_Teams_CallBack") {
								The_Get_Teams [i] = JsonUtility.FromJson<Get_Teams> (N ["result"] [i].ToString ());
							}
							if (CallBack == "Get_Pub_by_competition_CallBack") {
								The_Get_Pub_by_competition [i] = JsonUtility.FromJson<Get_Pub_by_competition> (N ["result"] [i].ToString ());
							}
							if (CallBack == "Get_Teams_For_Horarios_Default_Callback") {
								The_Get_Teams_For_Horarios_Default_Fields [i] = JsonUtility.FromJson<Get_Teams_For_Horarios_Default_Fields> (N ["result"] [i].ToString ());
							}

							if (CallBack == "Get_Count_Horario_ids_Callback") {
								Get_Count_Horario_ids [i] = JsonUtility.FromJson<The_Get_Count_Horario_ids> (N ["result"] [i].ToString ());
							}

							if (CallBack == "Get_All_Equipas_Elementos_Callback") {
								Get_All_Equipas_Elementos [i] = JsonUtility.FromJson<The_Get_All_Equipas_Elementos> (N ["result"] [i].ToString ());
							}

							if (CallBack == "Select_Relatorio_Jogo_CallBack") {
								Select_Relatorio_Jogo [i] = JsonUtility.FromJson<The_Select_Relatorio_Jogo> (N ["result"] [i].ToString ());
							}

							if (CallBack == "Select_Melhor_Marcador_CallBack") {
								Select_Melhor_Marcador [i] = JsonUtility.FromJson<The_Select_Melhor_Marcador> (N ["result"] [i].ToString ());
							}

							if (CallBack == "Get_Password_CallBack") {
								Get_Password [i] = JsonUtility.FromJson<The_Get_Password> (N ["result"] [i].ToString ());
							}
						}


					//Aqui faz o redireccionamento para as funcoes de CallBack dependendo do que se insere aqui

				if (TheLoadScenes != null) {
					// Dispatches the plain callback name only after the array has been filled, so
					// the receiver can read it right away.
					TheLoadScenes.CallBacks (CallBack);
				} else {
					TheAppManager.CallBacks (CallBack);
				}

				} else {

					if (TheLoadScenes != null) {
						// Sent when the server replied without error but "result" had no items;
						// the arrays keep their old values.
						TheLoadScenes.CallBacks ("NothingFound_" + CallBack);
					} else {
						TheAppManager.CallBacks ("NothingFound_" + CallBack);
					}
				}



			} else {
				if (TheLoadScenes != null) {
					// Sent when WWW reports an error. The body is not parsed and no array is
					// changed.
					TheLoadScenes.CallBacks ("Error_" + CallBack);
				} else {
					TheAppManager.CallBacks ("Error_" + CallBack);
				}
			}

			// Frees the request's resources once the body has been read and dispatched.
			WebRequest.Dispose ();
	}


	//Formulario para Criar a Tabela de Campeonatos
	public struct Get_Grupos_Table_form_fields
	{
		/// <summary>
		/// For every form struct, the field names are the POST keys and their declaration order
		/// sets which Form_Fields index supplies each one, so renaming or reordering changes the
		/// request.
		/// </summary>
		public string competition_id1;
		public string competition_id2;
		public string competition_id3;
	}


	/// <summary>
	/// For every result struct, field names must match the JSON keys in each "result" item exactly.
	/// All fields are strings, so numbers such as pontos arrive as text.
	/// </summary>
	public struct Get_Grupos_Table
	{
		

		public string Competition_id;
		public string grupo;
		public string Team_Name;
		public string Equipas_id;
		public string logotipo;
		public string excluida;


		public string pontos;
		public string jogos;
		public string vitorias;
		public string empates;
		public string derrotas;
		public string golos_marcados;
		public string golos_sofridos;
		public string diferenca_golos;
	}


	/// <summary>
	/// A form-only type with five fields, so Create_Horario_DEFAULT_Callback requests need at least
	/// five values, in the order id, competition_id, liga, Equipa1_id, Equipa2_id.
	/// </summary>
	public struct Create_Horario_DEFAULT 
	{
		public string id; 
		public string competition_id; 
		public string liga; 
		public string Equipa1_id; 
		public string Equipa2_id;
	}


	//Selecciona as Equipas de Grupo para preencher forms de Horarios 
	public struct Get_Teams_For_Horarios_Default_Fields
	{
		public string Equipas_id;
		public string grupo;
	}	

	/// <summary>
	/// Has a single key, so one value in Form_Fields is enough for this request.
	/// </summary>
	public struct Get_Teams_For_Horarios_Default_Form
	{
		public string competition_id;
	}

	//Proximos Jogos Box - CallBacks e Code
	public struct Get_Proximos_Jogos_form_fields
	{
		public string competition_id1;
		public string competition_id2;
		public string competition_id3;
	}

	/// <summary>
	/// Receives one upcoming match per item; equipa1_golos and equipa2_golos stay as returned text.
	/// </summary>
	public struct Get_Proximos_Jogos
	{
		
		public string Competition_id;
		public string id;
		public string liga;
		public string Campo_Name;
		public string Equipa1_Name;
		public string Equipa2_Name;
		public string Equipa1_id;
		public string Equipa2_id;
		public string equipa1_golos;
		public string equipa2_golos;
		public string data_hora;
		public string Arbitro_Name;
		public string Estado;
	}

	//Eliminatorias
	public struct Get_Elimination_Table_form_fields
	{
		public string competition_id1;
		public string competition_id2;
		public string competition_id3;
	}

	/// <summary>
	/// Same shape as Get_Proximos_Jogos but without id.
	/// </summary>
	public struct Get_Elimination_Table
	{
		
		public string Competition_id;
		public string liga;
		public string Campo_Name;
		public string Equipa1_Name;
		public string Equipa2_Name;
		public string Equipa1_id;
		public string Equipa2_id;
		public string equipa1_golos;
		public string equipa2_golos;
		public string data_hora;
		public string Arbitro_Name;
		public string Estado;
	}

	//Classificacao Final
	public struct Get_Final_Classification_form_fields
	{
		public string competition_id1;
		public string competition_id2;
		public string competition_id3;
	}

	/// <summary>
	/// Holds one team's classification per item, filled from Get_Final_Classification_CallBack
	/// replies.
	/// </summary>
	public struct Get_Final_Classification
	{
		
		public string Competition_id;
		public string Team_Name;
		public string Equipa_id;
		public string excluida;
		public string classification;
	}

	//Equipas
	public struct Get_Teams_form_fields
	{
		public string competition_id1;
		public string competition_id2;
		public string competition_id3;
	}

	public struct Get_Teams
	{
		

		public string id;
		public string nome;
		public string logotipo;
		public string excluida;
		public string Competition_id;
	}

	/// <summary>
	/// A form whose three keys match the other group queries; its struct type is chosen by
	/// Get_All_Equipas_Elementos_Callback.
	/// </summary>
	public struct The_Get_All_Equipas_Elementos_Forms
	{
		public string competition_id1;
		public string competition_id2;
		public string competition_id3;
	}

	public struct The_Get_All_Equipas_Elementos
	{
		public string Competition_id;
		public string Equipas_id;
		public string id;
		public string nome;
		public string numerocamisola;
		public string excluido;
	}
	//Asignar os IDs dos Horarios a Ejecutar
	public struct The_Get_Count_Horario_ids
	{
		/// <summary>
		/// The only field is id, so any other keys in each item are dropped during parsing.
		/// </summary>
		public string id;
	}
	//Mostrar o Relatorio de Um Jogo
	public struct The_Select_Relatorio_Jogo_Forms
	{
		public string competition_id1;
		public string competition_id2;
		public string competition_id3;
	}

	/// <summary>
	/// One row per player entry in a match report, linked by CUP_Horario_id and CUP_Elemento_id.
	/// </summary>
	public struct The_Select_Relatorio_Jogo
	{
		
		public string CUP_Horario_id;
		public string CUP_Elemento_id;
		public string golos;
		public string cartoes;
		public string Equipas_id;
	}

	public struct The_Select_Melhor_Marcador_Forms
	{
		public string competition_id1;
		public string competition_id2;
		public string competition_id3;
	}

	/// <summary>
	/// Field names are capitalised differently from other result structs, so the server's keys for
	/// this query must be Nome and Golos.
	/// </summary>
	public struct The_Select_Melhor_Marcador
	{
		public string Competition_id;
		public string Nome;
		public string Golos;
		public string Equipas_id;
	}


	//Publicidade

	public struct Get_Pub_by_competition_form_fields
	{
		public string competition_id;
	}

	/// <summary>
	/// Filled from replies to a single competition_id key, posted using
	/// Get_Pub_by_competition_form_fields.
	/// </summary>
	public struct Get_Pub_by_competition 
	{

		public string id;
		public string name;
		public string rgb;
		public string texto;
		public string logotipo;
		public string website;
	}


	/// <summary>
	/// A single Pub_id value is posted, and no array is filled from the reply.
	/// </summary>
	public struct Update_Pub_cliques_form_fields
	{
		public string Pub_id;
	}


	//Dados do Form
	public struct Update_Relatorio_Jogo_Resultado_Form 
	{
		public string Horario_id;
		public string equipa1_golos;
		public string equipa2_golos;
		public string equipa1_fairplay;
		public string equipa2_fairplay;
		public string estado;
	}


	/// <summary>
	/// Four positional values are required: Horario_id, Elemento_id, golos, cartoes.
	/// </summary>
	public struct Create_or_Update_Relatorio_Jogo_Elemento_Form 
	{
		
		public string Horario_id;
		public string Elemento_id;
		public string golos;
		public string cartoes;
	}

	//Edita os Historios
	public struct The_Update_Equipas_em_Horarios_Form 
	{
		
		/// <summary>
		/// Changes both teams of one match; the two structs below each change only one side.
		/// </summary>
		public string Horario_id;
		public string Equipa1_id;
		public string Equipa2_id;
	}


	public struct The_Update_Equipa_Casa_em_Horarios_Form 
	{	
		/// <summary>
		/// Only the home-side id is sent.
		/// </summary>
		public string Horario_id;
		public string Equipa1_id;
	}


	public struct The_Update_Equipa_Fora_em_Horarios_Form 
	{
		/// <summary>
		/// Only the away-side id is sent.
		/// </summary>
		public string Horario_id;
		public string Equipa2_id;
	}


	//Apanhar Uma Password: sent with the typed password, answered with "true" when the server accepts it
	public struct The_Get_Password 
	{
		public string pass;
	}




	//Codigo Para Criar Classificacao Final
	public struct Create_Final_Classification_Form 
	{		
		/// <summary>
		/// Posted with three values in this order. The reply fills no array, so only the callback
		/// name reports the outcome.
		/// </summary>
		public string competition_id;
		public string equipa_id;
		public string classification;
	}

}
