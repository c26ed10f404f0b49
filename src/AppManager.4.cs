/*
 * Advances a knockout bracket after a result has been entered. AlteraJogos first resets
 * Fitacola.FitaColaContador and adds to it for each slot it is about to fill. It then writes final
 * placings from the final and the placing matches, and copies the two teams of a finished game
 * into the home or away side of later fixtures. _EliminatoriaIds holds the indices into
 * _Calendario of each bracket game, and each game's Estado string is compared with "Ja Aconteceu"
 * and "Por Acontecer". The placing section always runs, then rounds are tested from the
 * semi-finals back to the groups, and the first round whose game is played with its VemDeTerminar
 * flag set does its writes and returns.
 */
using UnityEngine;

public partial class AppManager : MonoBehaviour
{

    ////////////////////////
    ////// RESULTADOS //////
    ////////////////////////

    public void AlteraJogos(Calendario[] _Calendario, TheEliminatoriaIds _EliminatoriaIds,ListaDeEquipas[] _ListaDeEquipas, ListaDeTabelas[] _ListaDeTabelas, TheContadorParaGeradorDeJogos _ContadorParaGeradorDeJogos, int _Id)
    {
        // The counter is zeroed on each call, so afterwards it covers only this call. The blocks
        // below add 2 for each finished game whose two teams they classify or pass on, and the
        // group blocks add one per slot they fill.
        Fitacola.FitaColaContador = 0;
        // Adds 2 for the final's two placings, counted once the final and both semi-finals are all
        // "Ja Aconteceu".
        if (_Calendario[_EliminatoriaIds.Final].Estado == "Ja Aconteceu" && _Calendario[_EliminatoriaIds.MeiaFinal1].Estado == "Ja Aconteceu" && _Calendario[_EliminatoriaIds.MeiaFinal2].Estado == "Ja Aconteceu"  ){
            Fitacola.FitaColaContador = Fitacola.FitaColaContador + 2;
        }
        // A placing match is counted when it and both semi-finals are played, the final is still
        // "Por Acontecer" and the match's own VemDeTerminar flag is set; the 2 matches the two
        // placings it will create below.
        if(_Calendario[_EliminatoriaIds.Jogo4vs3].Estado == "Ja Aconteceu" && _Calendario[_EliminatoriaIds.MeiaFinal1].Estado == "Ja Aconteceu" && _Calendario[_EliminatoriaIds.MeiaFinal2].Estado == "Ja Aconteceu" && _Calendario[_EliminatoriaIds.Final].Estado == "Por Acontecer" && Fitacola.VemDeTerminarJogo4vs3){
            Fitacola.FitaColaContador = Fitacola.FitaColaContador + 2;
        }
        // The same test for Jogo6vs5, which gives places 5 and 6 below.
        if(_Calendario[_EliminatoriaIds.Jogo6vs5].Estado == "Ja Aconteceu" && _Calendario[_EliminatoriaIds.MeiaFinal1].Estado == "Ja Aconteceu" && _Calendario[_EliminatoriaIds.MeiaFinal2].Estado == "Ja Aconteceu" && _Calendario[_EliminatoriaIds.Final].Estado == "Por Acontecer" && Fitacola.VemDeTerminarJogo6vs5){
            Fitacola.FitaColaContador = Fitacola.FitaColaContador + 2;
        }
        // The same test for Jogo8vs7, which gives places 7 and 8 below.
        if(_Calendario[_EliminatoriaIds.Jogo8vs7].Estado == "Ja Aconteceu" && _Calendario[_EliminatoriaIds.MeiaFinal1].Estado == "Ja Aconteceu" && _Calendario[_EliminatoriaIds.MeiaFinal2].Estado == "Ja Aconteceu" && _Calendario[_EliminatoriaIds.Final].Estado == "Por Acontecer" && Fitacola.VemDeTerminarJogo8vs7){
            Fitacola.FitaColaContador = Fitacola.FitaColaContador + 2;
        }
        // From Jogo10vs9 up, an index of 0 is treated as no such match. The != 0 test comes first,
        // so && stops before _Calendario[0] or the flag is read for a missing match.
        if(_EliminatoriaIds.Jogo10vs9 != 0 && _Calendario[_EliminatoriaIds.MeiaFinal1].Estado == "Ja Aconteceu" && _Calendario[_EliminatoriaIds.MeiaFinal2].Estado == "Ja Aconteceu" && _Calendario[_EliminatoriaIds.Final].Estado == "Por Acontecer" && Fitacola.VemDeTerminarJogo10vs9 && _Calendario[_EliminatoriaIds.Jogo10vs9].Estado == "Ja Aconteceu"){
            Fitacola.FitaColaContador = Fitacola.FitaColaContador + 2;
        }
        // The same rule for Jogo12vs11, which gives places 11 and 12.
        if(_EliminatoriaIds.Jogo12vs11 != 0 && _Calendario[_EliminatoriaIds.MeiaFinal1].Estado == "Ja Aconteceu" && _Calendario[_EliminatoriaIds.MeiaFinal2].Estado == "Ja Aconteceu" && _Calendario[_EliminatoriaIds.Final].Estado == "Por Acontecer" && Fitacola.VemDeTerminarJogo12vs11 && _Calendario[_EliminatoriaIds.Jogo12vs11].Estado == "Ja Aconteceu"){
            Fitacola.FitaColaContador = Fitacola.FitaColaContador + 2;
        }
        if(_EliminatoriaIds.Jogo14vs13 != 0 && _Calendario[_EliminatoriaIds.MeiaFinal1].Estado == "Ja Aconteceu" && _Calendario[_EliminatoriaIds.MeiaFinal2].Estado == "Ja Aconteceu" && _Calendario[_EliminatoriaIds.Final].Estado == "Por Acontecer" && Fitacola.VemDeTerminarJogo14vs13 && _Calendario[_EliminatoriaIds.Jogo14vs13].Estado == "Ja Aconteceu"){
            Fitacola.FitaColaContador = Fitacola.FitaColaContador + 2;
        }
        if(_EliminatoriaIds.Jogo16vs15 != 0 && _Calendario[_EliminatoriaIds.MeiaFinal1].Estado == "Ja Aconteceu" && _Calendario[_EliminatoriaIds.MeiaFinal2].Estado == "Ja Aconteceu" && _Calendario[_EliminatoriaIds.Final].Estado == "Por Acontecer" && Fitacola.VemDeTerminarJogo16vs15 && _Calendario[_EliminatoriaIds.Jogo16vs15].Estado == "Ja Aconteceu"){
            Fitacola.FitaColaContador = Fitacola.FitaColaContador + 2;
        }
        // Jogo18vs17 is filled only by the two-group seeding below, from 18 teams up.
        if(_EliminatoriaIds.Jogo18vs17 != 0 && _Calendario[_EliminatoriaIds.MeiaFinal1].Estado == "Ja Aconteceu" && _Calendario[_EliminatoriaIds.MeiaFinal2].Estado == "Ja Aconteceu" && _Calendario[_EliminatoriaIds.Final].Estado == "Por Acontecer" && Fitacola.VemDeTerminarJogo18vs17 && _Calendario[_EliminatoriaIds.Jogo18vs17].Estado == "Ja Aconteceu"){
            Fitacola.FitaColaContador = Fitacola.FitaColaContador + 2;
        }
        // Jogo20vs19 is filled only by the two-group seeding below, and only with at least 20
        // teams.
        if(_EliminatoriaIds.Jogo20vs19 != 0 && _Calendario[_EliminatoriaIds.MeiaFinal1].Estado == "Ja Aconteceu" && _Calendario[_EliminatoriaIds.MeiaFinal2].Estado == "Ja Aconteceu" && _Calendario[_EliminatoriaIds.Final].Estado == "Por Acontecer" && Fitacola.VemDeTerminarJogo20vs19 && _Calendario[_EliminatoriaIds.Jogo20vs19].Estado == "Ja Aconteceu"){
            Fitacola.FitaColaContador = Fitacola.FitaColaContador + 2;
        }

        //final

        if(_Calendario[_EliminatoriaIds.Final].Estado == "Ja Aconteceu")
        {
            // Once the final is "Ja Aconteceu", the team EncontraIDDoVencedor returns for it is
            // given place 1 and the team EncontraIDDoDerrotado returns is given place 2, under
            // tournament _Id. No flag is tested here, so every call made after the final is played
            // makes these two calls again.
            Create_Final_Classification(_Id, EncontraIDDoVencedor(_Calendario[_EliminatoriaIds.Final]), 1);
            Create_Final_Classification(_Id, EncontraIDDoDerrotado(_Calendario[_EliminatoriaIds.Final]), 2);
        }

        // While the final is still "Por Acontecer", a set VemDeTerminarJogo4vs3 flag gives places
        // 3 and 4 to the teams of Jogo4vs3. Unlike the blocks from 10vs9 up, this test does not
        // read the match's own Estado.
        if(_Calendario[_EliminatoriaIds.Final].Estado == "Por Acontecer" && Fitacola.VemDeTerminarJogo4vs3)
        {
            Create_Final_Classification(_Id, EncontraIDDoVencedor(_Calendario[_EliminatoriaIds.Jogo4vs3]), 3);
            Create_Final_Classification(_Id, EncontraIDDoDerrotado(_Calendario[_EliminatoriaIds.Jogo4vs3]), 4);
        }

        // Places 5 and 6 come from Jogo6vs5 in the same way.
        if(_Calendario[_EliminatoriaIds.Final].Estado == "Por Acontecer" && Fitacola.VemDeTerminarJogo6vs5)
        {
            Create_Final_Classification(_Id, EncontraIDDoVencedor(_Calendario[_EliminatoriaIds.Jogo6vs5]), 5);
            Create_Final_Classification(_Id, EncontraIDDoDerrotado(_Calendario[_EliminatoriaIds.Jogo6vs5]), 6);
        }

        // Places 7 and 8 come from Jogo8vs7 in the same way.
        if(_Calendario[_EliminatoriaIds.Final].Estado == "Por Acontecer" && Fitacola.VemDeTerminarJogo8vs7)
        {
            Create_Final_Classification(_Id, EncontraIDDoVencedor(_Calendario[_EliminatoriaIds.Jogo8vs7]), 7);
            Create_Final_Classification(_Id, EncontraIDDoDerrotado(_Calendario[_EliminatoriaIds.Jogo8vs7]), 8);
        }

        // From place 9 on, the match must also exist (index not 0) and be "Ja Aconteceu" before
        // places 9 and 10 are written.
        if(_EliminatoriaIds.Jogo10vs9 != 0 && _Calendario[_EliminatoriaIds.Final].Estado == "Por Acontecer" && Fitacola.VemDeTerminarJogo10vs9 && _Calendario[_EliminatoriaIds.Jogo10vs9].Estado == "Ja Aconteceu")
        {
            Create_Final_Classification(_Id, EncontraIDDoVencedor(_Calendario[_EliminatoriaIds.Jogo10vs9]), 9);
            Create_Final_Classification(_Id, EncontraIDDoDerrotado(_Calendario[_EliminatoriaIds.Jogo10vs9]), 10);
        }

        // Places 11 and 12, under the same three conditions.
        if(_EliminatoriaIds.Jogo12vs11 != 0 && _Calendario[_EliminatoriaIds.Final].Estado == "Por Acontecer" && Fitacola.VemDeTerminarJogo12vs11 && _Calendario[_EliminatoriaIds.Jogo12vs11].Estado == "Ja Aconteceu")
        {
            Create_Final_Classification(_Id, EncontraIDDoVencedor(_Calendario[_EliminatoriaIds.Jogo12vs11]), 11);
            Create_Final_Classification(_Id, EncontraIDDoDerrotado(_Calendario[_EliminatoriaIds.Jogo12vs11]), 12);
        }

        if(_EliminatoriaIds.Jogo14vs13 != 0 && _Calendario[_EliminatoriaIds.Final].Estado == "Por Acontecer" && Fitacola.VemDeTerminarJogo14vs13 && _Calendario[_EliminatoriaIds.Jogo14vs13].Estado == "Ja Aconteceu")
        {
            Create_Final_Classification(_Id, EncontraIDDoVencedor(_Calendario[_EliminatoriaIds.Jogo14vs13]), 13);
            Create_Final_Classification(_Id, EncontraIDDoDerrotado(_Calendario[_EliminatoriaIds.Jogo14vs13]), 14);
        }

        if(_EliminatoriaIds.Jogo16vs15 != 0 && _Calendario[_EliminatoriaIds.Final].Estado == "Por Acontecer" && Fitacola.VemDeTerminarJogo16vs15 && _Calendario[_EliminatoriaIds.Jogo16vs15].Estado == "Ja Aconteceu")
        {
            Create_Final_Classification(_Id, EncontraIDDoVencedor(_Calendario[_EliminatoriaIds.Jogo16vs15]), 15);
            Create_Final_Classification(_Id, EncontraIDDoDerrotado(_Calendario[_EliminatoriaIds.Jogo16vs15]), 16);
        }

        if(_EliminatoriaIds.Jogo18vs17 != 0 && _Calendario[_EliminatoriaIds.Final].Estado == "Por Acontecer" && Fitacola.VemDeTerminarJogo18vs17 && _Calendario[_EliminatoriaIds.Jogo18vs17].Estado == "Ja Aconteceu")
        {
            Create_Final_Classification(_Id, EncontraIDDoVencedor(_Calendario[_EliminatoriaIds.Jogo18vs17]), 17);
            Create_Final_Classification(_Id, EncontraIDDoDerrotado(_Calendario[_EliminatoriaIds.Jogo18vs17]), 18);
        }

        // Places 19 and 20 are the last pair this method writes.
        if(_EliminatoriaIds.Jogo20vs19 != 0 && _Calendario[_EliminatoriaIds.Final].Estado == "Por Acontecer" && Fitacola.VemDeTerminarJogo20vs19 && _Calendario[_EliminatoriaIds.Jogo20vs19].Estado == "Ja Aconteceu")
        {
            Create_Final_Classification(_Id, EncontraIDDoVencedor(_Calendario[_EliminatoriaIds.Jogo20vs19]), 19);
            Create_Final_Classification(_Id, EncontraIDDoDerrotado(_Calendario[_EliminatoriaIds.Jogo20vs19]), 20);
        }

        //semis

        if(_Calendario[_EliminatoriaIds.MeiaFinal1].Estado == "Ja Aconteceu" || _Calendario[_EliminatoriaIds.MeiaFinal2].Estado == "Ja Aconteceu"){
            // The semi-final round acts only when one of its two games is played and one of its
            // two flags is set. Otherwise control falls through to the earlier rounds below. Once
            // it acts it returns, so the lower rounds are not examined in the same call.
            if(Fitacola.VemDeTerminarJogo1Meia || Fitacola.VemDeTerminarJogo2Meia)
            {
                // Each played semi whose flag is set adds 2, one for each of the two teams it
                // passes on below.
                if(_Calendario[_EliminatoriaIds.MeiaFinal1].Estado == "Ja Aconteceu" && Fitacola.VemDeTerminarJogo1Meia)
                {
                    Fitacola.FitaColaContador = Fitacola.FitaColaContador + 2;
                }

                if(_Calendario[_EliminatoriaIds.MeiaFinal2].Estado == "Ja Aconteceu" && Fitacola.VemDeTerminarJogo2Meia)
                {
                    Fitacola.FitaColaContador = Fitacola.FitaColaContador + 2;
                }

                // MeiaFinal1 fills the home sides. The team EncontraIDDoVencedor returns goes into
                // the Final, and the team EncontraIDDoDerrotado returns goes into Jogo4vs3.
                if(_Calendario[_EliminatoriaIds.MeiaFinal1].Estado == "Ja Aconteceu" && Fitacola.VemDeTerminarJogo1Meia)
                {
                    Update_Equipa_Casa_em_Horarios(_Calendario[_EliminatoriaIds.Final].JogoId,EncontraIDDoVencedor(_Calendario[_EliminatoriaIds.MeiaFinal1]));
                    Update_Equipa_Casa_em_Horarios(_Calendario[_EliminatoriaIds.Jogo4vs3].JogoId,EncontraIDDoDerrotado(_Calendario[_EliminatoriaIds.MeiaFinal1]));
                }

                // MeiaFinal2 fills the away sides of the same two fixtures. The Final is therefore
                // the pairing of the two EncontraIDDoVencedor teams, and Jogo4vs3 the pairing of
                // the two EncontraIDDoDerrotado teams.
                if(_Calendario[_EliminatoriaIds.MeiaFinal2].Estado == "Ja Aconteceu" && Fitacola.VemDeTerminarJogo2Meia)
                {
                    Update_Equipa_Fora_em_Horarios(_Calendario[_EliminatoriaIds.Final].JogoId,EncontraIDDoVencedor(_Calendario[_EliminatoriaIds.MeiaFinal2]));
                    Update_Equipa_Fora_em_Horarios(_Calendario[_EliminatoriaIds.Jogo4vs3].JogoId,EncontraIDDoDerrotado(_Calendario[_EliminatoriaIds.MeiaFinal2]));                   
                }
                // The return comes even if neither inner test passed, for example when a semi's
                // flag is set but that semi is not played. In that case the call ends with no
                // writes in this round.
                return;
            }
        }

        //oitavos a Quintos

        if(_Calendario[_EliminatoriaIds.Jogo8a5Jogo1].Estado == "Ja Aconteceu" || _Calendario[_EliminatoriaIds.Jogo8a5Jogo2].Estado == "Ja Aconteceu"){
            // The games for places 5 to 8 take the EncontraIDDoDerrotado teams of the
            // quarter-finals and work like the semis. Jogo8a5Jogo1 fills home sides, and
            // Jogo8a5Jogo2 fills away sides.
            if(Fitacola.VemDeTerminar8a5Jogo1 || Fitacola.VemDeTerminar8a5Jogo2)
            {
                if(_Calendario[_EliminatoriaIds.Jogo8a5Jogo1].Estado == "Ja Aconteceu" && Fitacola.VemDeTerminar8a5Jogo1)
                {
                    Fitacola.FitaColaContador = Fitacola.FitaColaContador + 2;
                }

                if(_Calendario[_EliminatoriaIds.Jogo8a5Jogo2].Estado == "Ja Aconteceu" && Fitacola.VemDeTerminar8a5Jogo2)
                {
                    Fitacola.FitaColaContador = Fitacola.FitaColaContador + 2;
                }

                // Jogo8a5Jogo1's two teams go home in Jogo6vs5 and Jogo8vs7 respectively.
                if(_Calendario[_EliminatoriaIds.Jogo8a5Jogo1].Estado == "Ja Aconteceu" && Fitacola.VemDeTerminar8a5Jogo1)
                {
                    Update_Equipa_Casa_em_Horarios(_Calendario[_EliminatoriaIds.Jogo6vs5].JogoId, EncontraIDDoVencedor(_Calendario[_EliminatoriaIds.Jogo8a5Jogo1]));
                    Update_Equipa_Casa_em_Horarios(_Calendario[_EliminatoriaIds.Jogo8vs7].JogoId,EncontraIDDoDerrotado(_Calendario[_EliminatoriaIds.Jogo8a5Jogo1]));
                }

                // Jogo8a5Jogo2's two teams take the away sides of Jogo6vs5 and Jogo8vs7.
                if(_Calendario[_EliminatoriaIds.Jogo8a5Jogo2].Estado == "Ja Aconteceu" && Fitacola.VemDeTerminar8a5Jogo2)
                {
                    Update_Equipa_Fora_em_Horarios(_Calendario[_EliminatoriaIds.Jogo6vs5].JogoId, EncontraIDDoVencedor(_Calendario[_EliminatoriaIds.Jogo8a5Jogo2]));
                    Update_Equipa_Fora_em_Horarios(_Calendario[_EliminatoriaIds.Jogo8vs7].JogoId,EncontraIDDoDerrotado(_Calendario[_EliminatoriaIds.Jogo8a5Jogo2]));                   
                }
                // Ends the call so that no lower round is processed.
                return;
            }
        }

        //Dozeavos a Noveavos

        if(_Calendario[_EliminatoriaIds.Jogo12a9Jogo1].Estado == "Ja Aconteceu"|| _Calendario[_EliminatoriaIds.Jogo12a9Jogo2].Estado == "Ja Aconteceu"){
            // The games for places 9 to 12 are filled from the EncontraIDDoVencedor side of the
            // Jogo16a9 games further down. Their results in turn fill Jogo10vs9 and Jogo12vs11.
            if(Fitacola.VemDeTerminar12a9Jogo1 || Fitacola.VemDeTerminar12a9Jogo2)
            {
                if(_Calendario[_EliminatoriaIds.Jogo12a9Jogo1].Estado == "Ja Aconteceu" && Fitacola.VemDeTerminar12a9Jogo1)
                {
                    Fitacola.FitaColaContador = Fitacola.FitaColaContador + 2;
                }

                if(_Calendario[_EliminatoriaIds.Jogo12a9Jogo2].Estado == "Ja Aconteceu" && Fitacola.VemDeTerminar12a9Jogo2)
                {
                    Fitacola.FitaColaContador = Fitacola.FitaColaContador + 2;
                }

                // Jogo12a9Jogo1 fills the home sides of Jogo10vs9 and Jogo12vs11.
                if(_Calendario[_EliminatoriaIds.Jogo12a9Jogo1].Estado == "Ja Aconteceu" && Fitacola.VemDeTerminar12a9Jogo1)
                {
                    Update_Equipa_Casa_em_Horarios(_Calendario[_EliminatoriaIds.Jogo10vs9].JogoId, EncontraIDDoVencedor(_Calendario[_EliminatoriaIds.Jogo12a9Jogo1]));
                    Update_Equipa_Casa_em_Horarios(_Calendario[_EliminatoriaIds.Jogo12vs11].JogoId,EncontraIDDoDerrotado(_Calendario[_EliminatoriaIds.Jogo12a9Jogo1]));
                }

                // Jogo12a9Jogo2 fills the away sides of the same two matches.
                if(_Calendario[_EliminatoriaIds.Jogo12a9Jogo2].Estado == "Ja Aconteceu" && Fitacola.VemDeTerminar12a9Jogo2)
                {
                    Update_Equipa_Fora_em_Horarios(_Calendario[_EliminatoriaIds.Jogo10vs9].JogoId, EncontraIDDoVencedor(_Calendario[_EliminatoriaIds.Jogo12a9Jogo2]));
                    Update_Equipa_Fora_em_Horarios(_Calendario[_EliminatoriaIds.Jogo12vs11].JogoId,EncontraIDDoDerrotado(_Calendario[_EliminatoriaIds.Jogo12a9Jogo2]));                   
                }
                return;
            }
        }

        //Dezasseisavos a Trezeavos

        if(_Calendario[_EliminatoriaIds.Jogo16a13Jogo1].Estado == "Ja Aconteceu"|| _Calendario[_EliminatoriaIds.Jogo16a13Jogo2].Estado == "Ja Aconteceu"){
            // The games for places 13 to 16 take the EncontraIDDoDerrotado side of each Jogo16a9
            // game. Their teams go on to Jogo14vs13 and Jogo16vs15.
            if(Fitacola.VemDeTerminar16a13Jogo1 || Fitacola.VemDeTerminar16a13Jogo2)
            {
                if(_Calendario[_EliminatoriaIds.Jogo16a13Jogo1].Estado == "Ja Aconteceu" && Fitacola.VemDeTerminar16a13Jogo1)
                {
                    Fitacola.FitaColaContador = Fitacola.FitaColaContador + 2;
                }

                if(_Calendario[_EliminatoriaIds.Jogo16a13Jogo2].Estado == "Ja Aconteceu" && Fitacola.VemDeTerminar16a13Jogo2)
                {
                    Fitacola.FitaColaContador = Fitacola.FitaColaContador + 2;
                }

                // Jogo16a13Jogo1 fills the home sides of Jogo14vs13 and Jogo16vs15.
                if(_Calendario[_EliminatoriaIds.Jogo16a13Jogo1].Estado == "Ja Aconteceu" && Fitacola.VemDeTerminar16a13Jogo1)
                {
                    Update_Equipa_Casa_em_Horarios(_Calendario[_EliminatoriaIds.Jogo14vs13].JogoId, EncontraIDDoVencedor(_Calendario[_EliminatoriaIds.Jogo16a13Jogo1]));
                    Update_Equipa_Casa_em_Horarios(_Calendario[_EliminatoriaIds.Jogo16vs15].JogoId,EncontraIDDoDerrotado(_Calendario[_EliminatoriaIds.Jogo16a13Jogo1]));
                }

                // Jogo16a13Jogo2 fills the away sides of Jogo14vs13 and Jogo16vs15.
                if(_Calendario[_EliminatoriaIds.Jogo16a13Jogo2].Estado == "Ja Aconteceu" && Fitacola.VemDeTerminar16a13Jogo2)
                {
                    Update_Equipa_Fora_em_Horarios(_Calendario[_EliminatoriaIds.Jogo14vs13].JogoId, EncontraIDDoVencedor(_Calendario[_EliminatoriaIds.Jogo16a13Jogo2]));
                    Update_Equipa_Fora_em_Horarios(_Calendario[_EliminatoriaIds.Jogo16vs15].JogoId,EncontraIDDoDerrotado(_Calendario[_EliminatoriaIds.Jogo16a13Jogo2]));                   
                }
                // Ends the call so that neither the Jogo16a9 round nor the quarters are processed.
                return;
            }
        }

        //dezaseis a nove e depois ao quarto
        if(_Calendario[_EliminatoriaIds.Jogo16a9Jogo1].Estado == "Ja Aconteceu" || _Calendario[_EliminatoriaIds.Jogo16a9Jogo2].Estado == "Ja Aconteceu" || _Calendario[_EliminatoriaIds.Jogo16a9Jogo3].Estado == "Ja Aconteceu" || _Calendario[_EliminatoriaIds.Jogo16a9Jogo4].Estado == "Ja Aconteceu"){
            // The Jogo16a9 round has four games that pair off. Games 1 and 2 fill Jogo12a9Jogo1
            // and Jogo16a13Jogo1, and games 3 and 4 fill Jogo12a9Jogo2 and Jogo16a13Jogo2. In each
            // pair the odd-numbered game supplies the home side.
            if(Fitacola.VemDeTerminar16a9Jogo1 || Fitacola.VemDeTerminar16a9Jogo2 || Fitacola.VemDeTerminar16a9Jogo3 || Fitacola.VemDeTerminar16a9Jogo4)
            {

                // Each played game with its flag set adds 2. With all four flags set and all four
                // games played, this round adds 8, matching its eight writes below.
                if(_Calendario[_EliminatoriaIds.Jogo16a9Jogo1].Estado == "Ja Aconteceu" && Fitacola.VemDeTerminar16a9Jogo1)
                {
                    Fitacola.FitaColaContador = Fitacola.FitaColaContador + 2;
                }

                if(_Calendario[_EliminatoriaIds.Jogo16a9Jogo2].Estado == "Ja Aconteceu" && Fitacola.VemDeTerminar16a9Jogo2)
                {
                    Fitacola.FitaColaContador = Fitacola.FitaColaContador + 2;
                }

                if(_Calendario[_EliminatoriaIds.Jogo16a9Jogo3].Estado == "Ja Aconteceu" && Fitacola.VemDeTerminar16a9Jogo3)
                {
                    Fitacola.FitaColaContador = Fitacola.FitaColaContador + 2;
                }

                if(_Calendario[_EliminatoriaIds.Jogo16a9Jogo4].Estado == "Ja Aconteceu" && Fitacola.VemDeTerminar16a9Jogo4)
                {
                    Fitacola.FitaColaContador = Fitacola.FitaColaContador + 2;
                }

                // Game 1 fills home sides: its EncontraIDDoVencedor team goes to Jogo12a9Jogo1 and
                // its EncontraIDDoDerrotado team goes to Jogo16a13Jogo1.
                if(_Calendario[_EliminatoriaIds.Jogo16a9Jogo1].Estado == "Ja Aconteceu" && Fitacola.VemDeTerminar16a9Jogo1)
                {
                    Update_Equipa_Casa_em_Horarios(_Calendario[_EliminatoriaIds.Jogo12a9Jogo1].JogoId, EncontraIDDoVencedor(_Calendario[_EliminatoriaIds.Jogo16a9Jogo1]));
                    Update_Equipa_Casa_em_Horarios(_Calendario[_EliminatoriaIds.Jogo16a13Jogo1].JogoId,EncontraIDDoDerrotado(_Calendario[_EliminatoriaIds.Jogo16a9Jogo1]));
                }

                // Game 2 fills the away sides of the same two fixtures as game 1.
                if(_Calendario[_EliminatoriaIds.Jogo16a9Jogo2].Estado == "Ja Aconteceu" && Fitacola.VemDeTerminar16a9Jogo2)
                {
                    Update_Equipa_Fora_em_Horarios(_Calendario[_EliminatoriaIds.Jogo12a9Jogo1].JogoId, EncontraIDDoVencedor(_Calendario[_EliminatoriaIds.Jogo16a9Jogo2]));
                    Update_Equipa_Fora_em_Horarios(_Calendario[_EliminatoriaIds.Jogo16a13Jogo1].JogoId,EncontraIDDoDerrotado(_Calendario[_EliminatoriaIds.Jogo16a9Jogo2]));
                }

                // Game 3 fills home sides in Jogo12a9Jogo2 and Jogo16a13Jogo2.
                if(_Calendario[_EliminatoriaIds.Jogo16a9Jogo3].Estado == "Ja Aconteceu" && Fitacola.VemDeTerminar16a9Jogo3)
                {
                    Update_Equipa_Casa_em_Horarios(_Calendario[_EliminatoriaIds.Jogo12a9Jogo2].JogoId, EncontraIDDoVencedor(_Calendario[_EliminatoriaIds.Jogo16a9Jogo3]));
                    Update_Equipa_Casa_em_Horarios(_Calendario[_EliminatoriaIds.Jogo16a13Jogo2].JogoId,EncontraIDDoDerrotado(_Calendario[_EliminatoriaIds.Jogo16a9Jogo3]));
                }

                // Game 4 fills the away sides of the fixtures that game 3 fills.
                if(_Calendario[_EliminatoriaIds.Jogo16a9Jogo4].Estado == "Ja Aconteceu" && Fitacola.VemDeTerminar16a9Jogo4)
                {
                    Update_Equipa_Fora_em_Horarios(_Calendario[_EliminatoriaIds.Jogo12a9Jogo2].JogoId, EncontraIDDoVencedor(_Calendario[_EliminatoriaIds.Jogo16a9Jogo4]));
                    Update_Equipa_Fora_em_Horarios(_Calendario[_EliminatoriaIds.Jogo16a13Jogo2].JogoId,EncontraIDDoDerrotado(_Calendario[_EliminatoriaIds.Jogo16a9Jogo4]));
                }
                // Ends the call before the quarter-final block.
                return;
            }
        }

        //ir do quarto á meia
        if(_Calendario[_EliminatoriaIds.QuartoFinal1].Estado == "Ja Aconteceu" || _Calendario[_EliminatoriaIds.QuartoFinal2].Estado == "Ja Aconteceu" || _Calendario[_EliminatoriaIds.QuartoFinal3].Estado == "Ja Aconteceu" || _Calendario[_EliminatoriaIds.QuartoFinal4].Estado == "Ja Aconteceu"){
            // The quarter-final round is the last knockout round tested. Its results are applied
            // only when none of the rounds above returned.
            if(Fitacola.VemDeTerminarJogo1Quarto || Fitacola.VemDeTerminarJogo2Quarto || Fitacola.VemDeTerminarJogo3Quarto || Fitacola.VemDeTerminarJogo4Quarto)
            {

                // Adds 2 for each played quarter whose flag is set. With only QuartoFinal3 played
                // and flagged, this round adds 2 to whatever the placing section added.
                if(_Calendario[_EliminatoriaIds.QuartoFinal1].Estado == "Ja Aconteceu" && Fitacola.VemDeTerminarJogo1Quarto)
                {
                    Fitacola.FitaColaContador = Fitacola.FitaColaContador + 2;
                }

                if(_Calendario[_EliminatoriaIds.QuartoFinal2].Estado == "Ja Aconteceu" && Fitacola.VemDeTerminarJogo2Quarto)
                {
                    Fitacola.FitaColaContador = Fitacola.FitaColaContador + 2;
                }

                if(_Calendario[_EliminatoriaIds.QuartoFinal3].Estado == "Ja Aconteceu" && Fitacola.VemDeTerminarJogo3Quarto)
                {
                    Fitacola.FitaColaContador = Fitacola.FitaColaContador + 2;
                }

                if(_Calendario[_EliminatoriaIds.QuartoFinal4].Estado == "Ja Aconteceu" && Fitacola.VemDeTerminarJogo4Quarto)
                {
                    Fitacola.FitaColaContador = Fitacola.FitaColaContador + 2;
                }

                // Quarter 1 fills the home sides of MeiaFinal1 and Jogo8a5Jogo1, and quarter 2
                // fills their away sides. The EncontraIDDoVencedor teams of quarters 1 and 2 meet
                // in one semi, and their EncontraIDDoDerrotado teams meet in one 5-to-8 game.
                if(_Calendario[_EliminatoriaIds.QuartoFinal1].Estado == "Ja Aconteceu" && Fitacola.VemDeTerminarJogo1Quarto)
                {
                    Update_Equipa_Casa_em_Horarios(_Calendario[_EliminatoriaIds.MeiaFinal1].JogoId, EncontraIDDoVencedor(_Calendario[_EliminatoriaIds.QuartoFinal1]));
                    Update_Equipa_Casa_em_Horarios(_Calendario[_EliminatoriaIds.Jogo8a5Jogo1].JogoId,EncontraIDDoDerrotado(_Calendario[_EliminatoriaIds.QuartoFinal1]));
                }

                if(_Calendario[_EliminatoriaIds.QuartoFinal2].Estado == "Ja Aconteceu" && Fitacola.VemDeTerminarJogo2Quarto)
                {
                    Update_Equipa_Fora_em_Horarios(_Calendario[_EliminatoriaIds.MeiaFinal1].JogoId, EncontraIDDoVencedor(_Calendario[_EliminatoriaIds.QuartoFinal2]));
                    Update_Equipa_Fora_em_Horarios(_Calendario[_EliminatoriaIds.Jogo8a5Jogo1].JogoId,EncontraIDDoDerrotado(_Calendario[_EliminatoriaIds.QuartoFinal2]));
                }

                // Quarters 3 and 4 feed MeiaFinal2 and Jogo8a5Jogo2 in the same home/away pattern.
                if(_Calendario[_EliminatoriaIds.QuartoFinal3].Estado == "Ja Aconteceu" && Fitacola.VemDeTerminarJogo3Quarto)
                {
                    Update_Equipa_Casa_em_Horarios(_Calendario[_EliminatoriaIds.MeiaFinal2].JogoId, EncontraIDDoVencedor(_Calendario[_EliminatoriaIds.QuartoFinal3]));
                    Update_Equipa_Casa_em_Horarios(_Calendario[_EliminatoriaIds.Jogo8a5Jogo2].JogoId, EncontraIDDoDerrotado(_Calendario[_EliminatoriaIds.QuartoFinal3]));
                }

                if(_Calendario[_EliminatoriaIds.QuartoFinal4].Estado == "Ja Aconteceu" && Fitacola.VemDeTerminarJogo4Quarto)
                {
                    Update_Equipa_Fora_em_Horarios(_Calendario[_EliminatoriaIds.MeiaFinal2].JogoId, EncontraIDDoVencedor(_Calendario[_EliminatoriaIds.QuartoFinal4]));
                    Update_Equipa_Fora_em_Horarios(_Calendario[_EliminatoriaIds.Jogo8a5Jogo2].JogoId,EncontraIDDoDerrotado(_Calendario[_EliminatoriaIds.QuartoFinal4]));
                }
                return;
            }
        }

        //Grupos
        if(_ContadorParaGeradorDeJogos.NumeroDeJogosPorGrupo == _ContadorParaGeradorDeJogos.JogosFeitosGrupoA && _ContadorParaGeradorDeJogos.JogosFeitosGrupoA != 0 || (_ContadorParaGeradorDeJogos.NumeroDeJogosPorGrupo == _ContadorParaGeradorDeJogos.JogosFeitosGrupoB && _ContadorParaGeradorDeJogos.JogosFeitosGrupoB != 0 || (_ContadorParaGeradorDeJogos.NumeroDeJogosPorGrupo == _ContadorParaGeradorDeJogos.JogosFeitosGrupoC && _ContadorParaGeradorDeJogos.JogosFeitosGrupoC != 0 || _ContadorParaGeradorDeJogos.NumeroDeJogosPorGrupo == _ContadorParaGeradorDeJogos.JogosFeitosGrupoD && _ContadorParaGeradorDeJogos.JogosFeitosGrupoD != 0))){
            
            // Reached only when no knockout block above returned. The outer test holds when some
            // group's JogosFeitos count equals NumeroDeJogosPorGrupo and is not 0; because &&
            // binds tighter than ||, the extra parentheses do not change this. The != 0 term stops
            // an unused group from matching when both counts are 0. This line also requires one of
            // the four group flags.
            if(Fitacola.VemDeTerminarJogoGrupoA || Fitacola.VemDeTerminarJogoGrupoB || Fitacola.VemDeTerminarJogoGrupoC || Fitacola.VemDeTerminarJogoGrupoD)
            {

                ////
                //### 2 Grupos###
                ////
                if(_ContadorParaGeradorDeJogos.NumeroDeGrupos == 2)
                {

                    // With two groups, only the group that has just finished adds to the counter,
                    // with the same conditions as its writes below. The 4 covers the four
                    // quarter-final slots, and one more is added for each placing match that
                    // exists from 10 teams up. Example: with 14 teams, 4 + 3 = 7, which matches
                    // the seven Update calls in the A block below.
                    if(_ContadorParaGeradorDeJogos.NumeroDeJogosPorGrupo == _ContadorParaGeradorDeJogos.JogosFeitosGrupoA && _ContadorParaGeradorDeJogos.JogosFeitosGrupoA != 0 && Fitacola.VemDeTerminarJogoGrupoA)
                    {
                        Fitacola.FitaColaContador = Fitacola.FitaColaContador + 4;
                        // Each team-count threshold reached from 10 to 20 adds one more, one per
                        // placing slot. For example, 11 teams give 4 + 1 = 5 and 20 teams give 4 +
                        // 6 = 10.
                        if(_ListaDeEquipas.Length >= 10)
                        {
                            Fitacola.FitaColaContador = Fitacola.FitaColaContador + 1;
                        }
                        
                        if(_ListaDeEquipas.Length >= 12)
                        {
                            Fitacola.FitaColaContador = Fitacola.FitaColaContador + 1;
                        }

                        if(_ListaDeEquipas.Length >= 14)
                        {
                            Fitacola.FitaColaContador = Fitacola.FitaColaContador + 1;
                        }

                        if(_ListaDeEquipas.Length >= 16)
                        {
                            Fitacola.FitaColaContador = Fitacola.FitaColaContador + 1;
                        }

                        if(_ListaDeEquipas.Length >= 18)
                        {
                            Fitacola.FitaColaContador = Fitacola.FitaColaContador + 1;
                        }

                        if(_ListaDeEquipas.Length >= 20)
                        {
                            Fitacola.FitaColaContador = Fitacola.FitaColaContador + 1;
                        }
                    }
                    else if(_ContadorParaGeradorDeJogos.NumeroDeJogosPorGrupo == _ContadorParaGeradorDeJogos.JogosFeitosGrupoB && _ContadorParaGeradorDeJogos.JogosFeitosGrupoB != 0 && Fitacola.VemDeTerminarJogoGrupoB)
                    {
                        // The B branch adds the same amounts. Because it is an else if, when A and
                        // B both qualify in one call only A is counted.
                        Fitacola.FitaColaContador = Fitacola.FitaColaContador + 4; 
                        if(_ListaDeEquipas.Length >= 10)
                        {
                            Fitacola.FitaColaContador = Fitacola.FitaColaContador + 1;
                        }
                        
                        if(_ListaDeEquipas.Length >= 12)
                        {
                            Fitacola.FitaColaContador = Fitacola.FitaColaContador + 1;
                        }

                        if(_ListaDeEquipas.Length >= 14)
                        {
                            Fitacola.FitaColaContador = Fitacola.FitaColaContador + 1;
                        }

                        if(_ListaDeEquipas.Length >= 16)
                        {
                            Fitacola.FitaColaContador = Fitacola.FitaColaContador + 1;
                        }

                        if(_ListaDeEquipas.Length >= 18)
                        {
                            Fitacola.FitaColaContador = Fitacola.FitaColaContador + 1;
                        }

                        if(_ListaDeEquipas.Length >= 20)
                        {
                            Fitacola.FitaColaContador = Fitacola.FitaColaContador + 1;
                        }
                    }
 
                    // These writes use the same conditions and else-if order as the counter above,
                    // so the count equals the number of Update calls made. At most one group is
                    // seeded per call.
                    if(_ContadorParaGeradorDeJogos.NumeroDeJogosPorGrupo == _ContadorParaGeradorDeJogos.JogosFeitosGrupoA && _ContadorParaGeradorDeJogos.JogosFeitosGrupoA != 0 && Fitacola.VemDeTerminarJogoGrupoA)
                    {
                        
                        // Group A's rows are read from index 0 in order. Its first four rows take
                        // the home sides of QuartoFinal1 to QuartoFinal4.
                        Update_Equipa_Casa_em_Horarios(_Calendario[_EliminatoriaIds.QuartoFinal1].JogoId, _ListaDeTabelas[0].EquipaId);
                        Update_Equipa_Casa_em_Horarios(_Calendario[_EliminatoriaIds.QuartoFinal2].JogoId, _ListaDeTabelas[1].EquipaId);
                        Update_Equipa_Casa_em_Horarios(_Calendario[_EliminatoriaIds.QuartoFinal3].JogoId, _ListaDeTabelas[2].EquipaId);
                        Update_Equipa_Casa_em_Horarios(_Calendario[_EliminatoriaIds.QuartoFinal4].JogoId, _ListaDeTabelas[3].EquipaId);
                        // A's fifth row (index 4) is home in Jogo10vs9. Each further threshold
                        // moves one row down and one placing match up, reaching index 9 in
                        // Jogo20vs19 at 20 teams.
                        if(_ListaDeEquipas.Length >= 10)
                        {
                            Update_Equipa_Casa_em_Horarios(_Calendario[_EliminatoriaIds.Jogo10vs9].JogoId, _ListaDeTabelas[4].EquipaId);
                        }
                        
                        if(_ListaDeEquipas.Length >= 12)
                        {
                            Update_Equipa_Casa_em_Horarios(_Calendario[_EliminatoriaIds.Jogo12vs11].JogoId, _ListaDeTabelas[5].EquipaId);
                        }

                        if(_ListaDeEquipas.Length >= 14)
                        {
                            Update_Equipa_Casa_em_Horarios(_Calendario[_EliminatoriaIds.Jogo14vs13].JogoId, _ListaDeTabelas[6].EquipaId);
                        }

                        if(_ListaDeEquipas.Length >= 16)
                        {
                            Update_Equipa_Casa_em_Horarios(_Calendario[_EliminatoriaIds.Jogo16vs15].JogoId, _ListaDeTabelas[7].EquipaId);
                        }

                        if(_ListaDeEquipas.Length >= 18)
                        {
                            Update_Equipa_Casa_em_Horarios(_Calendario[_EliminatoriaIds.Jogo18vs17].JogoId, _ListaDeTabelas[8].EquipaId);
                        }

                        if(_ListaDeEquipas.Length >= 20)
                        {
                            Update_Equipa_Casa_em_Horarios(_Calendario[_EliminatoriaIds.Jogo20vs19].JogoId, _ListaDeTabelas[9].EquipaId);
                        }
                    }
                    else if(_ContadorParaGeradorDeJogos.NumeroDeJogosPorGrupo == _ContadorParaGeradorDeJogos.JogosFeitosGrupoB  && _ContadorParaGeradorDeJogos.JogosFeitosGrupoB != 0  && Fitacola.VemDeTerminarJogoGrupoB)
                    {
                        
                        // Group B's rows start at index NumeroDeEquipas and run in reverse across
                        // the quarters: QuartoFinal1 gets offset +3 and QuartoFinal4 offset 0. A's
                        // first row thus meets B's fourth, and A's fourth meets B's first. With
                        // NumeroDeEquipas 5, the away sides come from indices 8, 7, 6 and 5.
                        Update_Equipa_Fora_em_Horarios(_Calendario[_EliminatoriaIds.QuartoFinal1].JogoId, _ListaDeTabelas[_ContadorParaGeradorDeJogos.NumeroDeEquipas+3].EquipaId);
                        Update_Equipa_Fora_em_Horarios(_Calendario[_EliminatoriaIds.QuartoFinal2].JogoId, _ListaDeTabelas[_ContadorParaGeradorDeJogos.NumeroDeEquipas+2].EquipaId);
                        Update_Equipa_Fora_em_Horarios(_Calendario[_EliminatoriaIds.QuartoFinal3].JogoId, _ListaDeTabelas[_ContadorParaGeradorDeJogos.NumeroDeEquipas+1].EquipaId);
                        Update_Equipa_Fora_em_Horarios(_Calendario[_EliminatoriaIds.QuartoFinal4].JogoId, _ListaDeTabelas[_ContadorParaGeradorDeJogos.NumeroDeEquipas].EquipaId);
                        // From the fifth row down, B is not reversed. Offset +4 is away in
                        // Jogo10vs9 against A's index 4, so rows at the same position meet; with
                        // NumeroDeEquipas 5, that is index 9.
                        if(_ListaDeEquipas.Length >= 10)
                        {
                            Update_Equipa_Fora_em_Horarios(_Calendario[_EliminatoriaIds.Jogo10vs9].JogoId, _ListaDeTabelas[_ContadorParaGeradorDeJogos.NumeroDeEquipas+4].EquipaId);
                        }
                        
                        if(_ListaDeEquipas.Length >= 12)
                        {
                            Update_Equipa_Fora_em_Horarios(_Calendario[_EliminatoriaIds.Jogo12vs11].JogoId, _ListaDeTabelas[_ContadorParaGeradorDeJogos.NumeroDeEquipas+5].EquipaId);
                        }

                        if(_ListaDeEquipas.Length >= 14)
                        {
                            Update_Equipa_Fora_em_Horarios(_Calendario[_EliminatoriaIds.Jogo14vs13].JogoId, _ListaDeTabelas[_ContadorParaGeradorDeJogos.NumeroDeEquipas+6].EquipaId);
                        }

                        if(_ListaDeEquipas.Length >= 16)
                        {
                            Update_Equipa_Fora_em_Horarios(_Calendario[_EliminatoriaIds.Jogo16vs15].JogoId, _ListaDeTabelas[_ContadorParaGeradorDeJogos.NumeroDeEquipas+7].EquipaId);
                        }

                        if(_ListaDeEquipas.Length >= 18)
                        {
                            Update_Equipa_Fora_em_Horarios(_Calendario[_EliminatoriaIds.Jogo18vs17].JogoId, _ListaDeTabelas[_ContadorParaGeradorDeJogos.NumeroDeEquipas+8].EquipaId);
                        }

                        if(_ListaDeEquipas.Length >= 20)
                        {
                            Update_Equipa_Fora_em_Horarios(_Calendario[_EliminatoriaIds.Jogo20vs19].JogoId, _ListaDeTabelas[_ContadorParaGeradorDeJogos.NumeroDeEquipas+9].EquipaId);
                        }
                    }
                }


                ////
                //### 4 Grupos
                ////
                else if (_ContadorParaGeradorDeJogos.NumeroDeGrupos == 4)
                {
                    // With four groups, each finished group adds 2 for its two quarter-final
                    // slots. One more is added for each of the 12 and 16 team thresholds, one per
                    // Jogo16a9 slot written below; there is no write for a 5th place.
                    if(_ContadorParaGeradorDeJogos.NumeroDeJogosPorGrupo == _ContadorParaGeradorDeJogos.JogosFeitosGrupoA  && _ContadorParaGeradorDeJogos.JogosFeitosGrupoA != 0 && Fitacola.VemDeTerminarJogoGrupoA){

                        Fitacola.FitaColaContador = Fitacola.FitaColaContador + 2;
                            // With 16 teams, A adds 2 + 1 + 1 = 4, matching its four writes below:
                            // two quarter-final home sides plus the home sides of Jogo16a9Jogo1
                            // and Jogo16a9Jogo2.
                            if(_ListaDeEquipas.Length >= 12)
                            {
                                Fitacola.FitaColaContador = Fitacola.FitaColaContador + 1;
                            }

                            if(_ListaDeEquipas.Length >= 16)
                            {
                                Fitacola.FitaColaContador = Fitacola.FitaColaContador + 1;
                            }
                    }


                    else if(_ContadorParaGeradorDeJogos.NumeroDeJogosPorGrupo == _ContadorParaGeradorDeJogos.JogosFeitosGrupoB  && _ContadorParaGeradorDeJogos.JogosFeitosGrupoB != 0 && Fitacola.VemDeTerminarJogoGrupoB ){
                        // B, C and D add the same amounts. As else-if branches, only the first
                        // qualifying group in A, B, C, D order is counted in a call.
                        Fitacola.FitaColaContador = Fitacola.FitaColaContador + 2;

                            if(_ListaDeEquipas.Length >= 12)
                            {
                                Fitacola.FitaColaContador = Fitacola.FitaColaContador + 1;
                            }

                            if(_ListaDeEquipas.Length >= 16)
                            {
                                Fitacola.FitaColaContador = Fitacola.FitaColaContador + 1;
                            }
                    }


                    else if(_ContadorParaGeradorDeJogos.NumeroDeJogosPorGrupo == _ContadorParaGeradorDeJogos.JogosFeitosGrupoC  && _ContadorParaGeradorDeJogos.JogosFeitosGrupoC != 0  && Fitacola.VemDeTerminarJogoGrupoC){
                        Fitacola.FitaColaContador = Fitacola.FitaColaContador + 2;

                            if(_ListaDeEquipas.Length >= 12)
                            {
                                Fitacola.FitaColaContador = Fitacola.FitaColaContador + 1;
                            }

                            if(_ListaDeEquipas.Length >= 16)
                            {
                                Fitacola.FitaColaContador = Fitacola.FitaColaContador + 1;
                            }
                    }
      
                    else if(_ContadorParaGeradorDeJogos.NumeroDeJogosPorGrupo == _ContadorParaGeradorDeJogos.JogosFeitosGrupoD  && _ContadorParaGeradorDeJogos.JogosFeitosGrupoD != 0  && Fitacola.VemDeTerminarJogoGrupoD){

                        Fitacola.FitaColaContador = Fitacola.FitaColaContador + 2;

                            if(_ListaDeEquipas.Length >= 12)
                            {
                                Fitacola.FitaColaContador = Fitacola.FitaColaContador + 1;
                            }

                            if(_ListaDeEquipas.Length >= 16)
                            {
                                Fitacola.FitaColaContador = Fitacola.FitaColaContador + 1;
                            }
                    }

                    if(_ContadorParaGeradorDeJogos.NumeroDeJogosPorGrupo == _ContadorParaGeradorDeJogos.JogosFeitosGrupoA  && _ContadorParaGeradorDeJogos.JogosFeitosGrupoA != 0 && Fitacola.VemDeTerminarJogoGrupoA){
                        
                         // A's first two rows go home in QuartoFinal1 and QuartoFinal2, and B
                         // supplies the away sides of both.
                         Update_Equipa_Casa_em_Horarios(_Calendario[_EliminatoriaIds.QuartoFinal1].JogoId, _ListaDeTabelas[0].EquipaId);
                         Update_Equipa_Casa_em_Horarios(_Calendario[_EliminatoriaIds.QuartoFinal2].JogoId, _ListaDeTabelas[1].EquipaId);

                        // From 12 teams, A's third row (index 2) is home in Jogo16a9Jogo1.
                        if(_ListaDeEquipas.Length >= 12)
                        {
                           Update_Equipa_Casa_em_Horarios(_Calendario[_EliminatoriaIds.Jogo16a9Jogo1].JogoId, _ListaDeTabelas[2].EquipaId);
                        }

                        // From 16 teams, A's fourth row (index 3) is home in Jogo16a9Jogo2.
                        if(_ListaDeEquipas.Length >= 16)
                        {
                            Update_Equipa_Casa_em_Horarios(_Calendario[_EliminatoriaIds.Jogo16a9Jogo2].JogoId, _ListaDeTabelas[3].EquipaId);
                        }
                    }

                    else if(_ContadorParaGeradorDeJogos.NumeroDeJogosPorGrupo == _ContadorParaGeradorDeJogos.JogosFeitosGrupoB   && _ContadorParaGeradorDeJogos.JogosFeitosGrupoB != 0  && Fitacola.VemDeTerminarJogoGrupoB){
                        
                         // B's second row (offset +1) is away against A's first in QuartoFinal1.
                         // B's first row (offset 0) is away against A's second in QuartoFinal2.
                         Update_Equipa_Fora_em_Horarios(_Calendario[_EliminatoriaIds.QuartoFinal1].JogoId, _ListaDeTabelas[_ContadorParaGeradorDeJogos.NumeroDeEquipas+1].EquipaId);
                         Update_Equipa_Fora_em_Horarios(_Calendario[_EliminatoriaIds.QuartoFinal2].JogoId, _ListaDeTabelas[_ContadorParaGeradorDeJogos.NumeroDeEquipas].EquipaId);

                        if(_ListaDeEquipas.Length >= 12)
                        {
                            // B's 4th (offset +3) meets A's 3rd in Jogo16a9Jogo1, and B's 3rd
                            // meets A's 4th in Jogo16a9Jogo2. The same crossing as in the
                            // quarter-finals carries down one level. Below 16 teams the groups
                            // have three, so B's 3rd (offset +2) meets A's 3rd.
                            Update_Equipa_Fora_em_Horarios(_Calendario[_EliminatoriaIds.Jogo16a9Jogo1].JogoId, _ListaDeTabelas[_ContadorParaGeradorDeJogos.NumeroDeEquipas + (_ListaDeEquipas.Length >= 16 ? 3 : 2)].EquipaId);
                        }

                        // From 16 teams, B's third row is away in Jogo16a9Jogo2 against A's
                        // fourth.
                        if(_ListaDeEquipas.Length >= 16)
                        {
                            Update_Equipa_Fora_em_Horarios(_Calendario[_EliminatoriaIds.Jogo16a9Jogo2].JogoId, _ListaDeTabelas[_ContadorParaGeradorDeJogos.NumeroDeEquipas+2].EquipaId);
                        }
                    }

                    else if(_ContadorParaGeradorDeJogos.NumeroDeJogosPorGrupo == _ContadorParaGeradorDeJogos.JogosFeitosGrupoC  && _ContadorParaGeradorDeJogos.JogosFeitosGrupoC != 0 && Fitacola.VemDeTerminarJogoGrupoC){
                    
                        // Group C's rows start at 2 × NumeroDeEquipas, and its first two rows are
                        // home in QuartoFinal3 and QuartoFinal4. With NumeroDeEquipas 4, those are
                        // indices 8 and 9.
                        Update_Equipa_Casa_em_Horarios(_Calendario[_EliminatoriaIds.QuartoFinal3].JogoId, _ListaDeTabelas[_ContadorParaGeradorDeJogos.NumeroDeEquipas*2].EquipaId);
                        Update_Equipa_Casa_em_Horarios(_Calendario[_EliminatoriaIds.QuartoFinal4].JogoId, _ListaDeTabelas[_ContadorParaGeradorDeJogos.NumeroDeEquipas*2+1].EquipaId);

                        // From 12 teams, C's third row is home in Jogo16a9Jogo3.
                        if(_ListaDeEquipas.Length >= 12)
                        {
                            Update_Equipa_Casa_em_Horarios(_Calendario[_EliminatoriaIds.Jogo16a9Jogo3].JogoId, _ListaDeTabelas[_ContadorParaGeradorDeJogos.NumeroDeEquipas*2+2].EquipaId);
                        }

                        // From 16 teams, C's fourth row is home in Jogo16a9Jogo4.
                        if(_ListaDeEquipas.Length >= 16)
                        {
                            Update_Equipa_Casa_em_Horarios(_Calendario[_EliminatoriaIds.Jogo16a9Jogo4].JogoId, _ListaDeTabelas[_ContadorParaGeradorDeJogos.NumeroDeEquipas*2+3].EquipaId);
                        }
                    }

                    else if(_ContadorParaGeradorDeJogos.NumeroDeJogosPorGrupo == _ContadorParaGeradorDeJogos.JogosFeitosGrupoD  && _ContadorParaGeradorDeJogos.JogosFeitosGrupoD != 0 && Fitacola.VemDeTerminarJogoGrupoD){

                        // Group D's rows start at 3 × NumeroDeEquipas. Its second row faces C's
                        // first in QuartoFinal3 and its first row faces C's second in
                        // QuartoFinal4; with NumeroDeEquipas 4, those are indices 13 and 12.
                        Update_Equipa_Fora_em_Horarios(_Calendario[_EliminatoriaIds.QuartoFinal3].JogoId, _ListaDeTabelas[_ContadorParaGeradorDeJogos.NumeroDeEquipas*3+1].EquipaId);
                        Update_Equipa_Fora_em_Horarios(_Calendario[_EliminatoriaIds.QuartoFinal4].JogoId, _ListaDeTabelas[_ContadorParaGeradorDeJogos.NumeroDeEquipas*3].EquipaId);

                        if(_ListaDeEquipas.Length >= 12)
                        {
                            // D's 4th (offset +3) is away in Jogo16a9Jogo3 against C's 3rd, and
                            // D's 3rd is away in Jogo16a9Jogo4 against C's 4th. Below 16 teams
                            // D's 3rd (offset +2) meets C's 3rd.
                            Update_Equipa_Fora_em_Horarios(_Calendario[_EliminatoriaIds.Jogo16a9Jogo3].JogoId, _ListaDeTabelas[_ContadorParaGeradorDeJogos.NumeroDeEquipas*3 + (_ListaDeEquipas.Length >= 16 ? 3 : 2)].EquipaId);
                        }

                        // From 16 teams, D's third row (offset +2) is away in Jogo16a9Jogo4.
                        if(_ListaDeEquipas.Length >= 16)
                        {
                            Update_Equipa_Fora_em_Horarios(_Calendario[_EliminatoriaIds.Jogo16a9Jogo4].JogoId, _ListaDeTabelas[_ContadorParaGeradorDeJogos.NumeroDeEquipas*3+2].EquipaId);
                        }
                    }                    
                }
            }
        }
    }
}
