/*
 * Keeps the latest instance in a static field and hands out its serialized social buttons and
 * reward labels keyed by network name.
 */
using System.Collections.Generic;
using UnityEngine;

public class GUIController : MonoBehaviour
{
	public static GUIController instance;

	[SerializeField]
	private GameObject facebookButton;
	[SerializeField]
	private GameObject twitterButton;
	[SerializeField]
	private GameObject googlePlusButton;
	[SerializeField]
	private UILabel facebookRewardLabel;
	[SerializeField]
	private UILabel twitterRewardLabel;
	[SerializeField]
	private UILabel googlePlusRewardLabel;

	void Awake () {
		instance = this;
	}

	/// <summary>
	/// Each call builds a new dictionary keyed Facebook, Twitter and GooglePlus; an unset field
	/// maps to null.
	/// </summary>
	public Dictionary<string, GameObject> GetSocialButtons () {
		return new Dictionary<string, GameObject> { { "Facebook", facebookButton }, { "Twitter", twitterButton }, { "GooglePlus", googlePlusButton } };
	}

	public Dictionary<string, UILabel> GetSocialRewardLabels () {
		return new Dictionary<string, UILabel> { { "Facebook", facebookRewardLabel }, { "Twitter", twitterRewardLabel }, { "GooglePlus", googlePlusRewardLabel } };
	}
}
