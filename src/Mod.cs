/*
 * A MelonLoader mod that recolors two scene lights, found by their exact GameObject names, to an
 * RGB color read from saved preferences. Initialization registers three byte entries, each
 * defaulting to 255 (white). Every frame, pressing L or any of a set of digit, mouse, scroll or
 * gamepad inputs calls SetColor. SetColor caches the lights in static fields, searches all loaded
 * Light objects only while either is still missing, then applies the color to whichever were
 * found.
 */
using MelonLoader;
using UnityEngine;

[assembly: MelonInfo(typeof(Color_Torch.Mod), "Color Torch", "1.0.0", "unknown")]

namespace Color_Torch
{
    public class Mod : MelonMod
    {
        /// <summary>
        /// Unity's overloaded == makes a destroyed light compare equal to null, so after a scene
        /// unload SetColor searches again instead of using a stale reference.
        /// </summary>
        static Light light1, light2;

        static MelonPreferences_Category prefCat;
        /// <summary>
        /// Byte entries keep each channel within 0..255, which SetColor divides by 255f to get
        /// Unity's 0..1 color range.
        /// </summary>
        static MelonPreferences_Entry<byte> prefR, prefG, prefB;
        public override void OnInitializeMelon()
        {
            prefCat = MelonPreferences.CreateCategory("Color Torch");
            prefR = prefCat.CreateEntry("R", (byte)255);
            prefG = prefCat.CreateEntry("G", (byte)255);
            prefB = prefCat.CreateEntry("B", (byte)255);
        }

        public override void OnUpdate()
        {
            if(UnityEngine.InputSystem.Keyboard.current.lKey.wasPressedThisFrame)
            {
                SetColor();
            }
            // Scroll uses IsPressed, so it fires on every frame while scrolling. With no gamepad,
            // Gamepad.current is null, and the ?. with == true counts that as not pressed.
            if(UnityEngine.InputSystem.Keyboard.current.digit0Key.wasPressedThisFrame
                || UnityEngine.InputSystem.Keyboard.current.digit1Key.wasPressedThisFrame
                || UnityEngine.InputSystem.Keyboard.current.digit2Key.wasPressedThisFrame
                || UnityEngine.InputSystem.Keyboard.current.digit3Key.wasPressedThisFrame
                || UnityEngine.InputSystem.Keyboard.current.digit4Key.wasPressedThisFrame
                || UnityEngine.InputSystem.Keyboard.current.digit5Key.wasPressedThisFrame
                || UnityEngine.InputSystem.Keyboard.current.digit6Key.wasPressedThisFrame
                || UnityEngine.InputSystem.Keyboard.current.digit7Key.wasPressedThisFrame
                || UnityEngine.InputSystem.Keyboard.current.digit8Key.wasPressedThisFrame
                || UnityEngine.InputSystem.Keyboard.current.digit9Key.wasPressedThisFrame
                || UnityEngine.InputSystem.Mouse.current.leftButton.wasPressedThisFrame
                || UnityEngine.InputSystem.Mouse.current.scroll.down.IsPressed()
                || UnityEngine.InputSystem.Mouse.current.scroll.up.IsPressed()
                || UnityEngine.InputSystem.Gamepad.current?.rightTrigger.wasPressedThisFrame == true
                || UnityEngine.InputSystem.Gamepad.current?.dpad.left.wasPressedThisFrame == true
                || UnityEngine.InputSystem.Gamepad.current?.dpad.up.wasPressedThisFrame == true
                || UnityEngine.InputSystem.Gamepad.current?.dpad.right.wasPressedThisFrame == true
                || UnityEngine.InputSystem.Gamepad.current?.dpad.down.wasPressedThisFrame == true
                )
                {
                SetColor();
                }
        }
        public static void SetColor()
        {
            if (light1 == null || light2 == null)
            {
                MelonLogger.Msg("At least one light is null. Searching...");
                foreach(Light light in Resources.FindObjectsOfTypeAll<Light>())
                {
                    // This check runs at the top of each pass, so the break comes one element
                    // after both are set. If the second light is the last element, the loop ends
                    // without this message.
                    if(light1 != null && light2 != null)
                    {
                        MelonLogger.Msg("Found both lights");
                        break;
                    }
                    MelonLogger.Msg("Found light named:" + light.gameObject.name);
                    // Names must match exactly. A later light with the same name replaces the
                    // earlier one until both fields are set.
                    if(light.gameObject.name == "Light :)_01")
                    {
                        light1 = light;
                        MelonLogger.Msg("Found light 1");
                        continue;
                    }
                    if (light.gameObject.name == "Light :)_02")
                    {
                        light2 = light;
                        MelonLogger.Msg("Found light 2");
                        continue;
                    }
                }
            }
            // For example, R=255, G=128, B=0 gives (1, 0.502, 0).
            Color color = new Color(prefR.Value / 255f, prefG.Value / 255f, prefB.Value / 255f);
            MelonLogger.Msg($"New color is {color}");

            // Each light is checked on its own, so a single found light is still recolored.
            if (light1 != null)
            {
                light1.color = color;
            }
            if (light2 != null)
            {
                light2.color = color;
            }
            MelonLogger.Msg("Color Applied");
        }
    }
}
