/*
 * xUnit tests that run the plugin's Awake once and then check the bound defaults, the settings
 * slider maximum and the inventory tooltip anchors against the stubs. Every test reads the same
 * static config entries through the using static import, so a test that changed a value would
 * affect the ones after it.
 */
using HarmonyLib;
using UnityEngine;
using Valheim.SettingsGui;
using Xunit;
using static GUIScaleUnlocked.GUIScaleUnlocked;

public class GUIScaleUnlockedTests
{
    static GUIScaleUnlockedTests()
    {
        // The static constructor runs once, before the first test touches the static entries.
        AccessTools.Method(typeof(GUIScaleUnlocked.GUIScaleUnlocked), "Awake").Invoke(new GUIScaleUnlocked.GUIScaleUnlocked(), null);
    }

    [Fact]
    public void LoadBindsDefaults()
    {
        Assert.Equal(new[] { 150f, -600f, -400f, -600f, -400f }, new[] { guiScaleMax.Value, playerTooltipX.Value, playerTooltipY.Value, containerTooltipX.Value, containerTooltipY.Value });
    }

    [Fact]
    public void SliderMaximumIsGuiScaleMax()
    {
        AccessibilitySettings settings = new AccessibilitySettings();
        settings.Initialize();
        Assert.Equal(150f, settings.m_guiScaleSlider.maxValue);
    }

    [Fact]
    public void TooltipsMoveAndFollowOpenContainer()
    {
        InventoryGui gui = new InventoryGui();
        RectTransform player = gui.m_playerGrid.m_tooltipAnchor;
        RectTransform container = gui.m_containerGrid.m_tooltipAnchor;
        // A non-zero position lets the last assertion tell the container anchor apart from the
        // player anchor's default zero.
        container.position = new Vector2(1f, 2f);
        gui.Update();
        Assert.Equal(new Vector2(-600f, -400f), player.anchoredPosition);
        Assert.Equal(new Vector2(-600f, -400f), container.anchoredPosition);
        // While the container is closed, the player anchor keeps its zero world position.
        Assert.Equal(new Vector2(), player.position);
        gui.m_containerOpen = true;
        gui.Update();
        Assert.Equal(container.position, player.position);
    }

    [Fact]
    public void MissingPlayerGridIsSkipped()
    {
        // With no player grid and the container open, Update must still run and move the container
        // tooltip.
        InventoryGui gui = new InventoryGui { m_playerGrid = null, m_containerOpen = true };
        gui.Update();
        Assert.Equal(new Vector2(-600f, -400f), gui.m_containerGrid.m_tooltipAnchor.anchoredPosition);
    }
}
