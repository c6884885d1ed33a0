// Stand-in for Valheim: only what the plugin calls, its fields holding ready objects.
using UnityEngine;
using UnityEngine.UI;

namespace Valheim.SettingsGui
{
    public class AccessibilitySettings
    {
        public Slider m_guiScaleSlider = new Slider { maxValue = 115f };

        public void Initialize() { }
    }
}

public class InventoryGui
{
    public InventoryGrid m_playerGrid = new InventoryGrid();
    public InventoryGrid m_containerGrid = new InventoryGrid();
    public bool m_containerOpen;

    public bool IsContainerOpen()
    {
        return m_containerOpen;
    }

    public void Update() { }
}

public class InventoryGrid
{
    public RectTransform m_tooltipAnchor = new RectTransform();
}
