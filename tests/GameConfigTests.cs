/*
 * Checks GameConfig's boot and its two formatters by driving it the way the engine would. Boot
 * builds an instance, gives it a music source and invokes its non-public Start by reflection. The
 * tests then compare the car list, the kept-on-load record, the music flag and the scene name with
 * fixed values. PlayerPrefs and those records are static for the whole run, so the money test
 * relies on no earlier save.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// One class, so xunit runs these tests one at a time: the stand-in's PlayerPrefs and records are static.
public class GameConfigTests
{
    // Creates GameConfig and calls its Start as the engine does.
    static GameConfig Boot()
    {
        GameConfig config = new GameConfig();
        // bgMusic is set before Start because the test later reads its enabled flag.
        config.bgMusic = new AudioSource();
        // NonPublic lets GetMethod find a private Start; Invoke with null passes no arguments.
        typeof(GameConfig).GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(config, null);
        return config;
    }

    [Fact]
    public void StartFillsTheCatalogueKeepsItselfTurnsMusicOnAndOpensTheGarage()
    {
        GameConfig config = Boot();

        // price, hacking price, top speed, level time, distance, prefab name, by iID
        object[][] cars =
        {
            new object[] { 1000, 0, 160, 100, 3, "Cars/Car_12" },
            new object[] { 3500, 1500, 140, 170, 5, "Cars/Car_32" },
            new object[] { 7000, 2400, 180, 140, 4, "Cars/Car_39" },
            new object[] { 9000, 3500, 200, 50, 2, "Cars/Car_14" },
            new object[] { 12000, 7000, 240, 140, 7, "Cars/Car_26" },
            new object[] { 15000, 9000, 260, 120, 6, "Cars/Car_29" },
            new object[] { 25000, 12000, 280, 130, 7, "Cars/Car_22" },
            new object[] { 40000, 14000, 300, 145, 10, "Cars/Car_4" },
        };
        Assert.Equal(cars.Length, config.CarInfos.Count);
        for (int i = 0; i < cars.Length; i++)
        {
            CarInfo car = config.CarInfos[i];
            Assert.Equal(i, car.iID);
            // Rows are compared as object arrays element by element, so the boxed ints match by
            // value.
            Assert.Equal(cars[i], new object[] { car.nPrice, car.nHackingPrice, car.nMaxSpeed, car.nLevelTime, car.nDist, car.sPrefabName });
        }
        Assert.Contains(config.gameObject, Object.keptOnLoad);
        Assert.True(config.bgMusic.enabled);
        Assert.Equal("Garage", SceneManager.loadedSceneName);
    }

    // The only test that saves money, so the first Start sees a new player.
    [Fact]
    public void StartReadsSavedMoneyElseKeeps1500()
    {
        Assert.Equal(1500, Boot().nMoney);

        // The first boot saw no saved key and kept 1500; this one reads back 25000.
        PlayerPrefs.SetInt("nMoney", 25000);
        Assert.Equal(25000, Boot().nMoney);
    }

    /// <summary>
    /// Grouping stops at nine digits: 1234567890 has ten and comes back ungrouped.
    /// </summary>
    [Theory]
    [InlineData(999, "999")]
    [InlineData(1234, "1,234")]
    [InlineData(12345, "12,345")]
    [InlineData(123456, "123,456")]
    [InlineData(1234567, "1,234,567")]
    [InlineData(12345678, "12,345,678")]
    [InlineData(123456789, "123,456,789")]
    [InlineData(1234567890, "1234567890")]
    [InlineData(-1500, "-1,500")]
    public void ConvertMoneyToStringGroupsThousands(int money, string expected)
    {
        Assert.Equal(expected, new GameConfig().ConvertMoneyToString(money));
    }

    /// <summary>
    /// Minutes never roll into hours, so 3600 gives 60:00; 125 gives 02:05.
    /// </summary>
    [Theory]
    [InlineData(59, "00:59")]
    [InlineData(125, "02:05")]
    [InlineData(3600, "60:00")]
    public void ConvertTimeToStringGivesMinutesAndSeconds(int seconds, string expected)
    {
        Assert.Equal(expected, new GameConfig().ConvertTimeToString(seconds));
    }
}
