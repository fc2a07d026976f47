/*
 * At start, prints every repeated word in the first column of the easy, medium and hard grids,
 * both within one list and across lists. Each word is checked against the rest of its own list and
 * against every harder list, so each cross-list pair is checked from one side only.
 */
using UnityEngine;

public class CheckEqualWords : MonoBehaviour {
	
	public ReadDemo readDemo;
	
	private string word;
	
	void Start () {		
		//EasyEasy		
		for (int i = 1; i < readDemo.easyLength; i++){		
			word = readDemo.EasyWords[0, i];					
			for (int j = 1; j < readDemo.easyLength; j++) {				
					if (word != null){							
						// i < j prints a pair inside one list once and never pairs a word with
						// itself; null words are skipped as well.
						if (word == readDemo.EasyWords[0, j] && i < j && word != string.Empty){						
							print("EasyEqualsEasy " + i + " -> " + j + " = " + word);
						}
					}
			}	
		//EasyMedium		
			for (int j = 1; j < readDemo.mediumLength; j++) {				
					if (word != null){							
						// Empty words are skipped, so blank cells are not logged as duplicates.
						if (word == readDemo.MediumWords[0, j] && word != string.Empty){						
							print("EasyEqualsMedium " + i + " -> " + j + " = " + word);
						}
					}
			}
		//EasyHard
			for (int j = 1; j < readDemo.hardLength; j++) {				
					if (word != null){							
						if (word == readDemo.HardWords[0, j] && word != string.Empty){						
							print("EasyEqualsHard " + i + " -> " + j + " = " + word);
						}
					}
			}					
		}
		//MediumMedium
		for (int i = 1; i < readDemo.mediumLength; i++){
			word = readDemo.MediumWords[0, i];
			for (int j = 1; j < readDemo.mediumLength; j++) {
					if (word != null){
						if (word == readDemo.MediumWords[0, j] && i < j && word != string.Empty){
							print("MediumEqualsMedium " + i + " -> " + j + " = " + word);
						}
					}
			}
		//MediumHard
			for (int j = 1; j < readDemo.hardLength; j++) {
					if (word != null){
						if (word == readDemo.HardWords[0, j] && word != string.Empty){
							print("MediumEqualsHard " + i + " -> " + j + " = " + word);
						}
					}
			}
		}
		//HardHard
		for (int i = 1; i < readDemo.hardLength; i++){
			word = readDemo.HardWords[0, i];
			for (int j = 1; j < readDemo.hardLength; j++) {
					if (word != null){
						if (word == readDemo.HardWords[0, j] && i < j && word != string.Empty){
							print("HardEqualsHard " + i + " -> " + j + " = " + word);
						}
					}
			}
		}
	}
}
