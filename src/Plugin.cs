/*
 * Adds a colored level suffix to the HUD name label of tamed characters above level 3. Awake
 * checks that the reflected EnemyHud fields resolved, then patches UpdateHuds with a postfix that
 * walks the HUD dictionary and passes each entry to UpdateHud, which reads the character and name
 * label through reflection.
 */
using System;
using System.Collections;
using System.Reflection;
using BepInEx;
using HarmonyLib;
using TMPro;
using UnityEngine;

namespace WelreMex
{
    [BepInPlugin("renvoto.tamestars", "WelreMex", "1.0.0")]
    public sealed class Plugin : BaseUnityPlugin
    {
        private Harmony harmony;

        private void Awake()
        {
            if (HudsField == null || CharacterField == null || NameField == null)
            {
                // Throwing here stops the patch from being installed when any reflected field is
                // missing.
                throw new MissingFieldException("Valheim EnemyHud layout changed; star indicator cannot load.");
            }

            harmony = new Harmony("renvoto.tamestars");
            harmony.Patch(AccessTools.Method(typeof(EnemyHud), "UpdateHuds"), postfix: new HarmonyMethod(typeof(Plugin), nameof(AfterUpdate)));
        }

        private void OnDestroy()
        {
            if (harmony != null) harmony.UnpatchSelf();
        }

        private static void AfterUpdate(EnemyHud __instance)
        {
            if (!(HudsField.GetValue(__instance) is IDictionary dictionary)) return;
            foreach (DictionaryEntry entry in dictionary) UpdateHud(entry.Value);
        }

        public static void UpdateHud(object hud)
        {
            if (hud == null) return;
            var character = CharacterField.GetValue(hud) as Character;
            var name = NameField.GetValue(hud) as TMP_Text;
            // Only level 4 or higher gets a suffix; level 5 yields "[4 estrelas]".
            if (character == null || name == null || !character.IsTamed() || character.GetLevel() <= 3) return;
            string suffix = " <color=#FFD166>[" + (character.GetLevel() - 1) + " estrelas]</color>";
            // The ending check keeps repeated updates from appending the suffix again while the
            // label text is left unchanged.
            if (!name.text.EndsWith(suffix, StringComparison.Ordinal)) name.text += suffix;
        }

        private static readonly FieldInfo HudsField = AccessTools.Field(typeof(EnemyHud), "m_huds");
        /// <summary>
        /// Static initializers run in declaration order, so HudType must stay above the two fields
        /// that read it.
        /// </summary>
        private static readonly Type HudType = typeof(EnemyHud).GetNestedType("HudData", BindingFlags.Public | BindingFlags.NonPublic);
        private static readonly FieldInfo CharacterField = AccessTools.Field(HudType, "m_character");
        private static readonly FieldInfo NameField = AccessTools.Field(HudType, "m_name");
    }
}
