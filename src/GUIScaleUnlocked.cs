/*
 * Raises the upper limit of Valheim's GUI scale slider and pins the inventory and container
 * tooltip anchors to configurable offsets. Awake binds five float settings in the BepInEx config,
 * then applies the Harmony patches nested in this class. The patches read those static entries
 * each time they run, so the entries must be bound before patching. One patch sets the slider's
 * maximum when the accessibility settings initialize, and the other moves the tooltip anchors
 * after every inventory GUI update.
 */
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;
using UnityEngine;
using UnityEngine.UI;
using Valheim.SettingsGui;

namespace GUIScaleUnlocked
{
    [BepInPlugin("GUIScaleUnlocked", "GUI Scale Unlocked", "2.0.0")]
    [BepInProcess("valheim.exe")]
    public class GUIScaleUnlocked : BaseUnityPlugin
    {
        /// <summary>
        /// Harmony identifier under which PatchAll registers the patches below.
        /// </summary>
        private readonly Harmony harmony = new Harmony("GUIScaleUnlocked");

        public static ConfigEntry<float> guiScaleMax;
        private string section;

        public static ConfigEntry<float> playerTooltipX;
        public static ConfigEntry<float> playerTooltipY;
        public static ConfigEntry<float> containerTooltipX;
        public static ConfigEntry<float> containerTooltipY;

        private void Awake()
        {
            section = "User Interface Settings";
            guiScaleMax = Config.Bind(section, "guiScaleMax", 150f, "The maximum value of the GUI Scale slider found under the settings Accessibility tab. The vanilla game value is 115%.");

            string tooltipSection = "Tooltip Positions";
            playerTooltipX = Config.Bind(tooltipSection, "playerTooltipX", -600f, "X offset for the player inventory tooltip.");
            playerTooltipY = Config.Bind(tooltipSection, "playerTooltipY", -400f, "Y offset for the player inventory tooltip.");
            containerTooltipX = Config.Bind(tooltipSection, "containerTooltipX", -600f, "X offset for the container/chest tooltip.");
            containerTooltipY = Config.Bind(tooltipSection, "containerTooltipY", -400f, "Y offset for the container/chest tooltip.");

            // PatchAll finds the two nested [HarmonyPatch] classes; it runs after the binds
            // because both patches dereference the config entries.
            harmony.PatchAll();
        }

        [HarmonyPatch(typeof(AccessibilitySettings), "Initialize")]
        private class Gui_Slider_Patch
        {
            public static void Prefix(ref Slider ___m_guiScaleSlider)
            {
                // Runs before the game's Initialize, so that method already sees the raised
                // maximum; the triple-underscore parameter reaches the private m_guiScaleSlider
                // field.
                ___m_guiScaleSlider.maxValue = guiScaleMax.Value;
            }
        }

        [HarmonyPatch(typeof(InventoryGui), "Update")]
        private class Inventory_Tooltip_Patch
        {
            public static void Postfix(InventoryGui __instance, ref InventoryGrid ___m_containerGrid)
            {
                // Update player inventory tooltip position
                if (__instance.m_playerGrid != null && __instance.m_playerGrid.m_tooltipAnchor != null)
                {
                    // Reapplied every Update frame, so these offsets override any position the
                    // game assigns, relative to the anchor's parent.
                    __instance.m_playerGrid.m_tooltipAnchor.anchoredPosition = new Vector2(
                        playerTooltipX.Value,
                        playerTooltipY.Value
                    );
                }

                bool containerOpen = __instance.IsContainerOpen();

                if (___m_containerGrid != null && ___m_containerGrid.m_tooltipAnchor != null)
                {
                    // Update container/chest tooltip position
                    ___m_containerGrid.m_tooltipAnchor.anchoredPosition = new Vector2(
                        containerTooltipX.Value,
                        containerTooltipY.Value
                    );

                    // Sync player tooltip to container tooltip position 
                    if (containerOpen && __instance.m_playerGrid != null && __instance.m_playerGrid.m_tooltipAnchor != null)
                    {
                        // Copies the world position rather than anchoredPosition, so both tooltips
                        // land on the same spot even if the anchors have different parents; while
                        // a container is open this overrides the player offsets set above.
                        __instance.m_playerGrid.m_tooltipAnchor.position = ___m_containerGrid.m_tooltipAnchor.position;
                    }
                }
            }
        }
    }
}
