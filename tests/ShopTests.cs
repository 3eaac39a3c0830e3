/*
 * Tests for the shop: shield and brake upgrades and their prices, the upgrade indicator, the coin
 * label, buying and choosing discs, the disc preview and rotation, scrolling, buying diamonds, the
 * shop panels, items and small buttons. Prices and owned items live in saved values ("coins",
 * "diamonds", "ShildLvl", "BrakeLvl", "selectdisk" and per-disc keys), which each test sets before
 * adding objects and reads afterward. AddDiscShop wires the buy button, confirm dialog and disc
 * icon to the same Yes and No objects, and the disc tests drive that flow. Static flags such as
 * Areusure.yes, ItemScript.bought and ShopOpenButtonDiamonds.shopisopen show state shared between
 * buttons.
 */
using UnityEngine;
using Xunit;

public class ShopTests : Session
{
    [Fact]
    public void ShieldUpgradeBuysLevelsWhileCoinsCoverThePrice()
    {
        // From level 1 with 600 coins one click buys level 2 for 250, leaving 350; the next price
        // of 500 is then above 350.
        Run("pref coins 600", "pref ShildLvl 1.0", "add Shield ShildUpgrade coste=1", "frame", "Shield OnMouseDown", "frame");
        var shield = Script<ShildUpgrade>("Shield");
        Assert.Equal(2f, PlayerPrefs.GetFloat("ShildLvl"));
        Assert.Equal(350, PlayerPrefs.GetInt("coins"));
        Assert.Equal("Shield.level2", shield.maintexture.texture.name);
        Assert.Equal("500", shield.pricetext.text);
        Assert.False(shield.upgradable);

        // OnMouseUp comes before the next click; with too few coins the click changes nothing and
        // the text turns red.
        Run("Shield OnMouseUp", "Shield OnMouseDown", "frame");
        Assert.Equal(2f, PlayerPrefs.GetFloat("ShildLvl"));
        Assert.Equal(Color.red, shield.upgradetext.color);
        Assert.False(shield.upgradabletexture.enabled);
    }

    [Fact]
    public void ShieldUpgradeIsFreeAtZeroAndStopsAtMax()
    {
        // Level 0 shows " Free", and two clicks without a mouse-up in between buy only one level,
        // at no cost.
        Run("pref coins 5000", "add Shield ShildUpgrade coste=1", "frame");
        var shield = Script<ShildUpgrade>("Shield");
        Assert.Equal(" Free", shield.pricetext.text);
        Run("Shield OnMouseDown", "Shield OnMouseDown", "frame");
        Assert.Equal(1f, PlayerPrefs.GetFloat("ShildLvl"));
        Assert.Equal(5000, PlayerPrefs.GetInt("coins"));

        // Levels 2 to 4 cost 250, 500 and 750, leaving 3500; at level 4 the text reads max and the
        // price is dashed.
        for (int i = 0; i < 4; i++) Run("Shield OnMouseUp", "Shield OnMouseDown", "frame");
        Assert.Equal(4f, PlayerPrefs.GetFloat("ShildLvl"));
        Assert.Equal(5000 - 250 - 500 - 750, PlayerPrefs.GetInt("coins"));
        Assert.Equal("   max", shield.upgradetext.text);
        Assert.Equal("-------", shield.pricetext.text);
        Assert.Equal("Shield.level4", shield.maintexture.texture.name);
    }

    [Fact]
    public void BrakeUpgradeBuysLevelsForItsPrice()
    {
        // Brake level 3 costs 1500, which 2000 coins cover; buying reaches the top level 4 and
        // leaves 500.
        Run("pref coins 2000", "pref BrakeLvl 3.0", "add Brake BrakeUpgrade coste=2", "frame 2");
        var brake = Script<BrakeUpgrade>("Brake");
        Assert.Equal("1500", brake.pricetext.text);
        Assert.True(brake.upgradabletexture.enabled);
        Run("Brake OnMouseDown", "frame");
        Assert.Equal(4f, PlayerPrefs.GetFloat("BrakeLvl"));
        Assert.Equal(500, PlayerPrefs.GetInt("coins"));
        Assert.Equal("Brake.level4", brake.maintexture.texture.name);
        Assert.Equal("   max", brake.upgradetext.text);

        // 100 coins cannot buy brake level 3, so the level stays 2 and the text is red.
        Run("pref coins 100", "pref BrakeLvl 2.0", "add Brake2 BrakeUpgrade coste=2", "frame", "Brake2 OnMouseDown", "frame");
        Assert.Equal(2f, PlayerPrefs.GetFloat("BrakeLvl"));
        Assert.Equal(Color.red, Script<BrakeUpgrade>("Brake2").upgradetext.color);
    }

