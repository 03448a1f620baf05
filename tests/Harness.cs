using System.Collections.Concurrent;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Microsoft.Xna.Framework;

/// <summary>
/// Runs the game as Program does, one frame at a time, with the pad stand-in's pads, and reads
/// its private state.
/// </summary>
static class Harness
{
    private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

    static Harness()
    {
        // MonoGame wants every game on the thread that made the first one.
        Thread thread = new Thread(() =>
        {
            foreach (Action action in work.GetConsumingEnumerable())
            {
                action();
            }
        });
        thread.IsBackground = true;
        thread.Start();
    }

    /// <summary>
    /// Runs script on a new World that stands on its splash screen with the given number of
    /// pads attached, on the game thread.
    /// </summary>
    public static void Play(int pads, Action<World> script)
    {
        Exception failure = null;
        using (ManualResetEventSlim done = new ManualResetEventSlim())
        {
            work.Add(() =>
            {
                try
                {
                    using (World world = Start(pads))
                    {
                        script(world);
                    }
                }
                catch (Exception e)
                {
                    failure = e;
                }
                finally
                {
                    done.Set();
                }
            });
            done.Wait();
        }
        if (failure != null)
        {
            ExceptionDispatchInfo.Capture(failure).Throw();
        }
    }

    [System.Runtime.InteropServices.DllImport("libSDL2-2.0.so.0")]
    private static extern void SDL_ShowWindow(IntPtr window);

