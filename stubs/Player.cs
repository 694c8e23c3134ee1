// Stand-in for the engine's player (the host's part): starts the scripts marked
// [RuntimeInitializeOnLoadMethod], then reads commands from standard input, one a line:
// click NAME, back, wait SECONDS, quit. After each it prints the scene and the visible texts.
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
	public static class Player
	{
		public static void Main(string[] args)
		{
			Start();
			string line;
			while (!Engine.quit && (line = Console.ReadLine()) != null)
			{
				if (line.Trim() == "quit") break;
				Console.Write(Run(line));
			}
		}

		/// <summary>A fresh start of the game on the data folder named by PLAYER_DATA.</summary>
		public static void Start()
		{
			Engine.Reset();
			foreach (Type t in Assembly.GetExecutingAssembly().GetTypes())
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					if (m.GetCustomAttribute<RuntimeInitializeOnLoadMethodAttribute>() != null) m.Invoke(null, null);
			Engine.LoadPendingScene();
		}

		/// <summary>Carries out one command and returns what is then on screen.</summary>
		public static string Run(string command)
		{
			string[] words = command.Trim().Split(' ', 2);
			switch (words[0])
			{
				case "click": Click(words[1]); Settle(); break;
				case "back": Input.Press(KeyCode.Escape); Settle(); break;
				case "wait":
					int frames = (int)Math.Round(double.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture) / Engine.FrameTime);
					for (int i = 0; i < frames && !Engine.quit; i++) Engine.Frame();
					break;
				default: return "unknown command: " + command + "\n";
			}
			return Screen();
		}

		/// <summary>A tenth of a second, for the screen to settle after a press.</summary>
		static void Settle()
		{
			for (int i = 0; i < 5 && !Engine.quit; i++) Engine.Frame();
		}

		/// <summary>Active, with a non-zero scale all the way up, and not pivoted off the screen.</summary>
		static bool Visible(GameObject g)
		{
			for (Transform t = g.transform; t != null; t = t.parent)
				if (t.localScale.x == 0 || t.localScale.y == 0 || Math.Abs(((RectTransform)t).pivot.x - 0.5f) > 1) return false;
			return g.activeInHierarchy;
		}

		static void Click(string name)
		{
			Button b = Engine.objects.ToList().Where(Visible).Select(g => g.GetComponent<Button>())
				.FirstOrDefault(k => k != null && k.enabled && k.interactable && k.eventName == name);
			if (b == null) { Console.WriteLine("no button " + name + " on screen"); return; }
			string[] target = b.onClick.Split('.');
			Object o = Object.FindObjectOfType(Type.GetType(target[0]));
			try { o.GetType().GetMethod(target[1]).Invoke(o, new object[] { name }); }
			catch (TargetInvocationException ex) { Engine.Report(ex.InnerException); }
		}

		static string Path(Transform t) { return t.parent == null ? t.gameObject.name : Path(t.parent) + "/" + t.gameObject.name; }

		public static string Screen()
		{
			var sb = new StringBuilder("scene: " + SceneManager.GetActiveScene().name + "\n");
			foreach (GameObject g in Engine.objects.Where(Visible))
			{
				string text = g.GetComponent<Text>()?.text ?? g.GetComponent<TextMesh>()?.text;
				if (!string.IsNullOrEmpty(text)) sb.Append("  " + Path(g.transform) + ": " + text + "\n");
			}
			return sb.ToString();
		}
	}
}
