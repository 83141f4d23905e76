// Does the host's part: loads the plugin as BepInEx and Unity do, then runs the game's HUD updates.
// Arguments: name,level[,tamed]
#:project ../src/WelreMex.csproj
#:property PublishAot=false
#:property NoWarn=NU1702
using System.Reflection;
using WelreMex;

var plugin = new Plugin();
void Host(string message) => typeof(Plugin).GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(plugin, null);
Host("Awake");
var game = new EnemyHud();
var names = args.Select(arg => arg.Split(',')).Select(part =>
    game.ShowHud(new Character { m_level = int.Parse(part[1]), m_tamed = part.Length > 2 }, part[0])).ToList();
game.UpdateHuds();
game.UpdateHuds();
names.ForEach(name => Console.WriteLine(name.text));
Host("OnDestroy");
