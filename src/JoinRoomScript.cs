/*
 * Switches menu panels for creating or joining a room. It reads PlayerPrefs key "MultiOrSingle" to
 * choose panels and writes "IsJoin" to record the choice.
 */
using UnityEngine;

public class JoinRoomScript : MonoBehaviour
{
    public GameObject Creatroom;
    public GameObject ChoiseLivel;
    public GameObject LoadingM;
    public GameObject LoadingGarage;
    public GameObject IsOnline;

    void Start ()
    {
        // A stored 0 counts as single-player. A missing key also reads as 0, so the online panel
        // is hidden.
        if (PlayerPrefs.GetInt ("MultiOrSingle") == 0)
        {
            IsOnline.SetActive (false);
        }
    }


    public void GarageBack()
    {
        if (PlayerPrefs.GetInt ("MultiOrSingle") == 0)
        {
        LoadingGarage.SetActive (true);
        }else{
            Creatroom.SetActive (true);
        }
    }

    /// <summary>
    /// CorJ 0 records IsJoin 0 and opens level choice, and 1 records IsJoin 1 and shows loading.
    /// Any other value changes nothing.
    /// </summary>
    public void CreatORjoin(int CorJ)
    {
        if (CorJ == 0)
        {
            Creatroom.SetActive (false);
            ChoiseLivel.SetActive (true);
            PlayerPrefs.SetInt("IsJoin", 0);

        }

        if (CorJ == 1)
        {
            Creatroom.SetActive (false);
            PlayerPrefs.SetInt("IsJoin", 1);
            LoadingM.SetActive (true);

        }
    }

    public void backMultyplayer()
    {
        LoadingGarage.SetActive (true);
    }

    public void BackButton()
    {
        ChoiseLivel.SetActive (false);
        Creatroom.SetActive (true);
    }

}
