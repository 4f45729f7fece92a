/*
 * Keeps the last awakened instance in a static property; ShowInterstial shows an ad only when the
 * ad network reports one ready.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class AdManager : MonoBehaviour
{
    public static AdManager Instance { get; set; }

    void Awake()
    {
        Instance = this;
    }

    public void ShowInterstial()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
    }
}
