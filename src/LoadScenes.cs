/*
 * Builds a competition's fixture schedule and sends it to a server through CommunicationManager.
 * Start asks for the latest fixture id. GetID reads the competition id from TextField, asks for
 * that id again and then for the competition's teams. The team reply arrives in CallBacks, which
 * fills ListaDeTabelas and runs CreateJogos, which chains to CreateEliminatorias,
 * CreateAtribuicaoDePosicoes and SendGamesForServer. Group games come from a round-robin order in
 * OrdemDosJogos that is rotated after each round, and the later stages are added as fixtures with
 * no teams assigned. Each fixture's server id is NumID plus its Num, so NumID should hold the
 * fetched id before the games are sent.
 */
using Firebase.Analytics;
using Firebase.Messaging;
using System;
using System.Collections.Generic;
using System.Security.Policy;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;

public class LoadScenes : MonoBehaviour
{
    //CommunicationManager
    public CommunicationManager TheCommunicationManager;

    //int
    public int NumID; //opt

    /// <summary>
    /// Pairing order for one round: entries 0 and 1 play each other, then 2 and 3, and so on. Each
    /// value is a team's offset inside its group, and for an odd group size the value equal to that
    /// size marks the bye.
    /// </summary>
    public int[] OrdemDosJogos;

    //string[]
    private string[] FormFields;

    //Int
    private int NumDeGrupos;

    //GameObject
    public GameObject TextField;

    //-------------------------------------------------------
    //---------------------- << Estrutura de dados >>

    //srting
    public List<string> NomesDosGrupos = new List<string>();

    //Int
    public List<int> UltimoIdDasEquipasDosGrupos = new List<int>();

    //Int ultimeLine
    private int Cenas;

    /// <summary>
    /// One row per team, in reply order. CreateJogos expects each group's rows to sit together and
    /// every group to have the same number of teams.
    /// </summary>
    public List<TheListaDeTabelas> ListaDeTabelas = new List<TheListaDeTabelas>();
    /// <summary>
    /// Fixtures to send. Each Num equals its position plus one, and the later stages rely on this
    /// to continue the numbering.
    /// </summary>
    public List<TheListaJogos> ListaJogos = new List<TheListaJogos>();

    //Methodos
    public void GetID()
    {
        TheCommunicationManager.The_Get_Teams_For_Horarios_Default_Form.competition_id = TextField.GetComponent<InputField>().text;

        FormFields = new string[] { TheCommunicationManager.The_Get_Teams_For_Horarios_Default_Form.competition_id };

        // The last fixture id is read again first, so the ids of fixtures created since the start
        // are not reused. The reply comes back through CallBacks, which rebuilds the team list and
        // then runs CreateJogos.
        GetLastID();
        TheCommunicationManager.IEnumerator_CALL(FormFields, "Get_Teams_For_Horarios_Default", "Get_Teams_For_Horarios_Default_Callback");
    }

    void Start()
    {
        // Fetches the latest fixture id early; the reply sets NumID in CallBacks.
        GetLastID();
    }

    /// <summary>
    /// Fills the first-round order by the circle method: slot 0 takes the top index, then the
    /// remaining slots alternate between counting up from 0 and down from the top. For length 6
    /// this gives [5,0,1,4,2,3], which is 5 vs 0, 1 vs 4, 2 vs 3.
    /// </summary>
    public void OrdenaPrimeirosJogos()
    {
        int pm = 0; // Primeiro para gesto;
        int ip = 0; // Ultimo para gesto;

        // When called from CreateJogos the length is always even, so ip starts at length minus 1.
        if (OrdemDosJogos.Length % 2 == 0)
        {
            ip = OrdemDosJogos.Length - 1;
        }
        else
        {
            ip = OrdemDosJogos.Length;
        }

        for (int iax = 0; iax < OrdemDosJogos.Length; iax++)
        {
            if (iax == 0)
            {
                OrdemDosJogos[iax] = ip;
                ip -= 1;
            }
            else if (iax == 1)
            {
                OrdemDosJogos[iax] = pm;
                pm++;
            }
            else if (iax % 2 == 0)
            {
                OrdemDosJogos[iax] = pm;
                pm++;
            }
            else
            {
                OrdemDosJogos[iax] = ip;
                ip -= 1;
            }
        }
    }

