using UnityEngine;
using Xunit;

public class MenuTests : Session
{
    [Fact]
    public void ResetScoreClearsProgressAndKeepsTheDisc()
    {
        Run("pref 3 3", "pref L5 150", "pref P5 1", "pref L18 300", "pref coins 900", "pref ShildLvl 3.0", "pref BrakeLvl 2.0", "pref selectdisk 3",
            "add Reset ResetScore", "frame", "Reset OnMouseDown");

        foreach (var key in new[] { "1", "3", "7", "L1", "L5", "P5", "L18", "P18", "coins" })
            Assert.Equal(0, PlayerPrefs.GetInt(key));
        Assert.Equal(0f, PlayerPrefs.GetFloat("ShildLvl"));
        Assert.Equal(0f, PlayerPrefs.GetFloat("BrakeLvl"));
        Assert.Equal(3, PlayerPrefs.GetInt("selectdisk"));
    }
}
