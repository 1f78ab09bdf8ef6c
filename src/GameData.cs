/*
 * Keeps string values in a static dictionary mirroring a key=value file in the persistent data
 * path; Load must precede Get or Set, and only SaveToDisk writes back.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

public static class GameData
{
	private static Dictionary<string, string> values;

	private static string path {
		get { return Path.Combine(Application.persistentDataPath, "GameData.txt"); }
	}

	public static void Load () {
		// Lines split at the first '=' only; a line lacking '=' or a repeated key makes Load
		// throw.
		values = File.Exists(path) ? File.ReadLines(path).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
	}

	public static void SaveToDisk () {
		File.WriteAllLines(path, values.Select(p => p.Key + "=" + p.Value));
	}

	public static string Get (string key) {
		return values.GetValueOrDefault(key);
	}

	public static void Set (string key, string value) {
		values[key] = value;
	}

	public static void SocialNetworkRewardClaimed (string socialNetworkName, bool claimed) {
		Set("SocialRewardClaimed" + socialNetworkName, claimed.ToString());
	}

	public static bool IsSocialNetworkRewardClaimed (string socialNetworkName) {
		// Missing counts as unclaimed.
		return Get("SocialRewardClaimed" + socialNetworkName) == "True";
	}
}
