/*
 * Checks ClanSelect, a script on a button that reacts to one chosen UI message by tinting the
 * widgets of its target, and the target's children when includeChildren is set. The same message
 * also sets MyGlobals.Clans from the signed-in player's clan. The constructor loads a fresh scene
 * and resets the static UI state and MyGlobals.Clans, since these persist between tests. It then
 * wires the button to a target holding one UISprite and selects the button under the controller
 * scheme. Each test signs a player in and sends messages to the button.
 */
using UnityEngine;
using Xunit;

public class ClanSelectTests
{
    readonly GameObject button, target;
    readonly UIWidget widget;
    readonly ClanSelect select;

    public ClanSelectTests()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("test");
        UICamera.currentScheme = UICamera.ControlScheme.Controller;
        UICamera.hoveredObject = null;
        MyGlobals.Clans = false;
        new GameObject("server").AddComponent<ServerConnection>();
        target = new GameObject("target");
        widget = target.AddComponent<UISprite>();
        button = new GameObject("button");
        select = button.AddComponent<ClanSelect>();
        select.target = target;
        UICamera.selectedObject = button;
    }

    /// <summary>
    /// Puts a player with only the given clan on ServerConnection.instance; the clan is the only
    /// player field these tests vary.
    /// </summary>
    void SignIn(string clan) { ServerConnection.instance.player = new cspServer.UserView { Clan = clan }; }

    [Fact]
    public void ClickTintsTheWidgetAndSetsClans()
    {
        SignIn("fvgp");
        button.SendMessage("OnClick");
        Assert.True(MyGlobals.Clans);
        Assert.Equal(Color.white, widget.color);

        // Moving the selection to the target makes the same click tint the widget grey, while
        // Clans is still true afterwards.
        UICamera.selectedObject = target;
        button.SendMessage("OnClick");
        Assert.True(MyGlobals.Clans);
        Assert.Equal(Color.grey, widget.color);

        UICamera.selectedObject = button;
        UICamera.currentScheme = UICamera.ControlScheme.Touch;
        // The widget is reset to white first, so the grey checked next comes from this click under
        // the touch scheme and not from the step before.
        widget.color = Color.white;
        button.SendMessage("OnClick");
        Assert.Equal(Color.grey, widget.color);

        UICamera.currentScheme = UICamera.ControlScheme.Controller;
        // The color is not reset here, so the grey asserted after this click could be the one left
        // by the touch step; only the cleared Clans is new.
        target.SetActive(false);
        button.SendMessage("OnClick");
        Assert.False(MyGlobals.Clans);
        Assert.Equal(Color.grey, widget.color);
    }

    [Theory]
    [InlineData("fvgk", true)]
    [InlineData("", false)]
    [InlineData("fvgp", false)]
    [InlineData("fvgfa", false)]
    [InlineData("fvgfvg", false)]
    [InlineData("unlisted", false)]
    [InlineData(null, false)]
    public void OneWidgetSetsClansByClanWhenTheWidgetIsOff(string clan, bool clans)
    {
        SignIn(clan);
        widget.enabled = false;
        widget.color = default(Color);
        // Clans starts opposite to the expected value, so the assertion fails unless the click
        // writes it; the color starts at default, so white proves the click tints even a disabled
        // widget.
        MyGlobals.Clans = !clans;
        button.SendMessage("OnClick");
        Assert.Equal(clans, MyGlobals.Clans);
        Assert.Equal(Color.white, widget.color);
    }

    [Fact]
    public void IncludeChildrenTintsEveryWidgetAndSkipsUnlistedClans()
    {
        var label = new GameObject("label").AddComponent<UILabel>();
        var icon = new GameObject("icon").AddComponent<UISprite>();
        label.transform.parent = target.transform;
        icon.transform.parent = target.transform;
        // Two children join the target, one of them disabled, so the asserts cover every widget
        // under the target, enabled or not, here under the mouse scheme.
        select.includeChildren = true;
        UICamera.currentScheme = UICamera.ControlScheme.Mouse;
        icon.enabled = false;

        // With children included, an unlisted clan leaves the preset true Clans as it was, unlike
        // the single-widget theory where the same clan clears it.
        SignIn("unlisted");
        MyGlobals.Clans = true;
        button.SendMessage("OnClick");
        Assert.True(MyGlobals.Clans);
        Assert.All(new[] { widget, label, icon }, w => Assert.Equal(Color.white, w.color));

        SignIn("");
        button.SendMessage("OnClick");
        Assert.False(MyGlobals.Clans);
        Assert.All(new[] { widget, label, icon }, w => Assert.Equal(Color.grey, w.color));
    }

    [Theory]
    [InlineData(ClanSelect.Trigger.OnClick, "OnClick", null, true)]
    [InlineData(ClanSelect.Trigger.OnClick, "OnDoubleClick", null, false)]
    [InlineData(ClanSelect.Trigger.OnDoubleClick, "OnDoubleClick", null, true)]
    [InlineData(ClanSelect.Trigger.OnMouseOver, "OnHover", true, true)]
    [InlineData(ClanSelect.Trigger.OnMouseOver, "OnHover", false, false)]
    [InlineData(ClanSelect.Trigger.OnPress, "OnPress", true, true)]
    [InlineData(ClanSelect.Trigger.OnPress, "OnPress", false, false)]
    [InlineData(ClanSelect.Trigger.OnRelease, "OnPress", false, true)]
    [InlineData(ClanSelect.Trigger.OnRelease, "OnPress", true, false)]
    public void TriggerPicksTheMessageThatSends(ClanSelect.Trigger trigger, string message, object value, bool sends)
    {
        // Each row pairs a trigger with a message and its argument: OnHover and OnPress carry a
        // bool, so OnPress fires only on OnPress(true) and OnRelease only on OnPress(false).
        SignIn("fvgk");
        select.trigger = trigger;
        button.SendMessage(message, value);
        Assert.Equal(sends, MyGlobals.Clans);

        // Clans is cleared before the resend, so a false result shows the disabled component did
        // not act on the message.
        select.enabled = false;
        MyGlobals.Clans = false;
        button.SendMessage(message, value);
        Assert.False(MyGlobals.Clans);
    }
}
