// The mod's jobs, through Mod as the loader calls it; Mod keeps its lights in statics, so the tests share one scene.
using System.IO;
using UnityEngine;
using UnityEngine.InputSystem;
using Xunit;

namespace Color_Torch.Tests
{
    public class ModTests
    {
        /// <summary>
        /// Orange is Cfg's 255, 128, 0 divided by 255 and rounded to three places (128/255 =
        /// 0.502), and White is the colour a stub Light starts with.
        /// </summary>
        const string Orange = "RGBA(1.000, 0.502, 0.000, 1.000)", White = "RGBA(1.000, 1.000, 1.000, 1.000)";
        const string Cfg = "[Color Torch]\nR = 255\nG = 128\nB = 0";
        /// <summary>
        /// These are static, so every test sees the same three lights; the lamp is expected to stay
        /// white.
        /// </summary>
        static readonly Light torch1 = new("Light :)_01"), torch2 = new("Light :)_02"), other = new("Lamp");

        /// <summary>
        /// The file is written before OnInitializeMelon because the preferences stub reads it only
        /// when each entry is created.
        /// </summary>
        static Mod Start(string cfg)
        {
            Directory.CreateDirectory("UserData");
            File.WriteAllText("UserData/MelonPreferences.cfg", cfg);
            var mod = new Mod();
            mod.OnInitializeMelon();
            return mod;
        }

        static string PressAfterReset(Mod mod, string control)
        {
            // Blackening both torches first means that a press the mod ignores leaves them black,
            // so any other colour shows the colour was applied.
            torch1.color = torch2.color = new(0f, 0f, 0f);
            ButtonControl.pressed = control;
            mod.OnUpdate();
            Assert.Equal(torch1.color.ToString(), torch2.color.ToString());
            return torch1.color.ToString();
        }

        [Fact]
        public void LPaintsBothTorchLightsFromThePreferences()
        {
            Assert.Equal(Orange, PressAfterReset(Start(Cfg), "l"));
            Assert.Equal(White, other.color.ToString());
        }

        [Fact]
        public void UnsetPreferencesGiveWhite()
        {
            Assert.Equal(White, PressAfterReset(Start(""), "l"));
        }

        [Fact]
        public void ItemSwitchOrUseAppliesTheColourAgain()
        {
            Mod mod = Start(Cfg);
            // Gamepad.current is static, so it is cleared here to check that the trigger does
            // nothing without a pad, then set again for the d-pad case.
            Gamepad.current = null;
            Assert.NotEqual(Orange, PressAfterReset(mod, "k"));
            Assert.NotEqual(Orange, PressAfterReset(mod, "trigger"));
            Gamepad.current = new Gamepad();
            foreach (string control in new[] { "3", "click", "scroll down", "dpad left" })
            {
                Assert.Equal(Orange, PressAfterReset(mod, control));
            }
        }
    }
}
