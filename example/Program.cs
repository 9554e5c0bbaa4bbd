// The start: loads the game's scene (Host.cs) and plays a player's taps, drags and waits, read one a
// line from standard input (README.md lists the lines).
using System.Globalization;
using UnityEngine;

Dictionary<string, GameObject> objects = Host.Load();

string line;
while ((line = Console.ReadLine()) != null) {
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	try {
		if (words.Length == 2 && words[0] == "wait") {
			Host.Wait(objects, float.Parse(words[1], CultureInfo.InvariantCulture));
		}
		else if (words.Length == 3 && words[0] == "drag") {
			Host.Drag(Touch(words[1]), Touch(words[2]));
		}
		else if (words.Length >= 2) {
			// A tap or a button's event delegate reaches the first component that has the method.
			object[] arguments = words.Skip(2).Select(Argument).ToArray();
			if (!Touch(words[0]).components.Any(c => c.Call(words[1], arguments))) Console.WriteLine(words[0] + " has no " + words[1]);
		}
		else if (words.Length > 0) Console.WriteLine("unknown line: " + line);
	}
	catch (Exception e) {
		Console.WriteLine((e.InnerException ?? e).Message);
	}
}

GameObject Touch(string name) {
	if (!objects.TryGetValue(name, out GameObject go)) throw new ArgumentException("unknown object: " + name);
	if (!go.activeInHierarchy) throw new ArgumentException(name + " can't be touched");
	return go;
}

object Argument(string word) {
	if (objects.TryGetValue(word, out GameObject go)) return go;
	UnityEngine.Object sound = Host.Sounds.FirstOrDefault(s => s.name == word);
	if (sound != null) return sound;
	if (float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out float number)) return number;
	return bool.TryParse(word, out bool flag) ? flag : word;
}
