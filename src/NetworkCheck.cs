/*
 * Tests connectivity by fetching a page synchronously and looking for a marker in its first 80
 * characters. It shows Online and Purchase when the fetch fails and hides them when the marker is
 * found.
 */
using System;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using UnityEngine;

public class NetworkCheck : MonoBehaviour
{
    public GameObject Online,Purchase;
    public static NetworkCheck instance;

    /// <summary>
    /// Blocks the calling thread until a response arrives. Any exception returns "", and a status
    /// outside 200 to 298 also leaves the result empty.
    /// </summary>
    public string GetHtmlFromUri(string resource)
    {
        string html = string.Empty;

        HttpWebRequest req = (HttpWebRequest)WebRequest.Create(resource);
        try
        {
            using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
            {
                bool isSuccess = (int)resp.StatusCode < 299 && (int)resp.StatusCode >= 200;
                if (isSuccess)
                {
                    using (TextReader reader = new StreamReader(resp.GetResponseStream()))
                    {
                        //We will read data via the response stream
                        char[] cs = new char[80];
                        // A single Read fills at most 80 characters. All 80 array slots are
                        // appended, so unfilled slots add '\0' characters and a successful
                        // response never produces an empty string.
                        reader.Read(cs, 0, cs.Length);
                        foreach (char ch in cs)
                        {
                            html += ch;
                        }
                    }
                }
            }
        }
        catch
        {
            return "";
        }
        return html;
    }

    public void CheckIn()
    {
        //Do connection test
        string htmlText = GetHtmlFromUri("http://google.com");
        // A result that is neither empty nor contains the marker leaves both objects unchanged.
        if (htmlText == "")
        {
            Online.SetActive(true);
            Purchase.SetActive(true);
            Debug.Log("Connection Not Found");
        }
        else if (htmlText.Contains("schema.org/WebPage"))
        {
            Online.SetActive(false);
            Purchase.SetActive(false);
            Debug.Log("Connection Found");
        }
    }
}
