/*
 * Loads GameData on Awake and reports loading complete once Start has run; the latest instance is
 * kept statically.
 */
using UnityEngine;

public class PatternSystem : MonoBehaviour
{
	public static PatternSystem instance;

	private bool loadingComplete;

	void Awake () {
		instance = this;
		GameData.Load();
	}

	void Start () {
		loadingComplete = true;
	}

	public bool GetLoadingComplete () {
		return loadingComplete;
	}
}
