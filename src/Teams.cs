/*
 * Shows team markers as GUITextures stacked by rank and keeps team scores in PlayerPrefs. Start
 * can reset a new game and then credits the pending round score to the current team;
 * AnimierePunkteStand reorders the markers by points. Scores live both in private fields and in
 * PlayerPrefs keys, and the "TeamSpiel" and "TeamAnzahl" prefs choose which branches run.
 */
using UnityEngine;

public class Teams : MonoBehaviour {
	public TeamText teamText;
	
	/// <summary>
	/// Delay in seconds before the FadeOut texture slides left, used only when TeamSpiel is not 2.
	/// </summary>
	public float fadeOutDelay;
	/// <summary>
	/// Compared with Time.timeSinceLevelLoad, so it is a time since level load, not a delay after
	/// Start.
	/// </summary>
	public float nextTeamDelay;	
		
		
	public GUITexture Blau;
    public GUITexture Grün;
    public GUITexture Rot;
    public GUITexture Gelb;
    public GUITexture NextTeam;
    public GUITexture FadeOut;
	
    /// <summary>
    /// Shared x target for every marker; only the y value encodes rank.
    /// </summary>
    public float xpos;	  

    /// <summary>
    /// Set once the NextTeam slide has started, so FixedUpdate starts it only once.
    /// </summary>
    public bool readyVisible;
    public bool changeTeam;

	/// <summary>
	/// Field copies of the team totals; BerechnePunkteStand fills them from PlayerPrefs and
	/// AnimierePunkteStand ranks by them.
	/// </summary>
	private int blauPunkt;
	private int grünPunkt;
	private int gelbPunkt;
	private int rotPunkt;
	
	void Start () {
		readyVisible = false;		
		// In mode 2 FadeOut is placed directly at (-1.5, 0.5, 12); in any other mode it slides one
		// unit left after fadeOutDelay.
		if (PlayerPrefs.GetInt("TeamSpiel") == 2){	
			FadeOut.gameObject.transform.position = new Vector3(-1.5f, 0.5f, 12);	
		} else {		
			iTween.MoveBy(FadeOut.gameObject, iTween.Hash("x", -1, "easeType", "easeInOutExpo", "delay", fadeOutDelay));				
		}
		// NeuesSpiel must run first: in mode 2 it zeroes the stored totals and makes Grün current,
		// so BerechnePunkteStand then adds the pending score onto Grün's fresh zero.
		NeuesSpiel();
		BerechnePunkteStand();	
	}
	
	void FixedUpdate () {	
		// Example: nextTeamDelay 3 makes NextTeam slide left from the first physics step at or
		// after 3 s, with a further 0.2 s tween delay.
		if (Time.timeSinceLevelLoad >= nextTeamDelay && !readyVisible){
			iTween.MoveBy(NextTeam.gameObject, iTween.Hash("x", -1, "easeType", "easeInOutExpo", "delay", 0.2));
			readyVisible = true;
		}
	}
	
