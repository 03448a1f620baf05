// Stand-in for the Xbox pads the game is played with, for machines that have none: virtual game
// controllers attached through the SDL library that MonoGame already loads, so that
// GamePad.GetState reads them like real pads. Started by Program.Main when the environment
// variable VIRTUAL_PADS holds the number of pads (1 or 2), and driven from standard input, one
// command a line: "pad control [value] milliseconds", for example "1 A 100" or
// "1 LeftStickX -1 500". The control is held for the milliseconds given, then released.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

static class VirtualPads
{
    [StructLayout(LayoutKind.Sequential)]
    private struct VirtualJoystickDesc
    {
        public ushort version, type, naxes, nbuttons, nhats, vendorId, productId, padding;
        public uint buttonMask, axisMask;
        public IntPtr name, userdata, update, setPlayerIndex, rumble, rumbleTriggers, setLed, sendEffect;
    }

    private const string Sdl = "libSDL2-2.0.so.0";

    [DllImport(Sdl)] private static extern int SDL_JoystickAttachVirtualEx(ref VirtualJoystickDesc desc);
    [DllImport(Sdl)] private static extern IntPtr SDL_JoystickOpen(int deviceIndex);
    [DllImport(Sdl)] private static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);
    [DllImport(Sdl)] private static extern int SDL_JoystickSetVirtualAxis(IntPtr joystick, int axis, short value);

    // SDL's game controller button and axis numbers.
    private static readonly Dictionary<string, int> buttons = new Dictionary<string, int>
    {
        { "A", 0 }, { "B", 1 }, { "X", 2 }, { "Y", 3 }, { "Back", 4 }, { "Start", 6 },
        { "LeftShoulder", 9 }, { "RightShoulder", 10 },
        { "DPadUp", 11 }, { "DPadDown", 12 }, { "DPadLeft", 13 }, { "DPadRight", 14 },
    };
    private static readonly Dictionary<string, int> axes = new Dictionary<string, int>
    {
        { "LeftStickX", 0 }, { "LeftTrigger", 4 }, { "RightTrigger", 5 },
    };

    private static readonly List<IntPtr> pads = new List<IntPtr>();

    /// <summary>
    /// Attaches the pads and reads commands from standard input when VIRTUAL_PADS is set.
    /// </summary>
    public static void StartFromSetting()
    {
        int count;
        if (!int.TryParse(Environment.GetEnvironmentVariable("VIRTUAL_PADS"), out count))
        {
            return;
        }
        Attach(count);
        Thread reader = new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                try
                {
                    Command(line);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("pad: " + e.Message);
                }
            }
        });
        reader.IsBackground = true;
        reader.Start();
    }

    /// <summary>
    /// Attaches count pads, each with 6 axes and 15 buttons, as game controllers.
    /// </summary>
    public static void Attach(int count)
    {
        for (int i = 0; i < count; i++)
        {
            VirtualJoystickDesc desc = new VirtualJoystickDesc { version = 1, type = 1, naxes = 6, nbuttons = 15 };
            int index = SDL_JoystickAttachVirtualEx(ref desc);
            IntPtr pad = SDL_JoystickOpen(index);
            if (index < 0 || pad == IntPtr.Zero)
            {
                throw new InvalidOperationException("SDL could not attach a virtual pad");
            }
            pads.Add(pad);
        }
    }

    /// <summary>
    /// Sets a control of pad (1 for the first): a button is pressed for any value but 0, a
    /// trigger is set to value from 0 to 1, the stick from -1 to 1.
    /// </summary>
    public static void Set(int pad, string control, float value)
    {
        if (buttons.ContainsKey(control))
        {
            SDL_JoystickSetVirtualButton(pads[pad - 1], buttons[control], (byte)(value != 0 ? 1 : 0));
        }
        else if (axes[control] < 4)
        {
            SDL_JoystickSetVirtualAxis(pads[pad - 1], axes[control], (short)(Math.Clamp(value, -1f, 1f) * 32767));
        }
        else
        {
            // SDL reads a trigger's whole range, -32768 to 32767, as 0 to 1.
            SDL_JoystickSetVirtualAxis(pads[pad - 1], axes[control], (short)(Math.Clamp(value, 0f, 1f) * 65535 - 32768));
        }
    }

    /// <summary>
    /// Runs one command line: sets the control now and releases it when its time is up.
    /// </summary>
    public static void Command(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        int pad = int.Parse(words[0]);
        string control = words[1];
        float value = words.Length > 3 ? float.Parse(words[2], System.Globalization.CultureInfo.InvariantCulture) : 1f;
        int milliseconds = int.Parse(words[words.Length - 1]);
        if (pad < 1 || pad > pads.Count || !(buttons.ContainsKey(control) || axes.ContainsKey(control)))
        {
            throw new ArgumentException("no pad " + pad + " or control " + control);
        }
        Set(pad, control, value);
        System.Threading.Tasks.Task.Delay(milliseconds).ContinueWith(task => Set(pad, control, 0f));
    }
}