    [Fact]
    public void UpgradeIndicatorShowsWhenCoinsReachTheNextLevel()
    {
        // With shield 2 and brake 4, 2499 coins keep the indicator off and 2500 turn it on; brake
        // 3 turns it off again, and brake 0 with no coins turns it on.
        Run("pref ShildLvl 2.0", "pref BrakeLvl 4.0", "pref coins 2499", "add Indicator CanUpgradeScript", "frame");
        Assert.False(Script<GUITexture>("Indicator").enabled);
        Run("pref coins 2500", "frame");
        Assert.True(Script<GUITexture>("Indicator").enabled);
        Run("pref BrakeLvl 3.0", "frame");
        Assert.False(Script<GUITexture>("Indicator").enabled);
        Run("pref BrakeLvl 0.0", "pref coins 0", "frame");
        Assert.True(Script<GUITexture>("Indicator").enabled);
    }

    [Fact]
    public void ShopCoinLabelShowsCoinsAndGAddsFiveHundred()
    {
        Run("pref coins 70", "add Label CoinsShopText", "frame");
        Assert.Equal("70", Script<GUIText>("Label").text);
        Assert.Equal(Color.cyan, Script<CoinsShopText>("Label").box1.color);
        // Key g adds 500 to the saved coins (70 to 570), and the label shows it a frame later.
        Run("key g", "frame", "frame");
        Assert.Equal(570, PlayerPrefs.GetInt("coins"));
        Assert.Equal("570", Script<GUIText>("Label").text);
    }

    /// <summary>
    /// Shared settings that make every object in the disc shop refer to disc 2.
    /// </summary>
    const string Disc2 = "itemnumberstring=2 itemnumber=2";

    void AddDiscShop(int coins)
    {
        // Yes, No and the confirm object are added before the buy button and icon that reference
        // them with @.
        Run($"pref coins {coins}", "add YesGui YesButton itemnumber=2 itemnumber2=2 discnumber=2 price=600", "add NoGui",
            "add Sure Areusure yesgui=@YesGui no=@NoGui",
            "add Buy BuyButton price=600 yes=@YesGui no=@NoGui " + Disc2,
            "add Disc IconDiskScript buybutton=@Buy yes=@YesGui no=@NoGui " + Disc2, "frame");
    }

    [Fact]
    public void BuyingADiscPaysOwnsAndSelectsIt()
    {
        // 1000 coins cover the 600 price, so the buy button is green; the disc is not owned yet.
        AddDiscShop(1000);
        Assert.Equal("Buy.buybuttongreen", Texture("Buy"));
        Assert.Equal("Disc.noowned", Texture("Disc"));
        Assert.Contains("Disc plays animation ButtonsOut", Run("Disc OnMouseDown"));
        Assert.Contains("Buy plays animation Sure", Run("Buy OnMouseDown"));

        // Confirming takes 600 (1000 to 400), saves 2 under key "2" and hides the confirm panel.
        var paid = Run("touch Began YesGui", "YesGui OnMouseDown", "frame");
        Assert.Contains("YesGui.AnimToPlay plays animation Yes", paid);
        Assert.True(Areusure.yes);
        Assert.Equal(0f, host.Find("Sure").transform.localScale.x);
        Assert.Equal(400, PlayerPrefs.GetInt("coins"));
        Assert.Equal(2, PlayerPrefs.GetInt("2"));
        // The disc becomes selected only on the seventh frame after paying.
        Run("frame 6");
        Assert.Equal(0, PlayerPrefs.GetInt("selectdisk"));
        Run("frame");
        Assert.Equal(2, PlayerPrefs.GetInt("selectdisk"));

        Assert.Equal("Disc.owned", Texture("Disc"));
        // An owned disc offers Use instead of Buy, and the buy button then prints nothing.
        Assert.Contains("Disc plays animation UseOut", Run("Disc OnMouseDown"));
        Assert.Equal("", Run("Buy OnMouseDown"));
    }

