/*
 * Stores the three word tables handed to it. For each table it records a version cell, an entry
 * count and a text dump. Words later reads the tables and counts to deal cards.
 */
using UnityEngine;

public class ReadDemo : MonoBehaviour {

	public string[,] EasyWords;
	public string[,] MediumWords;
	public string[,] HardWords;
	public string easyVersionNmb;
	public string mediumVersionNmb;
	public string hardVersionNmb;
	public int easyLength;
	public int mediumLength;
	public int hardLength;
	public string easyoutputCheck;
	public string mediumoutputCheck;
	public string hardoutputCheck;
	public string outputCheck;

	public void SaveEasyData (string[,] Easy){
		EasyWords = Easy;
		// Entry 0 holds the version in cell [1,0], and Words only picks entries from 1 upward.
		easyVersionNmb = EasyWords[1,0];
		// Counts the entries along the second index; the first index selects one of an entry's
		// fields.
		easyLength = EasyWords.GetLength(1);
		
		easyoutputCheck = OutPutFormat (EasyWords);
		
		print ("EasyVersion" + easyVersionNmb);
	}


	public void SaveMediumData (string[,] Medium){
		MediumWords = Medium;
		mediumVersionNmb = MediumWords[1,0];
		mediumLength = MediumWords.GetLength(1);
		
		mediumoutputCheck = OutPutFormat (MediumWords);

		print ("MediumVersion" + mediumVersionNmb);
	}


	public void SaveHardData (string[,] Hard){
		HardWords = Hard;
		hardVersionNmb = HardWords[1,0];
		hardLength = HardWords.GetLength(1);

		hardoutputCheck = OutPutFormat (HardWords);

		print ("HardVersion" + hardVersionNmb);
	}

	/// <summary>
	/// Writes one line per second-index entry, with its fields separated by '|'.
	/// </summary>
	private string OutPutFormat (string[,] words){
		string outputtext = string.Empty;
		for (int y = 0; y < words.GetUpperBound(1); y++) {
			for (int x = 0; x < words.GetUpperBound(0); x++) {
				outputtext += words [x,y];
				outputtext += "|";

			}
			outputtext += "\n";
		}

		return outputtext;
	}
	
}
