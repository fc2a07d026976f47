/*
 * Parses three CSV text assets into string grids, one per difficulty, and passes each grid to
 * readDemo in Start. SplitCSVFile splits the text into lines and hands each line to SplitCSVLine
 * for its fields.
 */
using UnityEngine;
using System.Text.RegularExpressions;
using System.Linq;

public class CSVReader : MonoBehaviour {
	
	public TextAsset EasyFile;
	public TextAsset MediumFile;
	public TextAsset HardFile;
	
	public ReadDemo readDemo;	
	
	public void Start () {	
		string[,] gridEasy = SplitCSVFile (EasyFile.text);
		readDemo.SaveEasyData(gridEasy);
		string[,] gridMedium = SplitCSVFile (MediumFile.text);
		readDemo.SaveMediumData(gridMedium);
		string[,] gridHard = SplitCSVFile (HardFile.text);
		readDemo.SaveHardData(gridHard);
	}
	
	public static string[,] SplitCSVFile (string csvText) {
		string[] lines = csvText.Split ("\n"[0]); 
		int width = 0;
		for (int i=0;i<lines.Length;i++) {
			string[] row = SplitCSVLine(lines[i]);
			width = Mathf.Max(width, row.Length);
		}
		// The grid is indexed [column, row] with one spare column and one spare row, and cells
		// with no field stay null: the text "a,b\nc" gives a 3×3 grid where [1,0] is "b" and [1,1]
		// is null.
		string[,] outputGrid = new string[width + 1, lines.Length + 1];
		for (int y = 0; y < lines.Length; y++) {
			string[] row = SplitCSVLine(lines[y]);
			for (int x = 0; x < row.Length; x++) {
				outputGrid[x,y] = row[x];
			}
		}
		
		return outputGrid;
}
	public static string[] SplitCSVLine (string line) {
		// Matches lines separated by commas but not those comma's inside double-quoted strings
		return Regex.Matches(line, "(((?<x>(?=[,\\r\\n]+))|\"(?<x>([^\"]|\"\")+)\"|(?<x>[^,\\r\\n]+)),?)", RegexOptions.ExplicitCapture).Cast<Match>().Select(m=>m.Groups[1].Value).ToArray();
	}
}