    /// <summary>
    /// Rotates the order to the next round: slot 0 stays fixed, the last entry moves to slot 1, and
    /// the rest are read back in reverse pairs. From [5,0,1,4,2,3] it gives [5,3,4,2,0,1], which is
    /// 5 vs 3, 4 vs 2, 0 vs 1. The length must be even, or iax + 1 runs past the end.
    /// </summary>
    public void OrdenaProximosJogos()
    {
        int[] AuxOrdemDosJogos = new int[OrdemDosJogos.Length];

        for (int iax = 0; iax < OrdemDosJogos.Length; iax += 2)
        {
            if (iax == 0)
            {
                AuxOrdemDosJogos[iax] = OrdemDosJogos[0];
                AuxOrdemDosJogos[iax + 1] = OrdemDosJogos[OrdemDosJogos.Length - 1];
            }
            else
            {
                AuxOrdemDosJogos[iax] = OrdemDosJogos[OrdemDosJogos.Length - 1 - iax];
                AuxOrdemDosJogos[iax + 1] = OrdemDosJogos[OrdemDosJogos.Length - iax];
            }
        }

        OrdemDosJogos = AuxOrdemDosJogos;

        OrdemDosJogosDebug();
    }

    /// <summary>
    /// Logs the current pairs, for example " 5 vs 0 || 1 vs 4 || 2 vs 3 ||".
    /// </summary>
    public void OrdemDosJogosDebug()
    {
        string line = string.Empty;

        for (int iax = 0; iax < OrdemDosJogos.Length; iax++)
        {
            if (iax % 2 == 0)
                line += " " + OrdemDosJogos[iax] + " vs";
            else
                line += " " + OrdemDosJogos[iax] + " ||";
        }

        Debug.Log("TexteLine = " + line);
    }