    /// <summary>
    /// Empties the stand-in's list of pads once SDL has let them go.
    /// </summary>
    public static void ForgetPads()
    {
        ((List<IntPtr>)typeof(VirtualPads).GetField("pads", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
    }

    private static World Start(int pads)
    {
        typeof(StateMachine).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        // A disposed game shuts the sound down but leaves it marked as started: start it again.
        FieldInfo sound = typeof(Microsoft.Xna.Framework.Audio.SoundEffect).GetField("_systemState", BindingFlags.NonPublic | BindingFlags.Static);
        sound.SetValue(null, Enum.ToObject(sound.FieldType, 0));
        Microsoft.Xna.Framework.Audio.SoundEffect.Initialize();
        World world = new World();
        // The last game's SDL_Quit took its pads away.
        ForgetPads();
        VirtualPads.Attach(pads);
        world.IsFixedTimeStep = false;
        world.Frames(2);
        // The game loop shows the window when it starts; frame by frame nothing does.
        SDL_ShowWindow(world.Window.Handle);
        return world;
    }

    /// <summary>
    /// Runs frames as the game loop does: SDL's events first, then a tick.
    /// </summary>
    public static void Frames(this World world, int count, bool draw = true)
    {
        object platform = typeof(Game).GetField("Platform", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(world);
        MethodInfo events = platform.GetType().GetMethod("SdlRunLoop", BindingFlags.NonPublic | BindingFlags.Instance);
        for (int i = 0; i < count; i++)
        {
            events.Invoke(platform, null);
            if (!draw)
            {
                world.SuppressDraw();
            }
            world.RunOneFrame();
        }
    }

    /// <summary>
    /// Holds a pad control for a few frames, then releases it for a few.
    /// </summary>
    public static void Press(this World world, int pad, string control, int frames = 3)
    {
        VirtualPads.Set(pad, control, 1f);
        world.Frames(frames);
        VirtualPads.Set(pad, control, 0f);
        world.Frames(3);
    }

    /// <summary>
    /// Real keyboard and mouse input through the X server the game's window is on: xdotool's
    /// command (key, keydown, keyup, mousedown, mouseup) on the game's focused window, then a few
    /// frames for SDL to read it.
    /// </summary>
    public static void Input(this World world, string command, string what)
    {
        Xdotool("search --name ^Game$ windowfocus --sync mousemove --window %1 600 400");
        Xdotool(command + " " + what);
        for (int i = 0; i < 6; i++)
        {
            Thread.Sleep(15);
            world.Frames(1);
        }
    }

    /// <summary>
    /// Presses a key for a few frames, then lets it go.
    /// </summary>
    public static void Key(this World world, string key)
    {
        world.Input("keydown", key);
        world.Input("keyup", key);
    }

    private static void Xdotool(string arguments)
    {
        using (System.Diagnostics.Process process = System.Diagnostics.Process.Start("xdotool", arguments))
        {
            process.WaitForExit();
        }
    }

    /// <summary>
    /// Joins the pads on the splash screen and goes on to the main menu.
    /// </summary>
    public static void ToMainMenu(this World world, int pads = 1)
    {
        world.Press(1, "A");
        if (pads == 2)
        {
            world.Press(2, "A");
        }
        world.Press(1, "Start");
    }

    /// <summary>
    /// Takes the game from the splash screen into a race of the easy league, on track 1 unless
    /// another is given, past the countdown. With two pads both join.
    /// </summary>
    public static void ToRace(this World world, int pads = 1, int track = 1)
    {
        world.ToMainMenu(pads);
        world.Press(1, "DPadDown");
        world.Press(1, "A");
        if (track != 1)
        {
            // The league starts on track 1; a test may have it load another track instead.
            world.Get<Menu>("gameMenu").Set("trackNumber", track);
        }
        world.Press(1, "A");
        world.Press(1, "A");
        world.RunWhile(World.gameStates.gameRace, 400, () => world.Get<bool>("countDown"));
    }

    /// <summary>
    /// Runs frames until the event queue has taken the given code: it takes one event a frame,
    /// and crash sounds can queue ahead of a press.
    /// </summary>
    public static void Settle(this World world, int code)
    {
        List<int> queue = world.Get<EventQue>("itemEventQue").Get<List<int>>("eventQue");
        world.RunWhile(State, 1000, () => queue.Contains(code));
    }

    /// <summary>
    /// Runs the race until car's weapons are free, 300 frames in, and it is on the road.
    /// </summary>
    public static void WeaponsFree(this World world, Car car)
    {
        world.RunWhile(World.gameStates.gameRace, 2000, () => car.Get<int>("startImmunity") < 300 || !car.IsActive);
    }

    /// <summary>
    /// Runs frames without drawing until the state is no longer the given one.
    /// </summary>
    public static int RunWhile(this World world, World.gameStates state, int limit, Func<bool> also = null)
    {
        int frames = 0;
        while (State == state && frames < limit && (also == null || also()))
        {
            world.Frames(1, false);
            frames++;
        }
        return frames;
    }

    /// <summary>
    /// Runs a test in the full game, as if it had been bought.
    /// </summary>
    public static void FullGame(Action test)
    {
        Microsoft.Xna.Framework.GamerServices.Guide.IsTrialMode = false;
        try
        {
            test();
        }
        finally
        {
            Microsoft.Xna.Framework.GamerServices.Guide.IsTrialMode = true;
        }
    }

    /// <summary>
    /// Calls a private method of the target.
    /// </summary>
    public static object Call(this object target, string method, params object[] arguments)
    {
        return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, arguments);
    }

    /// <summary>
    /// Whether the game has asked the platform to close its window and stop.
    /// </summary>
    public static bool Exiting(World world)
    {
        object platform = typeof(Game).GetField("Platform", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(world);
        return platform.Get<int>("_isExiting") > 0;
    }

    public static T Get<T>(this object target, string field)
    {
        for (System.Type type = target.GetType(); type != null; type = type.BaseType)
        {
            FieldInfo info = type.GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            if (info != null)
            {
                return (T)info.GetValue(target);
            }
        }
        throw new MissingFieldException(field);
    }

    /// <summary>
    /// Sets a private field of the target, or of the class it derives from.
    /// </summary>
    public static void Set(this object target, string field, object value)
    {
        for (System.Type type = target.GetType(); type != null; type = type.BaseType)
        {
            FieldInfo info = type.GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            if (info != null)
            {
                info.SetValue(target, value);
                return;
            }
        }
        throw new MissingFieldException(field);
    }

    public static World.gameStates State
    {
        get { return (World.gameStates)StateMachine.Instance.GetState(); }
    }
}
