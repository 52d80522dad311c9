/*
 * Builds random full names from the Names text resource and shows them in NameText, saving the
 * latest under the ChallOpName preference.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class nameGenerator : MonoBehaviour
{
    public static nameGenerator instance;

    public List<string> firstnames;
    public List<string> surnames;

    public Text NameText;

    void Start()
    {
        TextAsset textFile = (TextAsset)Resources.Load("Names");
        // Carriage returns are stripped first so that \r\n line endings leave no trailing \r on
        // each name.
        string[] lines = textFile.text.Replace("\r", string.Empty).Split("\n"[0]);

        // Lines before any header go to first names. Headers switch the target list, blank lines
        // are dropped, and names are appended to whatever the lists already hold; e.g.
        // FirstNames:, Red, blank, SurNames:, Fox gives [Red] and [Fox].
        bool readingFirstNames = true;
        for (int i = 0; i < lines.Length; i++)
        {
            if (lines[i] == "FirstNames:")
            {
                readingFirstNames = true;
                Debug.Log("adding first names");

            }
            else if (lines[i] == "SurNames:")
            {
                readingFirstNames = false;
                Debug.Log("adding surnames");

            }
            else if (lines[i] != string.Empty)
            {
                if (readingFirstNames)
                {
                    firstnames.Add(lines[i]);
                }
                else
                {
                    surnames.Add(lines[i]);
                }
            }
        }
    }

    string generateName()
    {
        string name;
        string firstname;
        string surname;

        // The upper bound is excluded, so any index from 0 to Count-1 can be chosen. Both lists
        // need at least one name.
        firstname = firstnames[Random.Range(0, firstnames.Count)];
        surname = surnames[Random.Range(0, surnames.Count)];

        name = firstname + " " + surname;

        return (name);

    }
    public void NameScreen()
    {
  NameText.text = generateName();
  PlayerPrefs.SetString("ChallOpName", NameText.text);
    }
}
