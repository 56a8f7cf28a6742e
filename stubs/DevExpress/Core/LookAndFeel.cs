// Stand-in for DevExpress (LookAndFeel, Skins): skins are names kept as values; nothing is painted.
using System;
using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    public class UserLookAndFeel
    {
        public UserLookAndFeel() { }
        public UserLookAndFeel(object owner) { Owner = owner; }
        public object Owner { get; }
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public string SkinName { get; set; } = "DevExpress Style";
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public event EventHandler StyleChanged;
        public void SetSkinStyle(string skinName) { SkinName = skinName; StyleChanged?.Invoke(this, EventArgs.Empty); }
        /// <summary>
        /// The palette name is dropped here; DevExpress applies it as the skin's color palette.
        /// </summary>
        public void SetSkinStyle(string skinName, string paletteName) { SetSkinStyle(skinName); }
        public void SetSkinStyle(SkinStyle skin) { SetSkinStyle(skin?.Name); }
        public void Assign(UserLookAndFeel other) { if (other == null) return; SkinName = other.SkinName; Style = other.Style; UseDefaultLookAndFeel = other.UseDefaultLookAndFeel; }
    }

    public class SkinStyle
    {
        public SkinStyle(string name) { Name = name; }
        public string Name { get; }
        public static SkinStyle Bezier { get; } = new SkinStyle("The Bezier");
        public static SkinStyle Basic { get; } = new SkinStyle("Basic");
    }

    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(IContainer container) { container?.Add(this); }
        public UserLookAndFeel LookAndFeel => UserLookAndFeel.Default;
    }
}

namespace DevExpress.Skins
{
    public static class SkinManager
    {
    }
}

namespace DevExpress.UserSkins
{
    /// <summary>
    /// Registers nothing here; DevExpress adds its bonus skins so they can be chosen by name.
    /// </summary>
    public static class BonusSkins { public static void Register() { } }
}
