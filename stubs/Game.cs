// Stands in for the game, Unity, BepInEx, TextMeshPro and HarmonyX, none of which can be had here.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using TMPro;

namespace UnityEngine
{
    public class MonoBehaviour { }
}

namespace BepInEx
{
    public class BaseUnityPlugin : UnityEngine.MonoBehaviour { }

    public sealed class BepInPlugin : Attribute
    {
        /// <summary>
        /// Drops its arguments; BepInEx keeps them as GUID, Name and Version.
        /// </summary>
        public BepInPlugin(string guid, string name, string version) { }
    }
}

namespace TMPro
{
    public class TMP_Text
    {
        /// <summary>
        /// A field here; in TextMeshPro text is a property.
        /// </summary>
        public string text;
    }
}

namespace HarmonyLib
{
    public static class HarmonyX
    {
        public static void UnpatchSelf(this Harmony harmony) => harmony.UnpatchAll(harmony.Id);
    }
}

public class Character
{
    public int m_level;
    public bool m_tamed;

    public int GetLevel() => m_level;
    public bool IsTamed() => m_tamed;
}

public class EnemyHud
{
    private class HudData
    {
        public Character m_character;
        public TMP_Text m_name;
    }

    private readonly Dictionary<Character, HudData> m_huds = new Dictionary<Character, HudData>();

    public TMP_Text ShowHud(Character character, string name)
    {
        var hud = new HudData { m_character = character, m_name = new TMP_Text { text = name } };
        m_huds[character] = hud;
        return hud.m_name;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void UpdateHuds() { }
}