    [Fact]
    public void TooFewCoinsKeepTheBuyConfirmShutAndATouchOutsideClosesPanels()
    {
        // 500 coins are under the 600 price: red button and price, and Buy does not open the
        // confirm.
        AddDiscShop(500);
        Assert.Equal("Buy.buybuttonred", Texture("Buy"));
        Assert.Equal(Color.red, Script<YesButton>("YesGui").pricetext.color);
        Assert.Equal("", Run("Buy OnMouseDown"));

        Run("pref coins 700", "frame", "Disc OnMouseDown", "Buy OnMouseDown");
        // A touch outside closes both the disc panel and the confirm, clears Areusure.yes and
        // spends nothing.
        var closed = Run("touch Began 5 500", "frame");
        Assert.Contains("Disc plays animation ButtonsOutReverse", closed);
        Assert.Contains("Buy plays animation SureReverse", closed);
        Assert.False(Areusure.yes);
        Assert.Equal(700, PlayerPrefs.GetInt("coins"));
    }

    [Fact]
    public void ChoosingAnOwnedDiscSelectsIt()
    {
        // Only disc 3 is owned (key "3" is 3), so disc 3 shows a texture and disc 4 shows none.
        Run("pref 3 3", "pref selectdisk 1", "add Disc3 DiskSelect boughta=3 othernumber=3", "add Disc4 DiskSelect boughta=4 othernumber=4",
            "add Use UseButton discnumber=4", "frame");
        Assert.Equal("Disc3.NormalTexture", Texture("Disc3"));
        Assert.Null(Texture("Disc4"));

        // Clicking the unowned disc 4 prints nothing; clicking disc 3 selects it.
        Assert.Equal("", Run("Disc4 OnMouseDown"));
        var picked = Run("Disc3 OnMouseDown", "frame");
        Assert.Contains("Disc3.animtoplay plays its animation", picked);
        Assert.Contains("Disc3 plays a sound", picked);
        Assert.Equal(3, PlayerPrefs.GetInt("selectdisk"));
        Assert.Equal("Disc3.SelectedTexture", Texture("Disc3"));

        // The Use button selects disc 4 only on the seventh frame after its click.
        Assert.Contains("Use.animtoplay plays its animation", Run("Use OnMouseDown", "frame 6"));
        Assert.Equal(3, PlayerPrefs.GetInt("selectdisk"));
        Run("frame");
        Assert.Equal(4, PlayerPrefs.GetInt("selectdisk"));
    }

    [Fact]
    public void PreviewShowsACopyOfTheSelectedDiscOnly()
    {
        // Each preview copies its prefab only while its disc is selected; the copy appears on the
        // tenth frame.
        Run("pref selectdisk 2", "prefab Disc2 DestroyPrefab disknumber=2", "add Preview2 SwitchDiscs disk=@Disc2 selectdiskint=2",
            "prefab Disc3 DestroyPrefab disknumber=3", "add Preview3 SwitchDiscs disk=@Disc3 selectdiskint=3", "frame 9");
        Assert.Throws<System.ArgumentException>(() => host.Find("Disc2(Clone)"));
        Run("frame");
        var first = host.Find("Disc2(Clone)");
        Assert.Same(host.Find("Preview2").transform, first.transform.parent);
        Assert.Throws<System.ArgumentException>(() => host.Find("Disc3(Clone)"));

        // Selecting disc 3 destroys the disc 2 copy and puts a disc 3 copy under Preview3, within
        // two frames.
        Run("pref selectdisk 3", "frame 2");
        Assert.True(first == null);
        var third = host.Find("Disc3(Clone)");
        Assert.Same(host.Find("Preview3").transform, third.transform.parent);

        Run("pref selectdisk 2", "frame 2");
        Assert.True(third == null);
        Assert.Same(host.Find("Preview2").transform, host.Find("Disc2(Clone)").transform.parent);
        // Switching back leaves a single DestroyPrefab object, so old copies do not pile up.
        Assert.Single(Object.FindObjectsOfType(typeof(DestroyPrefab)));
    }

