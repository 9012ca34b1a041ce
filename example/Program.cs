// Does the engine's part for GameConfig: gives it its music source, calls its Start, and prints
// what the boot left. An argument is saved first as the player's money; none is a new player.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

if (args.Length > 0)
{
    PlayerPrefs.SetInt("nMoney", int.Parse(args[0]));
}

GameConfig config = new GameConfig();
config.bgMusic = new AudioSource();
typeof(GameConfig).GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(config, null);

Console.WriteLine("Scene: " + SceneManager.loadedSceneName);
Console.WriteLine("Music on: " + config.bgMusic.enabled);
Console.WriteLine("Money: " + config.ConvertMoneyToString(config.nMoney));
foreach (CarInfo car in config.CarInfos)
{
    Console.WriteLine(car.iID + "  " + car.sPrefabName + "  price " + config.ConvertMoneyToString(car.nPrice)
        + "  top speed " + car.nMaxSpeed + "  level time " + config.ConvertTimeToString(car.nLevelTime));
}
