/*
 * When the scene starts, writes the lines "1" and "2" to Waveform.txt in the Application.dataPath
 * folder, replacing any earlier content.
 */
using System.IO;
using UnityEngine;

public class texting : MonoBehaviour
{
	string[] Contents =new string[]{"1","2"};
    
	/// <summary>
	/// Creates the text.
	/// </summary>
	/// <param name="Content">Content.</param> 
	void CreateTxt(string[] Content)
	{
		
		string path = Application.dataPath + "/Waveform.txt";
		
		if (!File.Exists(path))
		{
			File.WriteAllText(path, string.Empty);
		}
		
		
		File.WriteAllLines(path, Content);
		
		
	}
    void Start()
	{
		CreateTxt(Contents);
	}

    void Update()
    {
    }
    
}