    [Fact]
    public void DiscColoursAreSetAndADragRotatesThePreview()
    {
        Run("add Rotate RotateScript", "frame");
        var rotate = Script<RotateScript>("Rotate");
        Assert.Equal(Color.yellow, rotate.material2.color);
        Assert.Equal("Rotate.mat7tex", rotate.material7.mainTexture.name);
        // A horizontal drag of 90 gives y -0.7071 and w 0.7071, which is a quarter turn of minus
        // 90 degrees about y.
        Run("touch Moved 5 5 90 0", "frame");
        var rotation = host.Find("Rotate").transform.rotation;
        Assert.Equal(-0.7071f, rotation.y, 3);
        Assert.Equal(0.7071f, rotation.w, 3);
        // A touch Began with the same numbers does not rotate, so only moves count.
        Run("touch Began 5 5 90 0", "frame");
        Assert.Equal(-0.7071f, host.Find("Rotate").transform.rotation.y, 3);
    }

    [Fact]
    public void ShopScrollsByVerticalDragsOverTheShopUntilAnEnd()
    {
        Run("add List ScrollScript1", "frame");
        var list = host.Find("List").transform;
        var start = list.position.y;
        // A drag of 30 over the shop area moves the list up by 0.1; the same drag outside it does
        // nothing.
        Run("touch Moved List.guishop 0 30", "frame");
        Assert.Equal(start + 0.1f, list.position.y, 4);
        Run("touch Moved 5 500 0 30", "frame");
        Assert.Equal(start + 0.1f, list.position.y, 4);
        Run("List OnCollisionEnter2D endup", "touch Moved List.guishop 0 30", "frame");
        Assert.Equal(start + 0.1f, list.position.y, 4);
        // After leaving "endup", a drag of -60 moves the list down by 0.2, to start minus 0.1.
        Run("List OnCollisionExit2D endup", "touch Moved List.guishop 0 -60", "frame");
        Assert.Equal(start - 0.1f, list.position.y, 4);
    }

    [Fact]
    public void DiamondsAreBoughtOnASecondClickUnlessATouchElsewhereCancels()
    {
        Run("pref diamonds 4", "add Pack BuyDiamondsScript recompensa=50", "frame");
        // The first click only shows the clicked texture; an outside touch cancels it, so the next
        // click buys nothing.
        Run("Pack OnMouseDown");
        Assert.Equal("Pack.ClickedTexture", Texture("Pack"));
        Run("touch Began 5 500", "frame", "Pack OnMouseDown");
        Assert.Equal(4, PlayerPrefs.GetInt("diamonds"));

        // After a touch on the pack itself, the click adds the reward of 50 (4 to 54) and resets
        // the texture.
        Run("touch Began Pack", "frame", "Pack OnMouseDown");
        Assert.Equal(54, PlayerPrefs.GetInt("diamonds"));
        Assert.Equal("Pack.NormalTexture", Texture("Pack"));
    }