    public void CreateJogos()
    {
        //Cria os Grupos & o indice da ultima equipa
        NumDeGrupos = 0;
        string Nome = string.Empty;

        // A new group is counted each time GroupName differs from the previous row, so the rows of
        // one group must be adjacent.
        for (int iax = 0; iax < ListaDeTabelas.Count; iax++)
        {
            if (Nome != ListaDeTabelas[iax].GroupName)
            {
                NomesDosGrupos.Add(ListaDeTabelas[iax].GroupName);
                NumDeGrupos++;

                Nome = ListaDeTabelas[iax].GroupName;
            }
        }

        //calcula jogos por dia
        float NumDeeEquipasPorGrupo = ListaDeTabelas.Count / NumDeGrupos;
        // The division above is integer division, but dividing the float by 2 here keeps the half.
        // So 5 teams give 3 pairs, one of which holds the bye, and 4 teams give 2 pairs.
        int PartesPorJornada = Mathf.CeilToInt(NumDeeEquipasPorGrupo / 2);

        #region Ordena Jogos nos dias corresctos

        // An odd group size gets one extra slot for the bye, which keeps the order array even.
        if (NumDeeEquipasPorGrupo % 2 == 0)
        {
            OrdemDosJogos = new int[(int)NumDeeEquipasPorGrupo];
        }
        else
        {
            OrdemDosJogos = new int[(int)NumDeeEquipasPorGrupo + 1];
        }

        OrdenaPrimeirosJogos();

        #endregion

        for (int iax = 0; iax < NumDeGrupos; iax++)
        {
            // Each entry is the exclusive end index of a group, and subtracting the group size
            // later gives its first row. For example, 4 teams per group gives 4, 8, 12, 16.
            UltimoIdDasEquipasDosGrupos.Add((int)NumDeeEquipasPorGrupo * (iax + 1));
        }

        int Contador = 1;
        float FimDosPares = 0;

        // A group of n teams plays n - 1 rounds when n is even and n rounds when n is odd, so each
        // team sits out once.
        if (NumDeeEquipasPorGrupo % 2 == 0)
        {
            FimDosPares = NumDeeEquipasPorGrupo - 1;
        }
        else
        {
            FimDosPares = NumDeeEquipasPorGrupo;
        }

        for (int Jornada = 0; Jornada < FimDosPares; Jornada++)
        {
            for (int Gruposlist = 0; Gruposlist < NumDeGrupos; Gruposlist++)
            {
                int AuxGrupo = 0;

                // For odd sizes, pair 0 always holds slot 0's fixed bye value, so that pair is
                // skipped.
                if (NumDeeEquipasPorGrupo % 2 != 0)
                {
                    AuxGrupo = 1;
                }

                for (int Litadejogos = AuxGrupo; Litadejogos < PartesPorJornada; Litadejogos++)
                {
                    TheListaJogos Aux = new TheListaJogos();
                    Aux.Num = Contador;
                    // The group name comes from the group's first row.
                    Aux.NomeDoGrupo = ListaDeTabelas[UltimoIdDasEquipasDosGrupos[Gruposlist] - (int)NumDeeEquipasPorGrupo].GroupName;

                    // For even sizes, pair 0 holds the fixed team from slot 0. Swapping sides on
                    // even rounds alternates which side it plays on. This branch never runs for
                    // odd sizes, because pair 0 is skipped.
                    if (Jornada % 2 == 0 && Litadejogos == 0)
                    {
                        Aux.IdEquipa1 = ListaDeTabelas[UltimoIdDasEquipasDosGrupos[Gruposlist] - (int)NumDeeEquipasPorGrupo + OrdemDosJogos[Litadejogos * 2 + 1]].EquipaId;
                        Aux.IdEquipa2 = ListaDeTabelas[UltimoIdDasEquipasDosGrupos[Gruposlist] - (int)NumDeeEquipasPorGrupo + OrdemDosJogos[Litadejogos * 2]].EquipaId;
                    }
                    else
                    {
                        Aux.IdEquipa1 = ListaDeTabelas[UltimoIdDasEquipasDosGrupos[Gruposlist] - (int)NumDeeEquipasPorGrupo + OrdemDosJogos[Litadejogos * 2]].EquipaId;
                        Aux.IdEquipa2 = ListaDeTabelas[UltimoIdDasEquipasDosGrupos[Gruposlist] - (int)NumDeeEquipasPorGrupo + OrdemDosJogos[Litadejogos * 2 + 1]].EquipaId;
                    }

                    // Numbers run on from 1 across all groups and rounds.
                    Contador++;

                    ListaJogos.Add(Aux);
                }
            }

            // All groups share one order, so it rotates only after every group has its games for
            // this round. For example, 4 groups of 4 give 3 rounds of 2 games each, which is 24
            // games.
            OrdenaProximosJogos();
        }

        CreateEliminatorias();
    }

