using UnityEngine;

/// <summary>
/// Deals a card. SwitchWords copies five fields of a random entry from ReadDemo's table for
/// difficulty 0, 1 or 2 into word and sets punkte to 1, 2 or 3. Difficulty 3 blanks all five
/// fields.
/// </summary>
public class Words : MonoBehaviour {

	public int maxNumb;
	public int punkte;

	private int easyNumber;
	private int mediumNumber;
	private int hardNumber;
	public string[] word;
	public ReadDemo readDemo;
	
	void Start () {
		punkte = 0;
	}

	public void SwitchWords (int welchePunkteFrage) {

		if(welchePunkteFrage == 3){
			word[0] = string.Empty;
			word[1] = string.Empty;
			word[2] = string.Empty;
			word[3] = string.Empty;
			word[4] = string.Empty;
		}
		
		if (welchePunkteFrage == 0) {
			
			// The int form of Random.Range excludes the upper bound, so with easyLength 10 the
			// entry is 1 to 8.
			easyNumber = Random.Range (1, readDemo.easyLength-1);
			punkte = 1;
			// Both word and the table's first dimension need at least five slots.
			for (int x = 0; x < 5; x++) {
				word [x] = readDemo.EasyWords [x, easyNumber];
			}
		}

		else if (welchePunkteFrage == 1) {
			mediumNumber = Random.Range (1, readDemo.mediumLength-1);
			punkte = 2;
			for (int x = 0; x < 5; x++) {
				word [x] = readDemo.MediumWords [x, mediumNumber];
			}
		}
		else if (welchePunkteFrage == 2) {
			hardNumber = Random.Range (1, readDemo.hardLength-1);
			punkte = 3;
			for (int x = 0; x < 5; x++) {
				word [x] = readDemo.HardWords [x, hardNumber];
			}
		}
	}
}