	 // Berechnung für Team-Anzeige auf Position 
	void NeuesSpiel () {
		// Acts only when TeamSpiel is 2: resets the round number and the four totals in fields and
		// prefs and makes Grün current; other modes keep the stored totals. Markers then start in
		// the fixed order Grün, Rot, Gelb, Blau.
		if (PlayerPrefs.GetInt("TeamSpiel") == 2){		
			PlayerPrefs.SetString("Aktuelles Team", "Grün");
			PlayerPrefs.SetInt("RundeNr", 1);
			grünPunkt = 0;
			rotPunkt = 0;
			gelbPunkt = 0;
			blauPunkt = 0;
			PlayerPrefs.SetInt("blauPunkt", 0);
			PlayerPrefs.SetInt("grünPunkt", 0);	
			PlayerPrefs.SetInt("rotPunkt", 0);	
			PlayerPrefs.SetInt("gelbPunkt", 0);			
			// Slots are 0.2 apart and centred: two teams use y 0.6 and 0.4, three use 0.7 to 0.3,
			// four use 0.8 to 0.2; the top slot takes 1 s and each lower one 0.3 s longer. A
			// TeamAnzahl outside 2 to 4 moves nothing.
			if (PlayerPrefs.GetInt("TeamAnzahl") == 2){				
				iTween.MoveTo(Grün.gameObject, new Vector3(xpos, 0.6f, 0.0f), 1);
				iTween.MoveTo(Rot.gameObject, new Vector3(xpos, 0.4f, 0.0f), 1.3f);					
			}
			if (PlayerPrefs.GetInt("TeamAnzahl") == 3){				
				iTween.MoveTo(Grün.gameObject, new Vector3(xpos, 0.7f, 0.0f), 1);
				iTween.MoveTo(Rot.gameObject, new Vector3(xpos, 0.5f, 0.0f), 1.3f);	
				iTween.MoveTo(Gelb.gameObject, new Vector3(xpos, 0.3f, 0.0f), 1.6f);					
			}
			if (PlayerPrefs.GetInt("TeamAnzahl") == 4){				
				iTween.MoveTo(Grün.gameObject, new Vector3(xpos, 0.8f, 0.0f), 1);
				iTween.MoveTo(Rot.gameObject, new Vector3(xpos, 0.6f, 0.0f), 1.3f);	
				iTween.MoveTo(Gelb.gameObject, new Vector3(xpos, 0.4f, 0.0f), 1.6f);	
				iTween.MoveTo(Blau.gameObject, new Vector3(xpos, 0.2f, 0.0f), 1.9f);				
			}	
		}
	}
	
	/// <summary>
	/// Credits "Aktueller Punktestand" to the team named in "Aktuelles Team", reloads the other
	/// three totals and writes back only the credited one. Example: Rot stored 12 with 5 pending
	/// gives rotPunkt 17, and 17 is stored.
	/// </summary>
	void BerechnePunkteStand () {
		// Names are compared exactly; an unknown name matches no branch, so no team is credited
		// and the fields keep their earlier values.
		if (PlayerPrefs.GetString("Aktuelles Team") == "Blau"){
			blauPunkt = PlayerPrefs.GetInt("blauPunkt") + PlayerPrefs.GetInt("Aktueller Punktestand");			
			grünPunkt = PlayerPrefs.GetInt("grünPunkt");	
			rotPunkt = PlayerPrefs.GetInt("rotPunkt");	
			gelbPunkt = PlayerPrefs.GetInt("gelbPunkt");	
			PlayerPrefs.SetInt("blauPunkt", blauPunkt);
		} else if (PlayerPrefs.GetString("Aktuelles Team") == "Grün"){
			blauPunkt = PlayerPrefs.GetInt("blauPunkt");			
			grünPunkt = PlayerPrefs.GetInt("grünPunkt") + PlayerPrefs.GetInt("Aktueller Punktestand");
			rotPunkt = PlayerPrefs.GetInt("rotPunkt");	
			gelbPunkt = PlayerPrefs.GetInt("gelbPunkt");
			PlayerPrefs.SetInt("grünPunkt", grünPunkt);		
		} else if (PlayerPrefs.GetString("Aktuelles Team") == "Rot"){
			blauPunkt = PlayerPrefs.GetInt("blauPunkt");			
			grünPunkt = PlayerPrefs.GetInt("grünPunkt");		
			rotPunkt = PlayerPrefs.GetInt("rotPunkt") + PlayerPrefs.GetInt("Aktueller Punktestand");
			gelbPunkt = PlayerPrefs.GetInt("gelbPunkt");
			PlayerPrefs.SetInt("rotPunkt", rotPunkt);		
		} else if (PlayerPrefs.GetString("Aktuelles Team") == "Gelb"){
			blauPunkt = PlayerPrefs.GetInt("blauPunkt");			
			grünPunkt = PlayerPrefs.GetInt("grünPunkt");	
			rotPunkt = PlayerPrefs.GetInt("rotPunkt");		
			gelbPunkt = PlayerPrefs.GetInt("gelbPunkt") + PlayerPrefs.GetInt("Aktueller Punktestand");
			PlayerPrefs.SetInt("gelbPunkt", gelbPunkt);
		}
		// Clearing the pending score, even when no branch matched, means a second call cannot
		// count the same points twice.
		PlayerPrefs.SetInt("Aktueller Punktestand", 0);
		teamText.UpdatePunkte();		
	}
	
