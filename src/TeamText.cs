/*
 * Shows whose turn it is and the round number, keeping both in PlayerPrefs. With TeamSpiel 2, set
 * by StarteOption for a new game, the team is reset to Grün. With TeamSpiel 1, set by
 * BereitButton, the team advances one step through Grün, Rot, Gelb, Blau, limited to TeamAnzahl
 * colours. UpdatePunkte refreshes the four score labels and then runs TeamTexter.
 */
using UnityEngine;

public class TeamText : MonoBehaviour {

	public GUIText teamText;
	public Teams teams;

	public GUIText Runde;
	public GUIText pBlau;
	public GUIText pGelb;
	public GUIText pGrün;
	public GUIText pRot;


	public void TeamTexter () {

		// PlayerPrefs.GetInt returns 0 for a missing key, so a never-set RundeNr shows as round 0.
		if(PlayerPrefs.GetInt("TeamSpiel") == 2){
			Runde.text = "Runde: " + PlayerPrefs.GetInt("RundeNr");
			PlayerPrefs.SetString("Aktuelles Team", "Grün");
			teamText.text = "Team " + PlayerPrefs.GetString("Aktuelles Team");

		}
		else if(PlayerPrefs.GetInt("TeamSpiel") == 1){

			Runde.text = "Runde: " + PlayerPrefs.GetInt("RundeNr");
			// Only the block for the stored TeamAnzahl runs. A stored team outside that block's
			// cycle matches no branch and leaves teamText unchanged.
			if(PlayerPrefs.GetInt("TeamAnzahl") == 2){
				if(PlayerPrefs.GetString("Aktuelles Team") =="Grün"){
					PlayerPrefs.SetString("Aktuelles Team", "Rot");
					teamText.text = "Team " + PlayerPrefs.GetString("Aktuelles Team");
				}
				else if(PlayerPrefs.GetString("Aktuelles Team") =="Rot"){
						PlayerPrefs.SetString("Aktuelles Team", "Grün");
						teamText.text = "Team " + PlayerPrefs.GetString("Aktuelles Team");
					// Wrapping back to Grün starts a new round: with two teams, the step from Rot
					// to Grün turns RundeNr 1 into 2.
					PlayerPrefs.SetInt("RundeNr", PlayerPrefs.GetInt("RundeNr") + 1);

						// With two teams an interstitial ad is requested only when the new round
						// is 2, 4, 6 or 8. With three or four teams it is requested on every wrap.
						if(PlayerPrefs.GetInt("RundeNr") == 2 || PlayerPrefs.GetInt("RundeNr") == 4 
						   || PlayerPrefs.GetInt("RundeNr") == 6 || PlayerPrefs.GetInt("RundeNr") == 8){
							AdmobAd.Instance().LoadInterstitialAd();
							}
					Runde.text = "Runde: " + PlayerPrefs.GetInt("RundeNr");
					
				}
			}
			
			if(PlayerPrefs.GetInt("TeamAnzahl") == 3){
				if(PlayerPrefs.GetString("Aktuelles Team") =="Grün"){
					PlayerPrefs.SetString("Aktuelles Team", "Rot");
					teamText.text = "Team " + PlayerPrefs.GetString("Aktuelles Team");
				}
				else if(PlayerPrefs.GetString("Aktuelles Team") =="Rot"){
					PlayerPrefs.SetString("Aktuelles Team", "Gelb");
					teamText.text = "Team " + PlayerPrefs.GetString("Aktuelles Team");
					
				}else if(PlayerPrefs.GetString("Aktuelles Team") =="Gelb"){
					PlayerPrefs.SetString("Aktuelles Team", "Grün");
					teamText.text = "Team " + PlayerPrefs.GetString("Aktuelles Team");
					PlayerPrefs.SetInt("RundeNr", PlayerPrefs.GetInt("RundeNr") + 1);

					AdmobAd.Instance().LoadInterstitialAd();
					Runde.text = "Runde: " + PlayerPrefs.GetInt("RundeNr");

				}
			}
			
			if(PlayerPrefs.GetInt("TeamAnzahl") == 4){
				if(PlayerPrefs.GetString("Aktuelles Team") =="Grün"){
					PlayerPrefs.SetString("Aktuelles Team", "Rot");
					teamText.text = "Team " + PlayerPrefs.GetString("Aktuelles Team");
				}
				else if(PlayerPrefs.GetString("Aktuelles Team") =="Rot"){
					PlayerPrefs.SetString("Aktuelles Team", "Gelb");
					teamText.text = "Team " + PlayerPrefs.GetString("Aktuelles Team");
					
				}else if(PlayerPrefs.GetString("Aktuelles Team") =="Gelb"){
					PlayerPrefs.SetString("Aktuelles Team", "Blau");
					teamText.text = "Team " + PlayerPrefs.GetString("Aktuelles Team");
					
				}else if(PlayerPrefs.GetString("Aktuelles Team") =="Blau"){
					PlayerPrefs.SetString("Aktuelles Team", "Grün");
					teamText.text = "Team " + PlayerPrefs.GetString("Aktuelles Team");
					PlayerPrefs.SetInt("RundeNr", PlayerPrefs.GetInt("RundeNr") + 1);

					AdmobAd.Instance().LoadInterstitialAd();
					Runde.text = "Runde: " + PlayerPrefs.GetInt("RundeNr");
				}
			}


		}

		// Runs after the labels are set, whichever branch was taken.
		teams.AnimierePunkteStand();
	}

	public void UpdatePunkte(){
		pBlau.text =  "" + PlayerPrefs.GetInt("blauPunkt");
		pGelb.text = "" + PlayerPrefs.GetInt("gelbPunkt");
		pGrün.text =  "" + PlayerPrefs.GetInt ("grünPunkt");
		pRot.text =  "" + PlayerPrefs.GetInt ("rotPunkt");
		TeamTexter();
	}

}