    /// <summary>
    /// Appends knockout fixtures with team id 45 on both sides, numbered on from the group games.
    /// It adds 4 quarter-finals, then 8 classification games only when there are exactly 4 groups,
    /// then 2 games for 8th to 5th and 2 semi-finals.
    /// </summary>
    public void CreateEliminatorias()
    {
        // Starting from Count keeps Num continuous, since the games already in the list are
        // numbered 1 to Count.
        int Number = ListaJogos.Count;

        TheListaJogos Aux = new TheListaJogos();

        #region Quartos_Final

        for (int iax = 0; iax < 4; iax++)
        {
            Number++;

            Aux = new TheListaJogos();
            Aux.Num = Number;
            Aux.NomeDoGrupo = "Quartos_Final_" + (iax + 1);
            Aux.IdEquipa1 = 45;
            Aux.IdEquipa2 = 45;

            ListaJogos.Add(Aux);
        }

        #endregion

        #region 16a9

        if (NumDeGrupos == 4)
        {
            for (int iax = 0; iax < 4; iax++)
            {
                Number++;

                Aux = new TheListaJogos();
                Aux.Num = Number;
                Aux.NomeDoGrupo = "16º a 9º - Jogo " + (iax + 1);
                Aux.IdEquipa1 = 45;
                Aux.IdEquipa2 = 45;

                ListaJogos.Add(Aux);
            }

            #region 16a13

            for (int iax = 0; iax < 2; iax++)
            {
                Number++;

                Aux = new TheListaJogos();
                Aux.Num = Number;
                Aux.NomeDoGrupo = "16º a 13º - Jogo " + (iax + 1);
                Aux.IdEquipa1 = 45;
                Aux.IdEquipa2 = 45;

                ListaJogos.Add(Aux);
            }

            #endregion

            #region 12a9

            for (int iax = 0; iax < 2; iax++)
            {
                Number++;

                Aux = new TheListaJogos();
                Aux.Num = Number;
                Aux.NomeDoGrupo = "12º a 9º - Jogo " + (iax + 1);
                Aux.IdEquipa1 = 45;
                Aux.IdEquipa2 = 45;

                ListaJogos.Add(Aux);
            }

            #endregion
        }

        #endregion

        #region 8a5

        for (int iax = 0; iax < 2; iax++)
        {
            Number++;

            Aux = new TheListaJogos();
            Aux.Num = Number;
            Aux.NomeDoGrupo = "8º a 5º - Jogo " + (iax + 1);
            Aux.IdEquipa1 = 45;
            Aux.IdEquipa2 = 45;

            ListaJogos.Add(Aux);
        }

        #endregion

        #region Semi_Final

        for (int iax = 0; iax < 2; iax++)
        {
            Number++;

            Aux = new TheListaJogos();
            Aux.Num = Number;
            Aux.NomeDoGrupo = "Semi_Final_" + (iax + 1);
            Aux.IdEquipa1 = 45;
            Aux.IdEquipa2 = 45;

            ListaJogos.Add(Aux);
        }

        #endregion

        Number++;

        CreateAtribuicaoDePosicoes();
    }

    /// <summary>
    /// Adds placement games below 8th place, two positions per game, counting down from the team
    /// total, then five fixed final games. With 16 teams newCan is 4: 16º vs 15º, 14º vs 13º, 12º
    /// vs 11º, 10º vs 9º. With 9 or fewer teams, newCan is at most 0 and the first loop adds
    /// nothing.
    /// </summary>
    public void CreateAtribuicaoDePosicoes()
    {
        int Number = ListaJogos.Count;

        int newCan = (ListaDeTabelas.Count - 8) / 2;

        int T = ListaDeTabelas.Count;

        TheListaJogos Aux = new TheListaJogos();

        for (int iax = 0; iax < newCan; iax++)
        {
            Number++;

            Aux = new TheListaJogos();
            Aux.Num = Number;
            Aux.NomeDoGrupo = T + "º vs " + (T - 1) + "º";
            Aux.IdEquipa1 = 45;
            Aux.IdEquipa2 = 45;

            ListaJogos.Add(Aux);

            T -= 2;
        }

        for (int iax = 0; iax < 5; iax++)
        {
            Number++;

            Aux = new TheListaJogos();
            Aux.Num = Number;

            if (iax == 0)
                Aux.NomeDoGrupo = "8º vs 7º";
            else if (iax == 1)
                Aux.NomeDoGrupo = "6º vs 5º";
            else if (iax == 2)
                Aux.NomeDoGrupo = "4º vs 3º";
            else if (iax == 3)
                Aux.NomeDoGrupo = "Final";
            else if (iax == 4)
                Aux.NomeDoGrupo = "Jogo de seleções";

            Aux.IdEquipa1 = 45;
            Aux.IdEquipa2 = 45;

            ListaJogos.Add(Aux);
        }

        SendGamesForServer();
    }