	/// <summary>
	/// Moves the markers into rank order by the field totals, highest at the top, only in mode 1,
	/// where NeuesSpiel leaves the totals untouched. Each branch fixes first place, then second,
	/// then orders the last two, using the slot heights and durations of NeuesSpiel. It reads the
	/// fields, so it shows current ranks only after BerechnePunkteStand has run.
	/// </summary>
	public 	void AnimierePunkteStand () {
		if (PlayerPrefs.GetInt("TeamSpiel") == 1 && PlayerPrefs.GetInt("TeamAnzahl") == 2){			
			// A tie goes to Grün because it is tested with >=; the else-if can only hold once that
			// test has failed.
			if (grünPunkt >= rotPunkt){				
				iTween.MoveTo(Grün.gameObject, new Vector3(xpos, 0.6f, 0.0f), 1);
				iTween.MoveTo(Rot.gameObject, new Vector3(xpos, 0.4f, 0.0f), 1.3f);			
			} else if (rotPunkt > grünPunkt) {				
				iTween.MoveTo(Rot.gameObject, new Vector3(xpos, 0.6f, 0.0f), 1);
				iTween.MoveTo(Grün.gameObject, new Vector3(xpos, 0.4f, 0.0f), 1.3f);
			}		
		}
		if (PlayerPrefs.GetInt("TeamSpiel") == 1 && PlayerPrefs.GetInt("TeamAnzahl") == 3){			
			// First place is tested in the order Grün, Rot, Gelb, so a tie at the top goes to the
			// earlier team. Example: Grün 3, Rot 7, Gelb 7 picks Rot for 0.7, then Gelb 7 > Grün 3
			// puts Gelb at 0.5 and Grün at 0.3.
			if (grünPunkt >= rotPunkt && grünPunkt >= gelbPunkt){				
				iTween.MoveTo(Grün.gameObject, new Vector3(xpos, 0.7f, 0.0f), 1);				
				// Within a branch a tie for second goes to the team tested first with >=, here Rot
				// over Gelb.
				if (rotPunkt >= gelbPunkt){	
					iTween.MoveTo(Rot.gameObject, new Vector3(xpos, 0.5f, 0.0f), 1.3f);	
					iTween.MoveTo(Gelb.gameObject, new Vector3(xpos, 0.3f, 0.0f), 1.6f);						
				} else if (gelbPunkt > rotPunkt){	
					iTween.MoveTo(Gelb.gameObject, new Vector3(xpos, 0.5f, 0.0f), 1.3f);	
					iTween.MoveTo(Rot.gameObject, new Vector3(xpos, 0.3f, 0.0f), 1.6f);	
				}						
			} else if (rotPunkt >= grünPunkt && rotPunkt >= gelbPunkt){				
				iTween.MoveTo(Rot.gameObject, new Vector3(xpos, 0.7f, 0.0f), 1);				
				if (grünPunkt >= gelbPunkt){	
					iTween.MoveTo(Grün.gameObject, new Vector3(xpos, 0.5f, 0.0f), 1.3f);	
					iTween.MoveTo(Gelb.gameObject, new Vector3(xpos, 0.3f, 0.0f), 1.6f);						
				} else if (gelbPunkt > grünPunkt){	
					iTween.MoveTo(Gelb.gameObject, new Vector3(xpos, 0.5f, 0.0f), 1.3f);	
					iTween.MoveTo(Grün.gameObject, new Vector3(xpos, 0.3f, 0.0f), 1.6f);	
				}		
			} else if (gelbPunkt >= grünPunkt && gelbPunkt >= rotPunkt){				
				iTween.MoveTo(Gelb.gameObject, new Vector3(xpos, 0.7f, 0.0f), 1);				
				if (grünPunkt >= rotPunkt){	
					iTween.MoveTo(Grün.gameObject, new Vector3(xpos, 0.5f, 0.0f), 1.3f);	
					iTween.MoveTo(Rot.gameObject, new Vector3(xpos, 0.3f, 0.0f), 1.6f);						
				} else if (rotPunkt > grünPunkt){	
					iTween.MoveTo(Rot.gameObject, new Vector3(xpos, 0.5f, 0.0f), 1.3f);	
					iTween.MoveTo(Grün.gameObject, new Vector3(xpos, 0.3f, 0.0f), 1.6f);	
				}		
			}		
		}
		
		if (PlayerPrefs.GetInt("TeamSpiel") == 1 && PlayerPrefs.GetInt("TeamAnzahl") == 4){			
			// With four teams, first place is tested in the order Grün, Rot, Gelb, Blau, then
			// second place among the other three, then the last pair, each tie going to the team
			// on the left of the >=.
			if (grünPunkt >= rotPunkt && grünPunkt >= gelbPunkt && grünPunkt >= blauPunkt){				
				iTween.MoveTo(Grün.gameObject, new Vector3(xpos, 0.8f, 0.0f), 1);				
				// Example: Grün 10, Rot 4, Gelb 8, Blau 8 fails this test and takes Gelb for 0.6
				// since 8 >= 8, then Blau 8 >= Rot 4 gives Blau 0.4 and Rot 0.2.
				if (rotPunkt >= gelbPunkt && rotPunkt >= blauPunkt){
					iTween.MoveTo(Rot.gameObject, new Vector3(xpos, 0.6f, 0.0f), 1.3f);	
					// Here a tie for third goes to Blau, not to the team tested earlier for
					// second.
					if (blauPunkt >= gelbPunkt){
						iTween.MoveTo(Blau.gameObject, new Vector3(xpos, 0.4f, 0.0f), 1.6f);	
						iTween.MoveTo(Gelb.gameObject, new Vector3(xpos, 0.2f, 0.0f), 1.9f);	
					} else if (gelbPunkt > blauPunkt){	
						iTween.MoveTo(Gelb.gameObject, new Vector3(xpos, 0.4f, 0.0f), 1.6f);	
						iTween.MoveTo(Blau.gameObject, new Vector3(xpos, 0.2f, 0.0f), 1.9f);	
					}					
				} else if (gelbPunkt >= rotPunkt && gelbPunkt >= blauPunkt){
					iTween.MoveTo(Gelb.gameObject, new Vector3(xpos, 0.6f, 0.0f), 1.3f);	
					if (blauPunkt >= rotPunkt){
						iTween.MoveTo(Blau.gameObject, new Vector3(xpos, 0.4f, 0.0f), 1.6f);	
						iTween.MoveTo(Rot.gameObject, new Vector3(xpos, 0.2f, 0.0f), 1.9f);
					} else if (rotPunkt > blauPunkt){
						iTween.MoveTo(Rot.gameObject, new Vector3(xpos, 0.4f, 0.0f), 1.6f);	
						iTween.MoveTo(Blau.gameObject, new Vector3(xpos, 0.2f, 0.0f), 1.9f);	
					}
				} else if (blauPunkt >= rotPunkt && blauPunkt >= gelbPunkt){
					iTween.MoveTo(Blau.gameObject, new Vector3(xpos, 0.6f, 0.0f), 1.3f);	
					if (rotPunkt >= gelbPunkt){	
						iTween.MoveTo(Rot.gameObject, new Vector3(xpos, 0.4f, 0.0f), 1.6f);	
						iTween.MoveTo(Gelb.gameObject, new Vector3(xpos, 0.2f, 0.0f), 1.9f);	
					} else if (gelbPunkt > rotPunkt){	
						iTween.MoveTo(Gelb.gameObject, new Vector3(xpos, 0.4f, 0.0f), 1.6f);	
						iTween.MoveTo(Rot.gameObject, new Vector3(xpos, 0.2f, 0.0f), 1.9f);
					}						
				}	
							
			} else if (rotPunkt >= grünPunkt && rotPunkt >= gelbPunkt && rotPunkt >= blauPunkt){				
				iTween.MoveTo(Rot.gameObject, new Vector3(xpos, 0.8f, 0.0f), 1);				
				if (grünPunkt >= gelbPunkt && grünPunkt >= blauPunkt){
					iTween.MoveTo(Grün.gameObject, new Vector3(xpos, 0.6f, 0.0f), 1.3f);	
					if (blauPunkt >= gelbPunkt){		
						iTween.MoveTo(Blau.gameObject, new Vector3(xpos, 0.4f, 0.0f), 1.6f);	
						iTween.MoveTo(Gelb.gameObject, new Vector3(xpos, 0.2f, 0.0f), 1.9f);
					} else if (gelbPunkt > blauPunkt){	
						iTween.MoveTo(Gelb.gameObject, new Vector3(xpos, 0.4f, 0.0f), 1.6f);	
						iTween.MoveTo(Blau.gameObject, new Vector3(xpos, 0.2f, 0.0f), 1.9f);
					}	
				} else if (gelbPunkt >= grünPunkt && gelbPunkt >= blauPunkt){
					iTween.MoveTo(Gelb.gameObject, new Vector3(xpos, 0.6f, 0.0f), 1.3f);	
					if (blauPunkt >= grünPunkt){	
						iTween.MoveTo(Blau.gameObject, new Vector3(xpos, 0.4f, 0.0f), 1.6f);	
						iTween.MoveTo(Grün.gameObject, new Vector3(xpos, 0.2f, 0.0f), 1.9f);
					} else if (grünPunkt > blauPunkt){	
						iTween.MoveTo(Grün.gameObject, new Vector3(xpos, 0.4f, 0.0f), 1.6f);	
						iTween.MoveTo(Blau.gameObject, new Vector3(xpos, 0.2f, 0.0f), 1.9f);
					}	
				} else if (blauPunkt >= grünPunkt && blauPunkt >= gelbPunkt){
					iTween.MoveTo(Blau.gameObject, new Vector3(xpos, 0.6f, 0.0f), 1.3f);	
					if (grünPunkt >= gelbPunkt){	
						iTween.MoveTo(Grün.gameObject, new Vector3(xpos, 0.4f, 0.0f), 1.6f);	
						iTween.MoveTo(Gelb.gameObject, new Vector3(xpos, 0.2f, 0.0f), 1.9f);
					} else if (gelbPunkt > grünPunkt){	
						iTween.MoveTo(Gelb.gameObject, new Vector3(xpos, 0.4f, 0.0f), 1.6f);	
						iTween.MoveTo(Grün.gameObject, new Vector3(xpos, 0.2f, 0.0f), 1.9f);
					}	
				}						
			} else if (gelbPunkt >= rotPunkt && gelbPunkt >= grünPunkt && gelbPunkt >= blauPunkt){				
				iTween.MoveTo(Gelb.gameObject, new Vector3(xpos, 0.8f, 0.0f), 1);				
				if (rotPunkt >= grünPunkt && rotPunkt >= blauPunkt){
					iTween.MoveTo(Rot.gameObject, new Vector3(xpos, 0.6f, 0.0f), 1.3f);	
					if (blauPunkt >= grünPunkt){	
						iTween.MoveTo(Blau.gameObject, new Vector3(xpos, 0.4f, 0.0f), 1.6f);	
						iTween.MoveTo(Grün.gameObject, new Vector3(xpos, 0.2f, 0.0f), 1.9f);
					} else if (grünPunkt > blauPunkt){	
						iTween.MoveTo(Grün.gameObject, new Vector3(xpos, 0.4f, 0.0f), 1.6f);	
						iTween.MoveTo(Blau.gameObject, new Vector3(xpos, 0.2f, 0.0f), 1.9f);
					}	
				} else if (grünPunkt >= rotPunkt && grünPunkt >= blauPunkt){
					iTween.MoveTo(Grün.gameObject, new Vector3(xpos, 0.6f, 0.0f), 1.3f);	
					if (blauPunkt >= rotPunkt){	
						iTween.MoveTo(Blau.gameObject, new Vector3(xpos, 0.4f, 0.0f), 1.6f);	
						iTween.MoveTo(Rot.gameObject, new Vector3(xpos, 0.2f, 0.0f), 1.9f);
					} else if (rotPunkt > blauPunkt){	
						iTween.MoveTo(Rot.gameObject, new Vector3(xpos, 0.4f, 0.0f), 1.6f);	
						iTween.MoveTo(Blau.gameObject, new Vector3(xpos, 0.2f, 0.0f), 1.9f);
					}	
				} else if (blauPunkt >= rotPunkt && blauPunkt >= grünPunkt){
					iTween.MoveTo(Blau.gameObject, new Vector3(xpos, 0.6f, 0.0f), 1.3f);	
					if (rotPunkt >= grünPunkt){	
						iTween.MoveTo(Rot.gameObject, new Vector3(xpos, 0.4f, 0.0f), 1.6f);	
						iTween.MoveTo(Grün.gameObject, new Vector3(xpos, 0.2f, 0.0f), 1.9f);
					} else if (grünPunkt > rotPunkt){	
						iTween.MoveTo(Grün.gameObject, new Vector3(xpos, 0.4f, 0.0f), 1.6f);	
						iTween.MoveTo(Rot.gameObject, new Vector3(xpos, 0.2f, 0.0f), 1.9f);
					}	
				}						
			} else if (blauPunkt >= rotPunkt && blauPunkt >= grünPunkt && blauPunkt >= gelbPunkt){				
				iTween.MoveTo(Blau.gameObject, new Vector3(xpos, 0.8f, 0.0f), 1);				
				if (rotPunkt >= grünPunkt && rotPunkt >= gelbPunkt){
					iTween.MoveTo(Rot.gameObject, new Vector3(xpos, 0.6f, 0.0f), 1.3f);	
					if (gelbPunkt >= grünPunkt){	
						iTween.MoveTo(Gelb.gameObject, new Vector3(xpos, 0.4f, 0.0f), 1.6f);	
						iTween.MoveTo(Grün.gameObject, new Vector3(xpos, 0.2f, 0.0f), 1.9f);
					} else if (grünPunkt > gelbPunkt){	
						iTween.MoveTo(Grün.gameObject, new Vector3(xpos, 0.4f, 0.0f), 1.6f);	
						iTween.MoveTo(Gelb.gameObject, new Vector3(xpos, 0.2f, 0.0f), 1.9f);
					}	
				} else if (grünPunkt >= rotPunkt && grünPunkt >= gelbPunkt){
					iTween.MoveTo(Grün.gameObject, new Vector3(xpos, 0.6f, 0.0f), 1.3f);	
					if (gelbPunkt >= rotPunkt){	
						iTween.MoveTo(Gelb.gameObject, new Vector3(xpos, 0.4f, 0.0f), 1.6f);	
						iTween.MoveTo(Rot.gameObject, new Vector3(xpos, 0.2f, 0.0f), 1.9f);
					} else if (rotPunkt > gelbPunkt){	
						iTween.MoveTo(Rot.gameObject, new Vector3(xpos, 0.4f, 0.0f), 1.6f);	
						iTween.MoveTo(Gelb.gameObject, new Vector3(xpos, 0.2f, 0.0f), 1.9f);
					}	
				} else if (gelbPunkt >= rotPunkt && gelbPunkt >= grünPunkt){
					iTween.MoveTo(Gelb.gameObject, new Vector3(xpos, 0.6f, 0.0f), 1.3f);	
					if (rotPunkt >= grünPunkt){	
						iTween.MoveTo(Rot.gameObject, new Vector3(xpos, 0.4f, 0.0f), 1.6f);	
						iTween.MoveTo(Grün.gameObject, new Vector3(xpos, 0.2f, 0.0f), 1.9f);
					} else if (grünPunkt > rotPunkt){	
						iTween.MoveTo(Grün.gameObject, new Vector3(xpos, 0.4f, 0.0f), 1.6f);	
						iTween.MoveTo(Rot.gameObject, new Vector3(xpos, 0.2f, 0.0f), 1.9f);
					}	
				}				
			}
		}
	}
}
