/*
 * Builds the game's car catalogue and player state, then hands control to the Garage scene while
 * staying alive across scene loads. Start fills CarInfos with eight fixed entries, overwrites the
 * starting money from PlayerPrefs if a saved value exists, enables the background music and loads
 * "Garage". Other code reads the shared fields CarInfos, nMoney, nSelectedCar and curCarInfo from
 * this object, and uses its two helpers to format money and seconds for display.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

/// <summary>
/// Per-car stats. Any field Start leaves unset keeps the default written here; nChaseLevel is never
/// assigned in Start, so every catalogue entry has 1.
/// </summary>
public class CarInfo
{
    public int iID = 0;
    public int nPrice = 5000;
    public int nHackingPrice = 1000;
    public int nMaxSpeed = 150;
    public int nChaseLevel = 1;
    public int nDist = 100;
    public string sPrefabName = "Cars/Car_12";
    public int nLevelTime = 100;
}

public class GameConfig : MonoBehaviour {

    [HideInInspector]
    public CarInfo curCarInfo;

    public AudioSource bgMusic;
    public Sprite MainBGPreload;

    [HideInInspector]
    public bool bLoadCarsList = false;

    [HideInInspector]
    public List<CarInfo> CarInfos = new List<CarInfo>();

    [HideInInspector]
    public int nMoney = 1500;
    [HideInInspector]
    public int nSelectedCar = 1;

	void Start ()
    {
        // Without this, loading the Garage scene would destroy the object along with the catalogue
        // and money it holds.
        DontDestroyOnLoad(gameObject);

        CarInfo carinfo0 = new CarInfo();

        carinfo0.iID = 0;
        carinfo0.nPrice = 1000;
        carinfo0.nHackingPrice = 0;
        carinfo0.nMaxSpeed = 160;
        carinfo0.nLevelTime = 100;
        carinfo0.nDist = 3;

        CarInfos.Add(carinfo0);

        CarInfo carinfo1 = new CarInfo();
        carinfo1.iID = 1;
        carinfo1.nPrice = 3500;
        carinfo1.nHackingPrice = 1500;
        carinfo1.nMaxSpeed = 140;
        carinfo1.nLevelTime = 170;
        carinfo1.nDist = 5;
        CarInfos.Add(carinfo1);

        CarInfo carinfo2 = new CarInfo();
        carinfo2.iID = 2;
        carinfo2.nPrice = 7000;
        carinfo2.nHackingPrice = 2400;
        carinfo2.nMaxSpeed = 180;
        carinfo2.nLevelTime = 140;
        carinfo2.nDist = 4;
        CarInfos.Add(carinfo2);

        CarInfo carinfo3 = new CarInfo();
        carinfo3.iID = 3;
        carinfo3.nPrice = 9000;
        carinfo3.nHackingPrice = 3500;
        carinfo3.nMaxSpeed = 200;
        carinfo3.nLevelTime = 50;
        carinfo3.nDist = 2;
        CarInfos.Add(carinfo3);
        
        CarInfo carinfo4 = new CarInfo();
        carinfo4.iID = 4;
        carinfo4.nPrice = 12000;
        carinfo4.nHackingPrice = 7000;
        carinfo4.nMaxSpeed = 240;
        carinfo4.nLevelTime = 140;
        carinfo4.nDist = 7;
        CarInfos.Add(carinfo4);

        CarInfo carinfo5 = new CarInfo();
        carinfo5.iID = 5;
        carinfo5.nPrice = 15000;
        carinfo5.nHackingPrice = 9000;
        carinfo5.nMaxSpeed = 260;
        carinfo5.nLevelTime = 120;
        carinfo5.nDist = 6;
        CarInfos.Add(carinfo5);

        CarInfo carinfo6 = new CarInfo();
        carinfo6.iID = 6;
        carinfo6.nPrice = 25000;
        carinfo6.nHackingPrice = 12000;
        carinfo6.nMaxSpeed = 280;
        carinfo6.nLevelTime = 130;
        carinfo6.nDist = 7;
        CarInfos.Add(carinfo6);

        CarInfo carinfo7 = new CarInfo();
        carinfo7.iID = 7;
        carinfo7.nPrice = 40000;
        carinfo7.nHackingPrice = 14000;
        carinfo7.nMaxSpeed = 300;
        carinfo7.nLevelTime = 145;
        carinfo7.nDist = 10;
        CarInfos.Add(carinfo7);

        // Prefab paths are set after the entries were added to the list; this still updates the
        // listed entries because CarInfo is a class and the list holds references to these same
        // objects.
        carinfo0.sPrefabName = "Cars/Car_12";
        carinfo1.sPrefabName = "Cars/Car_32";
        carinfo2.sPrefabName = "Cars/Car_39";
        carinfo3.sPrefabName = "Cars/Car_14";
        carinfo4.sPrefabName = "Cars/Car_26";
        carinfo5.sPrefabName = "Cars/Car_29";
        carinfo6.sPrefabName = "Cars/Car_22";
        carinfo7.sPrefabName = "Cars/Car_4";

        // Money is only overwritten when the "nMoney" key exists, so a first run keeps the field
        // default of 1500.
        LoadGameData();

        bgMusic.enabled = true;
        SceneManager.LoadScene("Garage");
	}

    void LoadGameData()
    {
        if(PlayerPrefs.HasKey("nMoney"))
        {
            nMoney = PlayerPrefs.GetInt("nMoney");
        }
    }

    /// <summary>
    /// Removes a leading minus sign, inserts commas by digit count, then puts the sign back. For
    /// example, -1234567 becomes "1234567" (7 digits), then "1,234,567", then "-1,234,567". Values
    /// with fewer than 4 or more than 9 digits are returned without commas.
    /// </summary>
    public string ConvertMoneyToString(int nMoney)
    {
        string str = nMoney.ToString();
        bool negative = false;

        if (str.Substring(0, 1) == "-")
        {
            negative = true;
            str = str.Substring(1, str.Length - 1);
        }

        if (str.Length == 4)
        {
            str = str.Substring(0, 1) + ',' + str.Substring(1, 3);
        }
        else if (str.Length == 5)
        {
            str = str.Substring(0, 2) + ',' + str.Substring(2, 3);
        }
        else if (str.Length == 6)
        {
            str = str.Substring(0, 3) + ',' + str.Substring(3, 3);
        }
        else if (str.Length == 7)
        {
            str = str.Substring(0, 1) + ',' + str.Substring(1, 3) + ',' + str.Substring(4, 3);
        }
        else if (str.Length == 8)
        {
            str = str.Substring(0, 2) + ',' + str.Substring(2, 3) + ',' + str.Substring(5, 3);
        }
        else if (str.Length == 9)
        {
            str = str.Substring(0, 3) + ',' + str.Substring(3, 3) + ',' + str.Substring(6, 3);
        }
        if (negative)
        {
            str = "-" + str;
        }
        return str;
    }

    /// <summary>
    /// Splits seconds into minutes by subtracting 60 repeatedly, then zero-pads each part to two
    /// digits. For example, 125 gives m = 2 and s = 5, producing "02:05".
    /// </summary>
    public string ConvertTimeToString(int ns)
    {
        string ret = string.Empty;
        int m = 0;
        int s = ns;
        if(s >= 60)
        {
            while(s >= 60)
            {
                m++;
                s-=60;
            }
        }
        // Padding only adds a leading zero for values under 10; 100 or more minutes print in full,
        // so 6000 gives "100:00".
        if(m < 10)
        {
            ret = "0" + m.ToString();
        }
        else
        {
            ret = m.ToString();        
        }
        ret += ":";
        if(s < 10)
        {
            ret += "0" + s.ToString();
        }
        else
        {
            ret += s.ToString();
        }
        return ret;
    }
}
