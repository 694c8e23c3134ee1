// Stand-in for the engine's prefab assets: reads the plain text form kept under Resources/PREFABS.
// One object a line, two spaces a level: its name, an optional #tag, then its components by type
// name, each with optional field values: Type(field=value,field=value). A value is a number, a word,
// @Name (the object of that name in this prefab, or its component of the field's type), $PATH (a
// Resources asset) or a|b|c for an array.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Prefab
	{
		public static GameObject Read(string[] lines)
		{
			var stack = new List<GameObject>();
			var all = new List<GameObject>();
			var fields = new List<(Component, string, string)>();
			foreach (string raw in lines)
			{
				if (raw.Trim().Length == 0) continue;
				int level = (raw.Length - raw.TrimStart(' ').Length) / 2;
				string line = raw.Trim();
				int i = line.IndexOf(' ');
				var go = new GameObject(i < 0 ? line : line.Substring(0, i), true);
				all.Add(go);
				if (level > 0) go.transform.SetParent(stack[level - 1].transform, false);
				if (stack.Count > level) stack.RemoveRange(level, stack.Count - level);
				stack.Add(go);
				for (string rest = i < 0 ? "" : line.Substring(i + 1).Trim(); rest.Length > 0; rest = rest.Trim())
				{
					int end = rest.IndexOf(' ');
					int open = rest.IndexOf('(');
					if (rest[0] == '#') { go.tag = end < 0 ? rest.Substring(1) : rest.Substring(1, end - 1); rest = end < 0 ? "" : rest.Substring(end); continue; }
					string args = null;
					string type;
					if (open >= 0 && (end < 0 || open < end))
					{
						int close = rest.IndexOf(')', open);
						type = rest.Substring(0, open);
						args = rest.Substring(open + 1, close - open - 1);
						rest = rest.Substring(close + 1);
					}
					else
					{
						type = end < 0 ? rest : rest.Substring(0, end);
						rest = end < 0 ? "" : rest.Substring(end);
					}
					Type t = FindType(type);
					Component c = t == typeof(RectTransform) || t == typeof(Transform) ? go.transform : go.AddComponent(t);
					if (args != null)
						foreach (string pair in args.Split(','))
						{
							int eq = pair.IndexOf('=');
							fields.Add((c, pair.Substring(0, eq).Trim(), pair.Substring(eq + 1).Trim()));
						}
				}
			}
			foreach ((Component c, string field, string value) in fields)
			{
				FieldInfo f = c.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				f.SetValue(c, Value(f.FieldType, value, all));
			}
			return all[0];
		}

		static Type FindType(string name)
		{
			return AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name) ?? a.GetType("UnityEngine." + name) ?? a.GetType("UnityEngine.UI." + name)).First(t => t != null);
		}

		static object Value(Type type, string value, List<GameObject> all)
		{
			if (type.IsArray)
			{
				Type e = type.GetElementType();
				string[] parts = value.Length == 0 ? new string[0] : value.Split('|');
				Array arr = Array.CreateInstance(e, parts.Length);
				for (int i = 0; i < parts.Length; i++) arr.SetValue(Value(e, parts[i], all), i);
				return arr;
			}
			if (value.StartsWith("@"))
			{
				GameObject g = all.First(o => o.name == value.Substring(1));
				return type == typeof(GameObject) ? g : (object)g.GetComponent(type);
			}
			if (value.StartsWith("$")) return Resources.Load(value.Substring(1));
			if (type == typeof(string)) return value;
			if (type.IsEnum) return Enum.Parse(type, value);
			if (type == typeof(Vector3)) { float s = float.Parse(value, CultureInfo.InvariantCulture); return new Vector3(s, s, s); }
			if (type == typeof(Vector2)) { float s = float.Parse(value, CultureInfo.InvariantCulture); return new Vector2(s, s); }
			return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
		}
	}
}
