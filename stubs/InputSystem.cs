// Stand-in for Unity's Input System: the game's side names the one control pressed in a frame.
namespace UnityEngine.InputSystem
{
    public class ButtonControl(string name)
    {
        public static string pressed;

        /// <summary>
        /// True on every frame the control is named, unlike the Input System, where it is true only
        /// on the frame the press starts.
        /// </summary>
        public bool wasPressedThisFrame => IsPressed();

        public bool IsPressed() => pressed == name;
    }

    public class DirectionControl(string name)
    {
        public ButtonControl left = new(name + " left"), up = new(name + " up");
        public ButtonControl right = new(name + " right"), down = new(name + " down");
    }

    public class Keyboard
    {
        public static readonly Keyboard current = new();
        public ButtonControl lKey = new("l"), digit0Key = new("0"), digit1Key = new("1"), digit2Key = new("2");
        public ButtonControl digit3Key = new("3"), digit4Key = new("4"), digit5Key = new("5"), digit6Key = new("6");
        public ButtonControl digit7Key = new("7"), digit8Key = new("8"), digit9Key = new("9");
    }

    public class Mouse
    {
        public static readonly Mouse current = new();
        public ButtonControl leftButton = new("click");
        public DirectionControl scroll = new("scroll");
    }

    public class Gamepad
    {
        public static Gamepad current;
        public ButtonControl rightTrigger = new("trigger");
        public DirectionControl dpad = new("dpad");
    }
}
