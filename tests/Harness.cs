using System.Reflection;
using Microsoft.Xna.Framework;

/// <summary>
/// Runs the game as Program does, one frame at a time, and reads its private state.
/// </summary>
static class Harness
{
    public static World Start()
    {
        typeof(StateMachine).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        World world = new World();
        world.IsFixedTimeStep = false;
        world.RunOneFrame();
        return world;
    }

    public static void Frames(this World world, int count)
    {
        for (int i = 0; i < count; i++)
        {
            world.RunOneFrame();
        }
    }

    public static T Get<T>(this object target, string field)
    {
        return (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.FlattenHierarchy)?.GetValue(target)
            ?? (T)target.GetType().BaseType.GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
    }

    public static World.gameStates State
    {
        get { return (World.gameStates)StateMachine.Instance.GetState(); }
    }
}
