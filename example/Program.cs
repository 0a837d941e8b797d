// The start: plays the loader's and the game's part, a frame a line of input naming the control pressed.
using System;
using System.Linq;
using System.Reflection;
using MelonLoader;
using UnityEngine;
using UnityEngine.InputSystem;

namespace Color_Torch.Example
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            // Made before the mod starts, since the Resources stub finds only lights that are
            // already constructed.
            Light[] lights = [new("Light :)_01"), new("Light :)_02"), new("Lamp")];
            if (args.Contains("gamepad"))
            {
                Gamepad.current = new Gamepad();
            }
            // Finds the mod class from the MelonInfo attribute on the Color_Torch assembly, as the
            // loader does.
            Type type = Assembly.Load("Color_Torch").GetCustomAttribute<MelonInfoAttribute>().ModType;
            MelonMod mod = (MelonMod)Activator.CreateInstance(type);
            mod.OnInitializeMelon();
            string line;
            // Each input line is one frame: it names the pressed control, runs the mod's update,
            // then prints every light's name and colour.
            while ((line = Console.ReadLine()) != null)
            {
                ButtonControl.pressed = line.Trim();
                mod.OnUpdate();
                Console.WriteLine(string.Join(" | ", lights.Select(light => light.gameObject.name + ": " + light.color)));
            }
        }
    }
}
