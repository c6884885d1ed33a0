// Example host: does the part of BepInEx and Valheim.
using System;
using BepInEx.Configuration;
using HarmonyLib;
using UnityEngine;
using Valheim.SettingsGui;
using Plugin = GUIScaleUnlocked.GUIScaleUnlocked;

// Awake is called through reflection on a new plugin instance before any argument is read, so a
// value given on the command line replaces whatever Awake left in the static field.
AccessTools.Method(typeof(Plugin), "Awake").Invoke(new Plugin(), null);
foreach (string arg in args)
{
    // Each argument has the form name=value, so "guiScaleMax=200" sets the static
    // ConfigEntry<float> field guiScaleMax to 200; an argument without '=' fails when setting[1]
    // is read.
    string[] setting = arg.Split('=');
    ((ConfigEntry<float>)typeof(Plugin).GetField(setting[0]).GetValue(null)).Value = float.Parse(setting[1]);
}

AccessibilitySettings settings = new AccessibilitySettings();
settings.Initialize();
// The stub slider starts at 115 and the stub Initialize does nothing, so any other maximum printed
// here was set elsewhere.
Console.WriteLine($"GUI Scale slider maximum: {settings.m_guiScaleSlider.maxValue}");

InventoryGui gui = new InventoryGui();
RectTransform player = gui.m_playerGrid.m_tooltipAnchor;
RectTransform container = gui.m_containerGrid.m_tooltipAnchor;
// The container anchor gets a distinct world position so the second pass shows whether the player
// tooltip moves to match it.
container.position = new Vector2(100f, 200f);
foreach (bool open in new[] { false, true })
{
    gui.m_containerOpen = open;
    gui.Update();
    Console.WriteLine($"Container open: {open}; player tooltip {Text(player.anchoredPosition)} at {Text(player.position)}; container tooltip {Text(container.anchoredPosition)} at {Text(container.position)}");
}

static string Text(Vector2 vector)
{
    // Writes a vector as "x,y", so (100, 200) prints as "100,200".
    return $"{vector.x},{vector.y}";
}
