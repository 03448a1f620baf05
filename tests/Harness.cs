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

    private static World Start(int pads)
    {
        typeof(StateMachine).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        // A disposed game shuts the sound down but leaves it marked as started: start it again.
        FieldInfo sound = typeof(Microsoft.Xna.Framework.Audio.SoundEffect).GetField("_systemState", BindingFlags.NonPublic | BindingFlags.Static);
        sound.SetValue(null, Enum.ToObject(sound.FieldType, 0));
        Microsoft.Xna.Framework.Audio.SoundEffect.Initialize();
        World world = new World();
        // The last game's SDL_Quit took its pads away.
        ((List<IntPtr>)typeof(VirtualPads).GetField("pads", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
        VirtualPads.Attach(pads);
        world.IsFixedTimeStep = false;
        world.Frames(2);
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
    /// Takes the game from the splash screen into the first race of the easy league, past the
    /// countdown. With two pads both join.
    /// </summary>
    public static void ToRace(this World world, int pads = 1)
    {
        world.Press(1, "A");
        if (pads == 2)
        {
            world.Press(2, "A");
        }
        world.Press(1, "Start");
        world.Press(1, "DPadDown");
        world.Press(1, "A");
        world.Press(1, "A");
        world.Press(1, "A");
        world.RunWhile(World.gameStates.gameRace, 400, () => world.Get<bool>("countDown"));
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

    public static World.gameStates State
    {
        get { return (World.gameStates)StateMachine.Instance.GetState(); }
    }
}