    /// <summary>
    /// Sends one Create_Horario_DEFAULT request per fixture, reusing the shared form object, and
    /// each request gets a new FormFields array with that fixture's values. The id is NumID plus
    /// Num, so NumID 120 and Num 1 give "121".
    /// </summary>
    public void SendGamesForServer()
    {
        for (int iax = 0; iax < ListaJogos.Count; iax++)
        {
            TheCommunicationManager.Create_Horario_DEFAULT_fields.id = (NumID + ListaJogos[iax].Num).ToString();
            // The competition id is read from TextField again, so editing the field after GetID
            // changes what is sent.
            TheCommunicationManager.Create_Horario_DEFAULT_fields.competition_id = TextField.GetComponent<InputField>().text;
            TheCommunicationManager.Create_Horario_DEFAULT_fields.liga = ListaJogos[iax].NomeDoGrupo;
            TheCommunicationManager.Create_Horario_DEFAULT_fields.Equipa1_id = ListaJogos[iax].IdEquipa1.ToString();
            TheCommunicationManager.Create_Horario_DEFAULT_fields.Equipa2_id = ListaJogos[iax].IdEquipa2.ToString();

            FormFields = new string[] { TheCommunicationManager.Create_Horario_DEFAULT_fields.id,
                                        TheCommunicationManager.Create_Horario_DEFAULT_fields.competition_id,
                                        TheCommunicationManager.Create_Horario_DEFAULT_fields.liga,
                                        TheCommunicationManager.Create_Horario_DEFAULT_fields.Equipa1_id,
                                        TheCommunicationManager.Create_Horario_DEFAULT_fields.Equipa2_id};

            TheCommunicationManager.IEnumerator_CALL(FormFields, "Create_Horario_DEFAULT", "Create_Horario_DEFAULT_Callback");
        }

        Debug.Log("Numero de jogos = " + ListaJogos.Count);
    }

    public void GetLastID()
    {
        // Sends no form fields; the reply sets NumID through CallBacks.
        TheCommunicationManager.IEnumerator_CALL(null, "Get_Count_Horario_ids", "Get_Count_Horario_ids_Callback");
    }

    /// <summary>
    /// Dispatches server replies by callback name; any name not listed is ignored.
    /// </summary>
    public void CallBacks(string CallBack)
    {
        if (CallBack == "Get_Teams_For_Horarios_Default_Callback")
        {
            // Team, group, group offset and fixture lists are replaced on every fetch. Id and Num
            // are the row's position in the reply.
            ListaDeTabelas = new List<TheListaDeTabelas>();
            NomesDosGrupos = new List<string>();
            UltimoIdDasEquipasDosGrupos = new List<int>();
            ListaJogos = new List<TheListaJogos>();

            for (int iax = 0; iax < TheCommunicationManager.The_Get_Teams_For_Horarios_Default_Fields.Length; iax++)
            {
                TheListaDeTabelas Aux = new TheListaDeTabelas();
                Aux.Id = iax;
                // int.Parse throws FormatException if the field text is not a whole number, which
                // stops the rebuild before CreateJogos runs.
                Aux.Competition_id = int.Parse(TextField.GetComponent<InputField>().text);
                Aux.GroupName = TheCommunicationManager.The_Get_Teams_For_Horarios_Default_Fields[iax].grupo;
                Aux.EquipaId = int.Parse(TheCommunicationManager.The_Get_Teams_For_Horarios_Default_Fields[iax].Equipas_id);
                Aux.Num = iax;

                ListaDeTabelas.Add(Aux);
            }

            CreateJogos();
        }
        else if (CallBack == "Get_Count_Horario_ids_Callback")
        {
            // Keeps the id from the last row. With an empty reply, NumID keeps its previous value.
            for (int iax = 0; iax < TheCommunicationManager.Get_Count_Horario_ids.Length; iax++)
            {
                NumID = int.Parse(TheCommunicationManager.Get_Count_Horario_ids[iax].id);

                Debug.Log("NumID = " + NumID);
            }
        }
        else if (CallBack == "NothingFound_Create_Horario_DEFAULT_Callback")
        {
            // Counts replies of this kind and logs the running total; nothing here resets Cenas.
            Cenas++;

            Debug.Log("Registo nº " + Cenas);
        }
        else if (CallBack == "Error_Create_Horario_DEFAULT_Callback")
        {
            Debug.Log("Create_Horario_DEFAULT_Callback error");
        }
    }

    /// <summary>
    /// One team row built from the team reply.
    /// </summary>
    [Serializable]
    public struct TheListaDeTabelas
    {
        public int Num;
        public int Competition_id;
        public string GroupName;
        public int Id;
        public int EquipaId;
    }

    /// <summary>
    /// One fixture. For every game after the group stage, both team ids are 45.
    /// </summary>
    [Serializable]
    public struct TheListaJogos
    {
        public int Num;
        public int IdEquipa1;
        public int IdEquipa2;
        public string NomeDoGrupo;
    }
}