    [Fact]
    public void OneShopPanelIsOpenAtATime()
    {
        Run("add Diamonds ShopOpenButtonDiamonds", "add Gold ShopOpenButtonGold AnimToPlay2=@Diamonds.AnimToPlay",
            "add Close CloseShop", "add Upgrade KeyOpenUpgrade", "frame");
        // Opening gold while diamonds is open closes diamonds and clears shopisopen; a second gold
        // click closes gold.
        Assert.Contains("Diamonds.AnimToPlay plays animation ShopOpen", Run("Diamonds OnMouseDown"));
        var gold = Run("Gold OnMouseDown");
        Assert.Contains("Gold.AnimToPlay plays animation ShopOpen", gold);
        Assert.Contains("Diamonds.AnimToPlay plays animation ShopClose", gold);
        Assert.False(ShopOpenButtonDiamonds.shopisopen);
        Assert.Contains("Gold.AnimToPlay plays animation ShopClose", Run("Gold OnMouseDown"));

        // CloseShop clears shopisopen, so the next diamonds click opens the panel again.
        Run("Diamonds OnMouseDown", "Close OnMouseDown");
        Assert.False(ShopOpenButtonDiamonds.shopisopen);
        Assert.Equal("Close.ClickedTexture", Texture("Close"));
        Assert.Contains("ShopOpen", Run("Diamonds OnMouseDown"));

        // The upgrade key toggles between open and close on each click.
        Assert.Contains("Upgrade.AnimToPlay plays animation OpenAnim", Run("Upgrade OnMouseDown"));
        Assert.Contains("Upgrade.AnimToPlay plays animation CloseAnim", Run("Upgrade OnMouseDown"));
    }

    [Fact]
    public void ItemIsBoughtThroughItsConfirmDialog()
    {
        // Price 50; touches on IitemF alternate ButtonsOut and its reverse, and a Stationary touch
        // changes nothing.
        Run("pref coins 120", "add Item ItemScript buybutton=@Item ItemNumber=2 othernumber=2", "frame");
        Assert.Equal("50", Script<ItemScript>("Item").pricegui.text);
        Assert.Contains("ButtonsOut", Run("touch Began Item.IitemF", "frame"));
        Assert.DoesNotContain("ButtonsOutReverse", Run("touch Stationary Item.IitemF", "frame"));
        Assert.Contains("ButtonsOutReverse", Run("touch Began Item.IitemF", "frame"));
        // A touch Ended on the item opens its confirm and sets buying; a touch Ended outside
        // closes it and spends nothing.
        var opened = Run("touch Ended Item", "frame");
        Assert.Contains("Item.sure plays animation Sure animation", opened);
        Assert.True(Script<ItemScript>("Item").buying);
        Assert.Contains("Sure animation close", Run("touch Ended 5 500", "frame"));
        Assert.False(Script<ItemScript>("Item").buying);
        Assert.Equal(120, PlayerPrefs.GetInt("coins"));

        Run("touch Ended Item", "frame");
        Assert.Contains("Sure animation close", Run("touch Ended Item.no", "frame"));
        Assert.False(ItemScript.bought);

        // Yes buys: bought is set, 120 minus 50 leaves 70, and "bought2" is 2; a later touch
        // writes 2 under "bought1" too.
        Run("touch Ended Item", "frame", "touch Ended Item.yes", "frame");
        Assert.True(ItemScript.bought);
        Assert.Equal(70, PlayerPrefs.GetInt("coins"));
        Assert.Equal(2, PlayerPrefs.GetInt("bought2"));
        Run("touch Stationary 5 500", "frame");
        Assert.Equal(2, PlayerPrefs.GetInt("bought1"));
    }

    [Fact]
    public void SmallButtonsPressAndHide()
    {
        Run("add Press Button", "add Hide transformscale", "add Hide2 transformscale", "frame");
        Assert.Contains("Press.AnimToPlay plays its animation", Run("Press OnMouseDown"));
        Assert.Equal("Press.ClickedTexture", Texture("Press"));
        Run("Press OnMouseUp");
        Assert.Equal("Press.NormalTexture", Texture("Press"));

        // An outside touch leaves the hide object at scale 0.08; a touch on it, or a click on
        // another, hides it and the other with scale 0.
        Run("touch Began 5 500", "frame");
        Assert.Equal(0.08f, host.Find("Hide").transform.localScale.x);
        Run("touch Began Hide", "frame", "Hide2 OnMouseDown");
        Assert.Equal(0f, host.Find("Hide").transform.localScale.x);
        Assert.Equal(0f, host.Find("Hide2").transform.localScale.x);
    }
}
