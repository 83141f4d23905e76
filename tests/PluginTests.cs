/*
 * Tests load and unload the plugin by invoking its private Awake and OnDestroy through reflection,
 * show huds on the stub EnemyHud, call UpdateHuds and assert on the resulting name text.
 */
using System.Reflection;
using TMPro;
using WelreMex;
using Xunit;

public class PluginTests
{
    private static Plugin Host(Plugin plugin, string message)
    {
        typeof(Plugin).GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(plugin, null);
        return plugin;
    }

    private static TMP_Text Show(EnemyHud game, string name, int level, bool tamed) =>
        game.ShowHud(new Character { m_level = level, m_tamed = tamed }, name);

    [Fact]
    public void LoadLabelsTamedAboveLevelThreeOnce()
    {
        var plugin = Host(new Plugin(), "Awake");
        var game = new EnemyHud();
        var wolf = Show(game, "Wolf", 4, true);
        var lox = Show(game, "Lox", 3, true);
        var boar = Show(game, "Boar", 5, false);
        game.UpdateHuds();
        // Called a second time so the assertion proves the label is appended only once.
        game.UpdateHuds();
        Host(plugin, "OnDestroy");
        // Only the wolf gets a label: Lox is tamed but only level 3, and Boar is level 5 but
        // untamed.
        Assert.Equal("Wolf <color=#FFD166>[3 estrelas]</color>,Lox,Boar", wolf.text + "," + lox.text + "," + boar.text);
    }

    [Fact]
    public void UnloadAddsNoLabel()
    {
        Host(Host(new Plugin(), "Awake"), "OnDestroy");
        var game = new EnemyHud();
        var wolf = Show(game, "Wolf", 4, true);
        game.UpdateHuds();
        Assert.Equal("Wolf", wolf.text);
    }

    [Fact]
    public void UpdateHudIgnoresNull() => Plugin.UpdateHud(null);
}
